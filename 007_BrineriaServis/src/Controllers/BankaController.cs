using Brineria.Data;
using System.Linq;
using Microsoft.AspNetCore.Mvc;

namespace Brineria.Servis.Controllers
{
    [ApiController]
    [Route("api/[controller]/[action]")]
    public class BankaController : ControllerBase
    {
        public BankaController() { }

        [HttpGet]
        public IActionResult BankaListe() {
            // ToList runs the query here; no matches returns an empty JSON array.
            var kosullar = BrineriaRepo.Banka.Where(a => a.Durum == 1).ToList();
            return Ok(kosullar);
        }
        [HttpGet]
        public IActionResult PosListe() {
            var kosullar = BrineriaRepo.BankaPos.Where(a => a.Durum == 1).ToList();
            return Ok(kosullar);
        }
        [HttpGet]
        public IActionResult KartListe() {
            var kosullar = BrineriaRepo.BankaKart.Where(a => a.Durum == 1).ToList();
            return Ok(kosullar);
        }
    }
}
