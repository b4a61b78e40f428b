/*
 * Accepts a finance entry and resolves its cari account. It then builds an OdemeBilgi from one
 * Odeme header and one OdemeHareket row per detail line, and passes it to
 * FinansServis.Current.Kaydet to be saved. Each row records its amount as outgoing for ODEME or
 * incoming for TAHSILAT. Two GET actions return the static lists of payment types and transaction
 * types.
 */
using Microsoft.AspNetCore.Mvc;
using Brineria.Data;
using Brineria.Servis.Model;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brineria.Servis.Controllers
{
    [Route("api/[controller]/[action]")]
    [ApiController]
    public class FinansController : ControllerBase
    {
        public FinansController()
        {
        }

        [HttpPost]
        public IActionResult Ekle(FinansDTO gfinans)
        {
            OdemeBilgi o = new OdemeBilgi();
            // An unknown CariID returns 400 before anything is built or saved.
            o.cariHesap = BrineriaRepo.Cari.FirstOrDefault(p => p.ID == gfinans.CariID);
            if (o.cariHesap == null) return BadRequest(new { islem = false, mesaj = "Cari bulunamadı" });
            // Firm, branch and cash box are fixed values, not taken from the request. GenelToplam
            // is the sum of the detail amounts, so 100 and 50 give 150.
            o.odeme = new Odeme()
            {
                BelgeTuru = gfinans.BelgeTuru!,
                Islem = gfinans.IslemTuru!,
                FaturaNumarasi = gfinans.FaturaNumarasi!,
                Tarih = gfinans.Tarih,
                Saat = gfinans.Saat,
                Aciklama = gfinans.Aciklama!,
                KullaniciID = gfinans.KullaniciID,
                CariID = o.cariHesap.ID,
                CariKodu = o.cariHesap.CariKodu!,
                CariAdi = o.cariHesap.CariAdi!,
                FirmaID = 1,
                GenelToplam = gfinans.Detay.Sum(p => p.Tutar),
                Kasa = "MERKEZ",
                Sube = "MERKEZ",
                SubeID = 1,
            };

            o.odemeHareket = new BindingList<OdemeHareket>();
            foreach (var detay in gfinans.Detay)
            {
                // Cikan gets the amount only when IslemTuru equals ODEME's Ad, and Giren only when
                // it equals TAHSILAT's. Any other type leaves both at zero, while _IslemTutar
                // still holds the amount.
                OdemeHareket oh = new OdemeHareket()
                {
                    BelgeTuru = gfinans.BelgeTuru!,
                    Islem = gfinans.IslemTuru!,
                    OdemeTuru = detay.OdemeTuru!,
                    CariAdi = o.cariHesap.CariAdi!,
                    CariID = o.cariHesap.ID,
                    FaturaNumarasi = gfinans.FaturaNumarasi!,
                    Cikan = gfinans.IslemTuru == IslemTurleri.ODEME.Ad ? detay.Tutar : decimal.Zero,
                    Giren = gfinans.IslemTuru == IslemTurleri.TAHSILAT.Ad ? detay.Tutar : decimal.Zero,
                    _IslemTutar = detay.Tutar,
                    Tarih = gfinans.Tarih,
                    Vade = detay.Vade,
                    Saat = gfinans.Saat,
                };
                o.odemeHareket.Add(oh);
            }

            // The service result decides the response: success gives 200, and failure returns the
            // service's message in a 400.
            var r = Brineria.Data.Ekstre.FinansServis.Current.Kaydet(o);
            if (r.islem) return Ok(new { islem = true, mesaj = "Finans Kaydı Yapıldı" });
            else return BadRequest(new { islem = false, mesaj = r.mesaj });
        }

        [HttpGet]
        public IActionResult OdemeTurler()
        {
            return Ok(OdemeTurleri.TumOdemeTurleri);
        }

        [HttpGet]
        public IActionResult IslemTurler()
        {
            return Ok(IslemTurleri.TumIslemTurleri);
        }

    }
}
