/*
 * Lists active users and checks logins against stored user records. Usernames and passwords are
 * stored in encrypted form, so Giris encrypts its inputs and compares them with the stored values,
 * while Liste decrypts names for output.
 */
using Brineria.Data;
using Brineria.Data.Araclar;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace Brineria.Servis.Controllers
{
    [ApiController]
    [Route("api/[controller]")]
    public class KullaniciController : ControllerBase
    {
        [HttpGet]
        public IActionResult Liste()
        {
            var Liste = BrineriaRepo.Kullanici.Where(m => m.Durum == 1).ToList();
            foreach (Kullanicilar kullanici in Liste)
            {
                kullanici.KullaniciAdi = GuvenliSifreleme.SifreCoz(kullanici.KullaniciAdi);
                // Clearing the password keeps it out of the JSON response.
                kullanici.Sifre = null;
            }
            return Ok(Liste);
        }

        [HttpPost]
        public IActionResult Giris(string Kullanici,string Sifre)
        {
            Sifre=GuvenliSifreleme.Sifrele(Sifre);
            Kullanici=GuvenliSifreleme.Sifrele(Kullanici);
            // The match finds a record only when Sifrele turns both inputs into exactly the stored
            // values.
            var kullaniciKaydi = BrineriaRepo.Kullanici.FirstOrDefault(m=>m.KullaniciAdi==Kullanici && m.Sifre==Sifre);
            if(kullaniciKaydi != null && kullaniciKaydi.ID>0)
            {
                return Ok(new
                {
                    KullaniciAdi = GuvenliSifreleme.SifreCoz(kullaniciKaydi.KullaniciAdi),
                    Rol = kullaniciKaydi.YetkiGrupID
                });
            }
            // No matching user yields a 400 with no body.
            return BadRequest();
        }
    }
}
