/*
 * Exposes stock data over HTTP. The GET actions return active records (Durum 1) from the shared
 * BrineriaRepo repositories. The POST actions take stock codes from the request, look each one up
 * through StokGetir, and either expand them into label rows or save a stock count with one detail
 * row per line. Firm ID 1 is fixed throughout: in the lookup filter, in the count header and in
 * the number generator.
 */
using System.Data;
using Microsoft.AspNetCore.Mvc;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Ekstre;
using Brineria.Servis.Araclar;
using Brineria.Servis.Model;
using SqlSugar;

namespace Brineria.Servis.Controllers;

[ApiController]
[Route("api/[controller]/[action]")]
public class StokController : ControllerBase
{
    public StokController()
    {
    }

    #region GetRequest

    [HttpGet]
    public IActionResult Liste()
    {
        return Ok(BrineriaRepo.Stok.Where(x => x.Durum == 1).ToList());
    }

    [HttpGet]
    public IActionResult BarkodListe()
    {
        return Ok(BrineriaRepo.Barkod.Where(x => x.Durum == 1).ToList());
    }

    [HttpGet]
    public IActionResult OzelKodListe()
    {
        return Ok(BrineriaRepo.OzelKod.Where(x => x.Durum == 1 && x.OzelKod == "OZEL_KOD").ToList());
    }

    [HttpGet]
    public IActionResult KdvListe()
    {
        return Ok(BrineriaRepo.Kdv.Where(x => x.Durum == 1).ToList());
    }

    [HttpGet]
    public IActionResult ResimListele()
    {
        // Returns only the DocID values of stock image documents, so a client gets the IDs and
        // asks for the content through ResimGetir.
        return Ok(BrineriaRepo.Dokuman.Where(x => x.Durum == 1 && x.Aciklama == Aciklama.STOK_RESIM).Select(x => x.DocID).ToList());
    }

    #endregion

    #region PostRequest

    [HttpPost]
    public IActionResult ResimGetir(int StokID)
    {
        // StokID is matched against DocID, which ties an image document to a stock card through
        // its ID.
        return Ok(BrineriaRepo.Dokuman
            .Where(x => x.Durum == 1 && x.Aciklama == Aciklama.STOK_RESIM && x.DocID == StokID).Select(x => x.Dokuman).ToList());
    }

    [HttpPost]
    public IActionResult DegisenListe(int Gun)
    {
        // A card's price dates are kept in UrunFiyatTablosu, not on the card.
        var fiyatDegisen = BrineriaRepo.UrunFiyat.Where(f => f.FiyatTarihi > DateTime.Now.AddDays(Gun)).Select(f => f.StokID).ToList();
        // Gun is added to the current time, so a negative value looks back: with Gun = -7 the
        // cutoff is seven days ago. A card is listed if it was created after the cutoff or has a
        // price row dated after it.
        return Ok(BrineriaRepo.Stok.Where(x => x.Durum == 1 && (x.OlusturmaTarihi > DateTime.Now.AddDays(Gun) ||
                                                       fiyatDegisen.Contains(x.ID))).ToList());
    }

    [HttpPost]
    public IActionResult Etiket(SayimDTO sayim)
    {

        // Every line must resolve to an active card before anything is built. An empty detay list
        // fails here and returns the stock-code error.
        if (sayim.detay.Count > 0 && sayim.detay.All(d => StokGetir(d.StokKodu) != null))
        {
            DataSet ds = new DataSet();

            List<StokKartlari> stoklar = new List<StokKartlari>();
            foreach (var det in sayim.detay)
            {
                var stk = StokGetir(det.StokKodu);
                // One row is added per unit: Miktar 3 gives three copies of the card, and 0 or
                // less gives none.
                for (int i = 0; i < det.Miktar; i++)
                {
                    stoklar.Add(stk);
                }
            }

            ds.Tables.Add(stoklar.ToDataTable("Stoklar"));

            return Ok(new KaydetCevap { Durum = true, Mesaj = "Etiketler Yazdırılıyor..!" });
        }

        return BadRequest(new KaydetCevap { Durum = false, Mesaj = "Hatalı stok kodu.!" });
    }


    [HttpPost]
    public IActionResult Sayim(SayimDTO veri)
    {
        // Each line is looked up here and again in the loop below, so every stock code is queried
        // twice.
        if (veri.detay.Count > 0 && veri.detay.All(d => StokGetir(d.StokKodu) != null))
        {
            var depo = BrineriaRepo.Depo.FirstOrDefault(x => x.ID == veri.DepoID);
            // The warehouse is checked before anything is written, so a bad DepoID leaves no
            // header behind.
            if (depo == null) return BadRequest(new KaydetCevap { Durum = false, Mesaj = "Hatalı depo.!" });
            var sayim = new Brineria.Data.Sayim()
            {
                FirmaID = 1,
                DepoID = veri.DepoID,
                DepoAdi = depo.DepoTanimi,
                Tanim = veri.Adi,
                Tarih = veri.Tarih.Date,
                Durum = 1,
                Saat = veri.Tarih.ToString("HH:mm"),
                SayimNumarasi = SayimNumarasiGetir(),
                KullaniciID = 1,
                BitisTarih = DateTime.Now.Date,
                BitisSaat = DateTime.Now.ToString("HH:mm"),
            };

            // The header must be inserted first, because the ID returned here is the SayimID that
            // every detail row points to.
            sayim.ID = BrineriaRepo.Sayim.Insert(sayim);

            foreach (var det in veri.detay)
            {
                var stk = StokGetir(det.StokKodu);
                var sayimDet = new Brineria.Data.SayimDetaylari()
                {
               
                    Barkod = stk.Barkod,
                    Birim = stk.Birim,
                    DepoID = sayim.DepoID,
                    Durum = 1,
                    StokAdi = stk.StokAdi,
                    StokKodu = stk.StokKodu,
                    Tarih = det.Tarih.Date,
                    Saat = det.Tarih.ToString("HH:mm"),
                    SayimAdet = det.Miktar,
                    SayimID = sayim.ID,
                    SayimOncesiStok = stk.Envanter,
                    StokID = stk.ID,
                    AlisFiyati = stk.AlisFiyati,
                    SatisFiyati = stk.SatisFiyati
                };

                BrineriaRepo.SayimDetay.Insert(sayimDet);
            }

            return Ok(new KaydetCevap { Durum = true, Mesaj = "Tüm Sayım Giriş Belgeye İşlendi..!", ID = sayim.ID });
        }

        return BadRequest(new KaydetCevap { Durum = false, Mesaj = "Hatalı stok kodu.!" });
    }

    #endregion


    #region Methods

    private StokKartlari StokGetir(string stokKodu)
    {
        // The filter admits cards of firm 1 or cards shared across firms. Ordering by FirmaID puts
        // the lowest firm ID first when a code matches several cards. Callers treat a null result
        // as an unknown code.
        return BrineriaRepo.Stok.Queryable
            .With(SqlWith.NoLock)
            .Where(x => (x.FirmaID == 1 || x.FirmalarOrtakStok == 1) && x.Durum == 1 && x.StokKodu == stokKodu).OrderBy(x => x.FirmaID).First();
    }

    private string SayimNumarasiGetir()
    {
        var genelBilgi = new GenelBilgi();
        genelBilgi.Firma = new FirmaTanimlari { ID = 1 };

        // Builds a minimal GenelBilgi with only firm 1 set, and takes the next count document
        // number for that firm.
        return BelgeNoUretici.Uret(genelBilgi, TanimTurleri.SAYIM, "SAYIM_EKI", "HareketTuruDTO").Numara;
    }
    #endregion
}
