using System.Linq;

namespace Brineria.Data.Ekstre
{
    /// <summary>
    /// Saves a finance slip inside one database transaction: the payment header, its lines, the
    /// account movement, and the cash, card-terminal and meal-card movements of the lines.
    /// </summary>
    public class FinansServis
    {
        private static readonly FinansServis _instance = new FinansServis();

        public static FinansServis Current
        {
            get { return _instance; }
        }

        /// <summary>
        /// Rolls back on any failure and gives the failure's message instead of rethrowing.
        /// </summary>
        public (bool islem, string mesaj) Kaydet(OdemeBilgi belge)
        {
            var odeme = belge.odeme;
            try
            {
                BrineriaRepo.Db.BeginTran();
                odeme.Durum = 1;
                odeme.ID = BrineriaRepo.Odeme.Insert(odeme);

                // Incoming amounts (a collection) post as credit (Alacak) and outgoing ones (a
                // payment) as debit (Borc), one account row per slip, as 001's transfer books them.
                BrineriaRepo.CariHareket.Insert(new CariHareketler
                {
                    Aciklama = odeme.Aciklama,
                    Alacak = belge.odemeHareket.Sum(n => n.Giren),
                    Borc = belge.odemeHareket.Sum(n => n.Cikan),
                    BelgeTuru = odeme.BelgeTuru,
                    BelgeID = odeme.ID,
                    CariID = odeme.CariID,
                    FaturaNumarasi = odeme.FaturaNumarasi,
                    DovizBirimi = odeme.DovizBirimi,
                    DovizKuru = odeme.DovizKuru,
                    Durum = 1,
                    FirmaID = odeme.FirmaID,
                    Kasa = odeme.Kasa,
                    Sube = odeme.Sube,
                    SubeID = odeme.SubeID,
                    KullaniciID = odeme.KullaniciID,
                    Tarih = odeme.Tarih,
                    Saat = odeme.Saat,
                    IslemTuru = odeme.Islem,
                });

                foreach (var item in belge.odemeHareket)
                {
                    item.OdemeID = odeme.ID;
                    item.FirmaID = odeme.FirmaID;
                    item.SubeID = odeme.SubeID;
                    item.KullaniciID = odeme.KullaniciID;
                    item.Aciklama = odeme.Aciklama;
                    item.Durum = 1;
                    item.ID = BrineriaRepo.OdemeHareket.Insert(item);

                    // The till movement takes the slip's currency, as PosOdemeServis takes the
                    // document's.
                    if (item.OdemeTuru == OdemeTurleri.NAKIT.Ad)
                        BrineriaRepo.KasaHareket.Insert(new KasaHareketleri
                        {
                            Aciklama = odeme.Aciklama,
                            BelgeID = odeme.ID,
                            CariAdi = odeme.CariAdi,
                            CariID = odeme.CariID,
                            CariKod = odeme.CariKodu,
                            Cikan = item.Cikan,
                            Giren = item.Giren,
                            FaturaNumarasi = odeme.FaturaNumarasi,
                            FirmaID = odeme.FirmaID,
                            KullaniciID = odeme.KullaniciID,
                            BelgeTuru = odeme.BelgeTuru,
                            IslemTuru = odeme.Islem,
                            Kasa = odeme.Kasa,
                            Sube = odeme.Sube,
                            DovizKuru = odeme.DovizKuru,
                            DovizBirimi = odeme.DovizBirimi,
                            Tarih = odeme.Tarih,
                            Saat = odeme.Saat,
                            Durum = 1,
                            HareketID = item.ID,
                        });
                    else if (item.OdemeTuru == OdemeTurleri.VISA.Ad)
                    {
                        // BankaID of a card line is the terminal's definition ID; a line that names
                        // none is booked with an empty terminal name.
                        var pos = BrineriaRepo.BankaPos.FirstOrDefault(n => n.ID == item.BankaID) ?? new BankaPosTanimlari { PosTanim = string.Empty };
                        BrineriaRepo.BankaPosHareket.Insert(new BankaPosHareketleri
                        {
                            Aciklama = odeme.Aciklama,
                            BelgeID = odeme.ID,
                            CariAdi = odeme.CariAdi,
                            CariID = odeme.CariID,
                            CariKod = odeme.CariKodu,
                            Cikan = item.Cikan,
                            Giren = item.Giren,
                            BankaPosAdi = pos.PosTanim,
                            BankaID = pos.BankaID,
                            BankaPosID = pos.ID,
                            FirmaID = odeme.FirmaID,
                            KullaniciID = odeme.KullaniciID,
                            Sube = odeme.Sube,
                            Kasa = odeme.Kasa,
                            Tarih = odeme.Tarih,
                            Saat = odeme.Saat,
                            IslemTuru = odeme.Islem,
                            FaturaNumarasi = odeme.FaturaNumarasi,
                            DovizBirim = odeme.DovizBirimi,
                            DovizKur = odeme.DovizKuru,
                            BelgeTuru = odeme.BelgeTuru,
                            Durum = 1,
                            HareketID = item.ID,
                        });
                    }
                    else if (item.OdemeTuru == OdemeTurleri.YEMEKKART.Ad)
                    {
                        // BankaID of a meal-card line is the meal-card definition ID.
                        var kart = BrineriaRepo.YemekKart.FirstOrDefault(n => n.ID == item.BankaID) ?? new YemekKartTanimlari();
                        BrineriaRepo.YemekKartHareket.Insert(new YemekKartHareketleri
                        {
                            Aciklama = odeme.Aciklama,
                            BelgeID = odeme.ID,
                            CariAdi = odeme.CariAdi,
                            CariID = odeme.CariID,
                            CariKod = odeme.CariKodu,
                            Cikan = item.Cikan,
                            Giren = item.Giren,
                            YemekKartAdi = kart.KartTanimi,
                            YemekKartID = kart.ID,
                            FirmaID = odeme.FirmaID,
                            KullaniciID = odeme.KullaniciID,
                            Sube = odeme.Sube,
                            Kasa = odeme.Kasa,
                            Tarih = odeme.Tarih,
                            Saat = odeme.Saat,
                            IslemTuru = odeme.Islem,
                            FaturaNumarasi = odeme.FaturaNumarasi,
                            DovizBirim = odeme.DovizBirimi,
                            DovizKur = odeme.DovizKuru,
                            BelgeTuru = odeme.BelgeTuru,
                            Durum = 1,
                            HareketID = item.ID,
                        });
                    }
                }
                BrineriaRepo.Db.CommitTran();
                return (true, string.Empty);
            }
            catch (Exception ex)
            {
                BrineriaRepo.Db.RollbackTran();
                return (false, ex.Message);
            }
        }
    }
}
