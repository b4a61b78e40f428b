/*
 * Records a POS or POS_IADE document as payment bookkeeping. Senkronize writes one Odeme header
 * and, when the payment lines carry a positive total, one CariHareketler row. For each payment
 * line it writes an OdemeHareket row tied to the header. Cash, card and meal-card lines also get a
 * cash-box, bank-POS or meal-card movement tied to that row. All writes go through BrineriaRepo
 * inside one transaction opened and closed here.
 */
using System.Linq;
using Brineria.Data.Ekstre;
using Brineria.Data.Brineria;

namespace Brineria.Data.Ekstre
{
    public static class PosOdemeServis
    {
        /// <summary>
        /// Any other document type is ignored. The inserts run in one transaction: a failure, such as
        /// a card or meal-card line whose definition is gone, rolls them all back and is rethrown.
        /// </summary>
        public static void Senkronize(BelgeBilgi belge)
        {
            // The comparison is against the Ad of each definition, so only these two document
            // types do any work.
            if ((belge.fatura.BelgeTuru == TanimTurleri.POS.Ad) || (belge.fatura.BelgeTuru == TanimTurleri.POS_IADE.Ad))
            {
                try
                {
                    BrineriaRepo.Db.BeginTran();
                    // A POS document is booked as POSTAHSILAT and a POS_IADE one as POSODEME. This
                    // Ad is copied into the Islem or IslemTuru of every row written below.
                    var islemTuru = IslemTurleri.POSTAHSILAT;
                    if (belge.fatura.BelgeTuru == TanimTurleri.POS.Ad)
                        islemTuru = IslemTurleri.POSTAHSILAT;
                    else
                        islemTuru = IslemTurleri.POSODEME;

                    // The header copies fields from the document and the account. Durum is 1 on
                    // this and every other row written here.
                    Odeme odeme = new Odeme()
                    {
                        Aciklama = belge.fatura.Aciklama,
                        BelgeTuru = belge.fatura.BelgeTuru,
                        CariAdi = belge.cariHesap.CariAdi,
                        CariID = belge.cariHesap.ID,
                        CariKodu = belge.cariHesap.CariKodu,
                        DovizBirimi = belge.fatura.DovizBirimi,
                        DovizKuru = belge.fatura.DovizKuru,
                        Durum = 1,
                        FaturaNumarasi = belge.fatura.FaturaNumarasi,
                        FirmaID = belge.fatura.FirmaID,
                        GenelToplam = belge.fatura.GenelToplam,
                        Kasa = belge.fatura.Kasa,
                        KullaniciID = belge.fatura.KullaniciID,
                        OdemeKod1 = belge.fatura.FaturaKod1,
                        OdemeKod2 = belge.fatura.FaturaKod2,
                        OdemeKod3 = belge.fatura.FaturaKod3,
                        Islem = islemTuru.Ad,
                        ProjeKodu = belge.fatura.ProjeKodu,
                        Saat = belge.fatura.Saat,
                        Sube = belge.fatura.Sube,
                        SubeID = belge.fatura.SubeID,
                        Tarih = belge.fatura.Tarih,
                        VadeTarih = belge.fatura.VadeTarih
                    };


                    // The generated key of the header becomes OdemeID on each OdemeHareket row
                    // below.
                    var id = BrineriaRepo.Odeme.Insert(odeme);

                    // Cikan amounts are summed into Alacak and Giren amounts into Borc, and zero
                    // or negative amounts are skipped. Example: lines (Cikan 30, Giren 0) and
                    // (Cikan 0, Giren 50) give Alacak 30 and Borc 50. Since 80 > 0, the account
                    // row is written; lines holding only zeros write none.
                    var alacakToplam = belge.odemeHareket.Where(n => n.Cikan > 0)
                                        .Sum(n => n.Cikan);
                    var borcToplam = belge.odemeHareket.Where(n => n.Giren > 0)
                                        .Sum(n => n.Giren);
                    if (alacakToplam + borcToplam > 0)
                    {
                        var cariHareket = new CariHareketler
                        {
                            Aciklama = belge.fatura.Aciklama,
                            Alacak = alacakToplam,
                            Borc = borcToplam,
                            BelgeTuru = belge.fatura.BelgeTuru,
                            CariID = belge.cariHesap.ID,
                            BelgeID = belge.fatura.ID,
                            FaturaNumarasi = belge.fatura.FaturaNumarasi,
                            DovizBirimi = belge.fatura.DovizBirimi,
                            DovizKuru = belge.fatura.DovizKuru,
                            Durum = 1,
                            FirmaID = belge.fatura.FirmaID,
                            Kasa = belge.fatura.Kasa,
                            Sube = belge.fatura.Sube,
                            KullaniciID = belge.fatura.KullaniciID,
                            Tarih = belge.fatura.Tarih,
                            Saat = belge.fatura.Saat,
                            SubeID = belge.fatura.SubeID,
                            IslemTuru = islemTuru.Ad,
                        };
                        BrineriaRepo.CariHareket.Insert(cariHareket);
                    }
                    foreach (var odemeItem in belge.odemeHareket)
                    {
                        // These ID 0 placeholders remain when a line is not of the matching kind.
                        // So cash and meal-card lines write 0 as BankaID, because banka is only
                        // replaced for VISA lines.
                        var bankaPos = new BankaPosTanimlari { ID = 0 };
                        var yemekKart = new YemekKartTanimlari { ID = 0 };
                        var banka = new BankaTanimlari() { ID = 0 };
                        if (odemeItem.OdemeTuru == OdemeTurleri.YEMEKKART.Ad)
                        {
                            // For a meal-card line, the line's BankaID is the key of the meal-card
                            // definition. If no definition is found, yemekKart becomes null, and
                            // reading KartTanimi below throws, sending control to the rollback.
                            yemekKart = BrineriaRepo.YemekKart.FirstOrDefault(n => n.ID == odemeItem.BankaID);
                        }
                        if (odemeItem.OdemeTuru == OdemeTurleri.VISA.Ad)
                        {
                            // For a VISA line, the same BankaID is the key of the POS definition,
                            // whose own BankaID then finds the bank. A missing POS or bank
                            // definition leaves null, and the field reads below throw.
                            bankaPos = BrineriaRepo.BankaPos.FirstOrDefault(n => n.ID == odemeItem.BankaID);
                            if (bankaPos != null)
                                banka = BrineriaRepo.Banka.FirstOrDefault(n => n.ID == bankaPos.BankaID);
                        }
                        // Every line, whatever its OdemeTuru, gets an OdemeHareket row. Its
                        // returned key becomes HareketID on the movement written next.
                        var odmHareketID = BrineriaRepo.OdemeHareket.Insert(new OdemeHareket
                        {
                            Aciklama = belge.fatura.Aciklama,
                            BankaID = banka.ID,
                            BelgeTuru = belge.fatura.BelgeTuru,
                            CariID = belge.cariHesap.ID,
                            FirmaID = belge.fatura.FirmaID,
                            FaturaNumarasi = belge.fatura.FaturaNumarasi,
                            Cikan = odemeItem.Cikan,
                            Giren = odemeItem.Giren,
                            Durum = 1,
                            KullaniciID = belge.fatura.KullaniciID,
                            OdemeID = id,
                            Tarih = belge.fatura.Tarih,
                            Saat = belge.fatura.Saat,
                            SubeID = belge.fatura.SubeID,
                            Islem = odemeItem.Islem,
                            OdemeTuru = odemeItem.OdemeTuru
                        });

                        // Only NAKIT, VISA and YEMEKKART lines get a second movement row. Any
                        // other OdemeTuru stops at the OdemeHareket row.
                        if (odemeItem.OdemeTuru == OdemeTurleri.NAKIT.Ad)
                            BrineriaRepo.KasaHareket.Insert(new KasaHareketleri()
                            {
                                Aciklama = belge.fatura.Aciklama,
                                BelgeID = belge.fatura.ID,
                                CariAdi = belge.cariHesap.CariAdi,
                                CariID = belge.cariHesap.ID,
                                CariKod = belge.cariHesap.CariKodu,
                                Cikan = odemeItem.Cikan,
                                Giren = odemeItem.Giren,
                                FaturaNumarasi = belge.fatura.FaturaNumarasi,
                                FirmaID = belge.fatura.FirmaID,
                                KullaniciID = belge.fatura.KullaniciID,
                                BelgeTuru = belge.fatura.BelgeTuru,
                                IslemTuru = islemTuru.Ad,
                                Kasa = belge.fatura.Kasa,
                                Sube = belge.fatura.Sube,
                                DovizKuru = belge.fatura.DovizKuru,
                                DovizBirimi = belge.fatura.DovizBirimi,
                                Tarih = belge.fatura.Tarih,
                                Saat = belge.fatura.Saat,
                                HareketID = odmHareketID,
                            });
                        else if (odemeItem.OdemeTuru == OdemeTurleri.VISA.Ad)
                            BrineriaRepo.BankaPosHareket.Insert(new BankaPosHareketleri
                            {
                                Aciklama = belge.fatura.Aciklama,
                                BelgeID = belge.fatura.ID,
                                CariAdi = belge.cariHesap.CariAdi,
                                CariID = belge.cariHesap.ID,
                                CariKod = belge.cariHesap.CariKodu,
                                Cikan = odemeItem.Cikan,
                                Giren = odemeItem.Giren,
                                BankaPosAdi = bankaPos.PosTanim,
                                BankaID = banka.ID,
                                BankaPosID = bankaPos.ID,
                                FirmaID = belge.fatura.FirmaID,
                                KullaniciID = belge.fatura.KullaniciID,
                                Sube = belge.fatura.Sube,
                                Kasa = belge.fatura.Kasa,
                                Tarih = belge.fatura.Tarih,
                                Saat = belge.fatura.Saat,
                                IslemTuru = islemTuru.Ad,
                                FaturaNumarasi = belge.fatura.FaturaNumarasi,
                                DovizBirim = belge.fatura.DovizBirimi,
                                DovizKur = belge.fatura.DovizKuru,
                                BelgeTuru = belge.fatura.BelgeTuru,
                                HareketID = odmHareketID,
                            });
                        else if (odemeItem.OdemeTuru == OdemeTurleri.YEMEKKART.Ad)
                            BrineriaRepo.YemekKartHareket.Insert(new YemekKartHareketleri
                            {
                                Aciklama = belge.fatura.Aciklama,
                                BelgeID = belge.fatura.ID,
                                CariAdi = belge.cariHesap.CariAdi,
                                CariID = belge.cariHesap.ID,
                                CariKod = belge.cariHesap.CariKodu,
                                Cikan = odemeItem.Cikan,
                                Giren = odemeItem.Giren,
                                YemekKartAdi = yemekKart.KartTanimi,
                                YemekKartID = yemekKart.ID,
                                FirmaID = belge.fatura.FirmaID,
                                KullaniciID = belge.fatura.KullaniciID,
                                Sube = belge.fatura.Sube,
                                Kasa = belge.fatura.Kasa,
                                Tarih = belge.fatura.Tarih,
                                Saat = belge.fatura.Saat,
                                IslemTuru = islemTuru.Ad,
                                FaturaNumarasi = belge.fatura.FaturaNumarasi,
                                DovizBirim = belge.fatura.DovizBirimi,
                                DovizKur = belge.fatura.DovizKuru,
                                BelgeTuru = belge.fatura.BelgeTuru,
                                HareketID = odmHareketID,
                            });
                    }
                    // Commit comes only after the header, the account row and all lines are
                    // written. An exception before this point reaches the rollback below.
                    BrineriaRepo.Db.CommitTran();
                }
                catch
                {
                    BrineriaRepo.Db.RollbackTran();
                    // A bare throw rethrows the same exception with its original stack trace after
                    // the rollback.
                    throw;
                }
            }
        }
    }
}
