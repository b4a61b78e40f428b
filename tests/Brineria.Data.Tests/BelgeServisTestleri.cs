using Brineria.Data;
using Brineria.Data.Brineria;
using Brineria.Data.Ekstre;
using Xunit;

namespace Brineria.Data.Tests
{
    /// <summary>
    /// The services that save a document with its lines: an order or quote, a POS document's payments.
    /// </summary>
    public class BelgeServisTestleri
    {
        public BelgeServisTestleri() => VeriTabani.Kur();

        [Fact]
        public void SiparisGeriAlinanKayittanSonraKaydedilirEklenenSatiriSaklar()
        {
            const string no = "ASP-T0001";
            SiparisTeklifHareketleri Satir(string aciklama) => new SiparisTeklifHareketleri { FaturaNumarasi = no, StokKodu = "S-1", _Miktar = 1, Aciklama = aciklama };
            var belge = new SiparisTeklifBilgi
            {
                siparis = new SiparisTeklif { FaturaNumarasi = no, BelgeTuru = TanimTurleri.ALINAN_SIPARIS.Ad, FirmaID = BrineriaRepo.Firma.ToList().First().ID, Tarih = DateTime.Today, Saat = "10:00:00", VadeTarih = DateTime.Today, Durum = 1 },
                siparisHareket = new List<SiparisTeklifHareketleri> { Satir("A"), Satir(new string('B', 300)) }
            };

            // The second line's note is longer than its column: the save is rolled back.
            Assert.False(SiparisTeklifService.Current.Kaydet(belge));
            Assert.Equal(0, BrineriaRepo.SiparisTeklif.Count(x => x.FaturaNumarasi == no));

            belge.siparisHareket[1].Aciklama = "B";
            Assert.True(SiparisTeklifService.Current.Kaydet(belge));
            Assert.Equal(belge.siparis.ID, BrineriaRepo.SiparisTeklif.FirstOrDefault(x => x.FaturaNumarasi == no)?.ID);

            // A line added to the stored order comes with BelgeID 0.
            belge.siparisHareket.Add(Satir("C"));
            Assert.True(SiparisTeklifService.Current.Kaydet(belge));
            Assert.Equal(new[] { "A", "B", "C" }, BrineriaRepo.SiparisTeklifHareket.ToList(x => x.BelgeID == belge.siparis.ID).Select(x => x.Aciklama).OrderBy(x => x));
        }

        [Fact]
        public void PosBelgesiOdemeleriIsler_SilinmisPosTanimiBelgedenHicbirSeyBirakmaz()
        {
            var firma = BrineriaRepo.Firma.ToList().First();
            var pos = BrineriaRepo.BankaPos.ToList().First();
            BelgeBilgi Belge(string no, int posID) => new BelgeBilgi
            {
                fatura = new Fatura { FaturaNumarasi = no, BelgeTuru = TanimTurleri.POS.Ad, FirmaID = firma.ID, Tarih = DateTime.Today, Saat = "10:00:00", VadeTarih = DateTime.Today },
                cariHesap = BrineriaRepo.Cari.FirstOrDefault(x => x.CariKodu == "PK"),
                odemeHareket = new List<OdemeHareket>
                {
                    new OdemeHareket { OdemeTuru = OdemeTurleri.NAKIT.Ad, Giren = 40 },
                    new OdemeHareket { OdemeTuru = OdemeTurleri.VISA.Ad, Giren = 60, BankaID = posID }
                }
            };

            PosOdemeServis.Senkronize(Belge("PSF-T0001", pos.ID));
            int odemeID = BrineriaRepo.Odeme.FirstOrDefault(x => x.FaturaNumarasi == "PSF-T0001").ID;
            Assert.Equal(2, BrineriaRepo.OdemeHareket.Count(x => x.OdemeID == odemeID));
            Assert.Equal(40m, BrineriaRepo.KasaHareket.FirstOrDefault(x => x.FaturaNumarasi == "PSF-T0001").Giren);
            Assert.Equal(pos.ID, BrineriaRepo.BankaPosHareket.FirstOrDefault(x => x.FaturaNumarasi == "PSF-T0001").BankaPosID);

            // A card line on a terminal deleted since: the document fails as a whole.
            int silinen = BrineriaRepo.BankaPos.Insert(new BankaPosTanimlari { FirmaID = firma.ID, BankaID = pos.BankaID, BankaAdi = pos.BankaAdi, PosTanim = "ESKİ POS" });
            BrineriaRepo.BankaPos.Delete(silinen);
            Assert.ThrowsAny<Exception>(() => PosOdemeServis.Senkronize(Belge("PSF-T0002", silinen)));
            Assert.Equal(0, BrineriaRepo.Odeme.Count(x => x.FaturaNumarasi == "PSF-T0002"));
            Assert.Equal(0, BrineriaRepo.CariHareket.Count(x => x.FaturaNumarasi == "PSF-T0002"));
            Assert.Equal(0, BrineriaRepo.KasaHareket.Count(x => x.FaturaNumarasi == "PSF-T0002"));
        }
    }
}
