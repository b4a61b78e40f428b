/*
 * Converts between the line-item models: invoice and transfer lines become stock cards, invoice
 * lines become stock-movement and held-sale records, and stock cards become invoice,
 * warehouse-transfer and order/quote lines. The builders that start from a stock card copy
 * identity fields from the card and document fields from the document (belge) and session (genel)
 * objects. They then derive VAT-exclusive and VAT-inclusive prices, mostly through the private
 * FiyatHesapla helper. When the card carries a looked-up unit (_ArananBirim), the invoice and
 * transfer builders switch barcode, unit, unit multiplier and sale price to that unit. The invoice
 * and order builders place purchase and sale prices into two price slots by category and return
 * flag, then compute a percentage margin from them. No state is shared between calls, and
 * FatHarStokHareket is the only method here that writes to its input.
 */
namespace Brineria.Data
{
    public static class NesneDonusturme
    {

        /// <summary>
        /// Copies only the stock ID, firm, line quantity (_Miktar), name, code, barcode and unit
        /// into a new stock card; prices, VAT and the extra unit definitions are not set on the
        /// result.
        /// </summary>
        public static StokKartlari FatHarStokKart(FaturaHareketleri gveri, TanimTuruInfo bt)
        {
            return new StokKartlari()
            {

                ID = gveri.StokID,
                FirmaID = gveri.FirmaID,
                Miktar = gveri._Miktar,
                StokAdi = gveri.StokAdi,
                StokKodu = gveri.StokKodu,
                Barkod = gveri.Barkod,
                Birim = gveri.Birim

            };
        }

        /// <summary>
        /// Same mapping as FatHarStokKart for a warehouse-transfer line, except that the quantity
        /// comes from Miktar rather than _Miktar.
        /// </summary>
        public static StokKartlari DepoTransHarStokKart(DepoTransferHareketleri gveri, TanimTuruInfo bt)
        {
            return new StokKartlari()
            {

                ID = gveri.StokID,
                FirmaID = gveri.FirmaID,
                Miktar = gveri.Miktar,
                StokAdi = gveri.StokAdi,
                StokKodu = gveri.StokKodu,
                Barkod = gveri.Barkod,
                Birim = gveri.Birim

            };
        }

        /// <summary>
        /// Turns an invoice line into a stock movement, but first writes to the passed line: a
        /// SATIS line has Giren cleared and any other line has Cikan cleared. The caller's object
        /// keeps that change, and at most one direction stays non-zero.
        /// </summary>
        public static StokHareketleri FatHarStokHareket(FaturaHareketleri gveri)
        {
            // Exact, case-sensitive comparison; a SatisSekli of "satis", "ALIS" or null all count
            // as non-sale and clear Cikan.
            if (gveri.SatisSekli == "SATIS")
            {
                gveri.Giren = decimal.Zero;
            }
            else
            {
                gveri.Cikan = decimal.Zero;
            }

            // EvrakMiktar keeps the quantity in the document's unit, while positive Giren and
            // Cikan are converted to base units by BirimAdet. For example, Cikan 3 with BirimAdet
            // 12 gives EvrakMiktar 3 and Cikan 36. A zero or negative quantity is copied unscaled,
            // and HareketID points back to the invoice line's ID.
            return new StokHareketleri()
            {
                CariAdi = gveri.CariAdi,
                FirmaID = gveri.FirmaID,
                SubeID = gveri.SubeID,
                BelgeID = gveri.BelgeID,
                HareketID = gveri.ID,
                CariID = gveri.CariID,
                KullaniciID = gveri.KullaniciID,
                StokID = gveri.StokID,
                StokAdi = gveri.StokAdi,
                StokKodu = gveri.StokKodu,
                Barkod = gveri.Barkod,
                Aciklama = gveri.Aciklama,
                BelgeTuru = gveri.BelgeTuru,
                Birim = gveri.Birim,
                BirimAdet = gveri.BirimAdet,
                EvrakMiktar = gveri.Giren + gveri.Cikan,
                Cikan = gveri.Cikan > decimal.Zero ? gveri.Cikan * gveri.BirimAdet : gveri.Cikan,
                Giren = gveri.Giren > decimal.Zero ? gveri.Giren * gveri.BirimAdet : gveri.Giren,
                DepoID = gveri.DepoID,
                DovizKuru = gveri.DovizKuru,
                FaturaNumarasi = gveri.FaturaNumarasi,
                Fiyat = gveri.BirimFiyat,
                FiyatDahil = gveri.BirimFiyatDahil,
                KDV = gveri.KDV,
                KDVTutari = gveri.KDVTutari,
                ParaBirimi = gveri.ParaBirimi,
                Saat = gveri.Saat,
                Tarih = gveri.Tarih,
                ToplamDahil = gveri.ToplamDahil,
                ToplamHaric = gveri.ToplamHaric,
                NetFiyat=gveri.NetFiyatDahil

            };

        }

        /// <summary>
        /// Copies an invoice line into a held-sale record field by field with no conversion: Giren
        /// and Cikan stay in the line's unit, the input is left unchanged, and both Fiyat and
        /// BirimFiyat receive the line's BirimFiyat.
        /// </summary>
        public static SatisBekletHareketleri FatHarBekletHareket(FaturaHareketleri gveri)
        {

            return new SatisBekletHareketleri()
            {
                CariAdi = gveri.CariAdi,
                FirmaID = gveri.FirmaID,
                SubeID = gveri.SubeID,
                BelgeID = gveri.BelgeID,
                CariID = gveri.CariID,
                KullaniciID = gveri.KullaniciID,
                StokID = gveri.StokID,
                StokAdi = gveri.StokAdi,
                StokKodu = gveri.StokKodu,
                Barkod = gveri.Barkod,
                Aciklama = gveri.Aciklama,
                BelgeTuru = gveri.BelgeTuru,
                Birim = gveri.Birim,
                BirimAdet = gveri.BirimAdet,
                Cikan = gveri.Cikan,
                Giren = gveri.Giren,
                DepoID = gveri.DepoID,
                DovizKuru = gveri.DovizKuru,
                FaturaNumarasi = gveri.FaturaNumarasi,
                Fiyat = gveri.BirimFiyat,
                FiyatDahil = gveri.BirimFiyatDahil,
                KDV = gveri.KDV,
                KDVTutari = gveri.KDVTutari,
                ParaBirimi = gveri.ParaBirimi,
                Saat = gveri.Saat,
                Tarih = gveri.Tarih,
                ToplamDahil = gveri.ToplamDahil,
                ToplamHaric = gveri.ToplamHaric,
                BirimFiyat = gveri.BirimFiyat,
                BirimFiyatDahil = gveri.BirimFiyatDahil,
                NetFiyatDahil = gveri.NetFiyatDahil,
                SatisKar = gveri.SatisKar,
                CariKodu = gveri.CariKodu,
                Durum = gveri.Durum,
                Isk1 = gveri.Isk1,
                Isk2 = gveri.Isk2,
                Isk3 = gveri.Isk3,
                Isk4 = gveri.Isk4,
                Isk5 = gveri.Isk5,
                Isk6 = gveri.Isk6,
                VadeTarihi = gveri.VadeTarihi,
                SatisSekli = gveri.SatisSekli,
                SNo = gveri.SNo
            };

        }

        /// <summary>
        /// Builds an invoice line for Miktar units of a stock card. Number, date, time, type,
        /// customer and warehouse come from belge, firm, branch and user from genel, and category
        /// and return flag from bt. belge.fatura, belge.cariHesap, belge.depoTanim, genel.Sube and
        /// genel.Kullanici must all be set, and currency is fixed to TL at rate 1.
        /// </summary>
        public static FaturaHareketleri StokKartFatHareket(StokKartlari gveri, BelgeBilgi belge, GenelBilgi genel, TanimTuruInfo bt, decimal Miktar)
        {

            FaturaHareketleri fatHar = new FaturaHareketleri();

            decimal alisHaric, alisDahil, satisDahil;
            satisDahil = decimal.Zero;
            decimal satisHaric = decimal.Zero;

            alisHaric = gveri.AlisFiyati;
            // Purchase prices always come from the base unit's AlisFiyati and are treated as
            // VAT-exclusive whatever KDVDahil says, so 100 at KDV 18 gives 100 and 118. They are
            // not rescaled when a different unit is chosen below.
            alisDahil = gveri.AlisFiyati * (decimal.One + (decimal)gveri.KDV / 100m);
            // Starting sale prices from the base SatisFiyati; they remain if no unit was looked up
            // or if the looked-up unit matches none of the card's three units.
            FiyatHesapla(gveri, gveri.SatisFiyati, out satisHaric, out satisDahil);

            fatHar.StokID = gveri.ID;
            fatHar.FaturaNumarasi = belge.fatura.FaturaNumarasi;
            fatHar.FirmaID = genel.Sube.FirmaID;
            fatHar.SubeID = genel.Sube.ID;
            fatHar.CariID = belge.cariHesap.ID;
            fatHar.KullaniciID = genel.Kullanici.ID;
            fatHar.Tarih = belge.fatura.Tarih;
            fatHar.Saat = belge.fatura.Saat;
            fatHar.StokKodu = gveri.StokKodu;
            fatHar.StokAdi = gveri.StokAdi;
            fatHar._Miktar = Miktar;
            fatHar._KDV = Convert.ToDecimal(gveri.KDV);
            fatHar.SatisSekli = bt.Kategori;
            fatHar.Birim = gveri.Birim;
            fatHar.BirimAdet = 1;
            fatHar.Barkod = gveri.Barkod;
            fatHar.DepoID = belge.depoTanim.ID;
            fatHar.ParaBirimi = "TL";
            fatHar.DovizKuru = decimal.One;
            fatHar.CariKodu = belge.cariHesap.CariKodu;
            fatHar.CariAdi = belge.cariHesap.CariAdi;
            fatHar.Durum = 1;

            // A looked-up unit replaces barcode and unit. The three checks are independent, so if
            // the card repeats a unit name the last match wins (Birim3 over Birim2 over Birim). If
            // none match, the new unit name is kept, but BirimAdet stays 1 and the base sale price
            // stays.
            if (gveri._ArananBirim != null)
            {
                fatHar.Barkod = gveri._ArananBirim.Barkod;
                fatHar.Birim = gveri._ArananBirim.Birim;

                if (gveri._ArananBirim.Birim == gveri.Birim)
                {
                    fatHar.BirimAdet = 1;
                    FiyatHesapla(gveri, gveri.SatisFiyati, out satisHaric, out satisDahil);
                }

                if (gveri._ArananBirim.Birim == gveri.Birim2)
                {
                    // For example, Birim2Carpan 12 with Birim2Fiyat 50 gives BirimAdet 12 and a
                    // sale price of 50 per that unit before the VAT split.
                    fatHar.BirimAdet = gveri.Birim2Carpan;
                    FiyatHesapla(gveri, gveri.Birim2Fiyat, out satisHaric, out satisDahil);
                }

                if (gveri._ArananBirim.Birim == gveri.Birim3)
                {
                    fatHar.BirimAdet = gveri.Birim3Carpan;
                    FiyatHesapla(gveri, gveri.Birim3Fiyat, out satisHaric, out satisDahil);
                }
            }

            // A SATIS line that is not a return puts the sale price in
            // _BirimFiyat/_BirimFiyatDahil and the purchase price in Fiyat/FiyatDahil; a SATIS
            // return swaps them. Any other category is the mirror image: purchase in _BirimFiyat
            // when not a return, sale when it is.
            if (bt.Iade)
            {
                fatHar._BirimFiyat = bt.Kategori == "SATIS" ? alisHaric : satisHaric;
                fatHar._BirimFiyatDahil = bt.Kategori == "SATIS" ? alisDahil : satisDahil;
                fatHar.Fiyat = bt.Kategori == "SATIS" ? satisHaric : alisHaric;
                fatHar.FiyatDahil = bt.Kategori == "SATIS" ? satisDahil : alisDahil;
            }
            else
            {
                fatHar._BirimFiyat = bt.Kategori == "SATIS" ? satisHaric : alisHaric;
                fatHar._BirimFiyatDahil = bt.Kategori == "SATIS" ? satisDahil : alisDahil;
                fatHar.Fiyat = bt.Kategori == "SATIS" ? alisHaric : satisHaric;
                fatHar.FiyatDahil = bt.Kategori == "SATIS" ? alisDahil : satisDahil;
            }

            fatHar.BelgeTuru = belge.fatura.BelgeTuru;
            fatHar._StokKdvID = gveri.KDVKisimID;



            decimal maliyetFiyati = decimal.One;
            decimal satisFiyati = decimal.One;

            // For purchases, and for sales returns, the roles of BirimFiyat and Fiyat swap.
            if ((fatHar.SatisSekli == "ALIS") != bt.Iade)
            {
                maliyetFiyati = fatHar.BirimFiyat > decimal.Zero ? fatHar.BirimFiyat : decimal.One;
                satisFiyati = fatHar.Fiyat > decimal.Zero ? fatHar.Fiyat : decimal.One;
            }
            else
            {
                maliyetFiyati = fatHar.Fiyat > decimal.Zero ? fatHar.Fiyat : decimal.One;
                satisFiyati = fatHar.BirimFiyat > decimal.Zero ? fatHar.BirimFiyat : decimal.One;
            }
            // Margin is a percentage of the cost, rounded to 2 places with midpoints away from zero.
            // For example, cost 80 and sale 100 give (100-80)/80*100 = 25.00. A zero or negative
            // price is replaced by 1 so the division cannot fail, which means the margin comes out
            // against 1 in that case.
            fatHar.SatisKar = Math.Round((satisFiyati - maliyetFiyati) / maliyetFiyati * 100m, 2, MidpointRounding.AwayFromZero);
            return fatHar;

        }

        /// <summary>
        /// Builds a warehouse-transfer line for Miktar units, taking number, date, time and type
        /// from belge.depoTransfer and firm, branch and user from genel. It sets no customer,
        /// warehouse, category, purchase price or margin; only the chosen unit's sale price is
        /// stored, in _Fiyat and _FiyatDahil.
        /// </summary>
        public static DepoTransferHareketleri StokKartDepoTransHareket(StokKartlari gveri, DepoTransferBilgi belge, GenelBilgi genel, decimal Miktar)
        {

            DepoTransferHareketleri depTransHar = new DepoTransferHareketleri();

            decimal satisHaric = decimal.Zero;
            decimal satisDahil = decimal.Zero;

            FiyatHesapla(gveri, gveri.SatisFiyati, out satisHaric, out satisDahil);


            depTransHar.StokID = gveri.ID;
            depTransHar.FaturaNumarasi = belge.depoTransfer.FaturaNumarasi;
            depTransHar.FirmaID = genel.Sube.FirmaID;
            depTransHar.SubeID = genel.Sube.ID;
            depTransHar.KullaniciID = genel.Kullanici.ID;
            depTransHar.Tarih = belge.depoTransfer.Tarih;
            depTransHar.Saat = belge.depoTransfer.Saat;
            depTransHar.StokKodu = gveri.StokKodu;
            depTransHar.StokAdi = gveri.StokAdi;
            depTransHar._Miktar = Miktar;
            depTransHar._KDV = Convert.ToDecimal(gveri.KDV);
            depTransHar.Birim = gveri.Birim;
            depTransHar.BirimAdet = 1;
            depTransHar.Barkod = gveri.Barkod;
            depTransHar.Durum = 1;

            // Same unit selection as the invoice builder: a looked-up unit switches barcode and
            // unit, and the last matching check decides BirimAdet and the sale price.
            if (gveri._ArananBirim != null)
            {
                depTransHar.Barkod = gveri._ArananBirim.Barkod;
                depTransHar.Birim = gveri._ArananBirim.Birim;

                if (gveri._ArananBirim.Birim == gveri.Birim)
                {
                    depTransHar.BirimAdet = 1;
                    FiyatHesapla(gveri, gveri.SatisFiyati, out satisHaric, out satisDahil);
                }

                if (gveri._ArananBirim.Birim == gveri.Birim2)
                {
                    depTransHar.BirimAdet = gveri.Birim2Carpan;
                    FiyatHesapla(gveri, gveri.Birim2Fiyat, out satisHaric, out satisDahil);
                }

                if (gveri._ArananBirim.Birim == gveri.Birim3)
                {
                    depTransHar.BirimAdet = gveri.Birim3Carpan;
                    FiyatHesapla(gveri, gveri.Birim3Fiyat, out satisHaric, out satisDahil);
                }
            }

            depTransHar._Fiyat = satisHaric;
            depTransHar._FiyatDahil = satisDahil;
            depTransHar.BelgeTuru = belge.depoTransfer.BelgeTuru;

            return depTransHar;

        }


        /// <summary>
        /// Splits a price into its VAT-exclusive (haric) and VAT-inclusive (dahil) parts using the
        /// card's KDVDahil flag and KDV rate. A null price counts as 1, and a KDVDahil other than 0
        /// or 1 sets both outputs to zero.
        /// </summary>
        private static void FiyatHesapla(StokKartlari stok, decimal? fiyat, out decimal haric, out decimal dahil)
        {
            // KDVDahil 1 means the price already includes VAT, so 118 at KDV 18 gives haric 118 /
            // 1.18 = 100 and dahil 118. With 0 the price is exclusive, so 100 gives haric 100 and
            // dahil 118.
            if (stok.KDVDahil == 1)
            {
                haric = fiyat.GetValueOrDefault(decimal.One) / (decimal.One + (decimal)stok.KDV / 100m);
                dahil = fiyat.GetValueOrDefault(decimal.One);
            }
            else if (stok.KDVDahil == 0)
            {
                haric = fiyat.GetValueOrDefault(decimal.One);
                dahil = fiyat.GetValueOrDefault(decimal.One) * (decimal.One + (decimal)stok.KDV / 100m);
            }
            else
            {
                haric = decimal.Zero;
                dahil = decimal.Zero;
            }

        }

        /// <summary>
        /// Builds an order/quote line like StokKartFatHareket, with three differences. VAT is split
        /// inline rather than through FiyatHesapla. No looked-up unit is handled, so barcode and
        /// unit come from the base card and BirimAdet is not set. Returns use a different price
        /// layout.
        /// </summary>
        public static Brineria.SiparisTeklifHareketleri StokKartSipTekHareket(StokKartlari gveri, SiparisTeklifBilgi belge, GenelBilgi genel, TanimTuruInfo bt, decimal Miktar)
        {

            Brineria.SiparisTeklifHareketleri sipHar = new Brineria.SiparisTeklifHareketleri();

            decimal alisHaric, alisDahil, satisDahil;
            satisDahil = decimal.Zero;
            decimal satisHaric = decimal.Zero;

            alisHaric = gveri.AlisFiyati;
            alisDahil = gveri.AlisFiyati * (decimal.One + (decimal)gveri.KDV / 100m);

            // These two checks give the same split as FiyatHesapla for KDVDahil 1 or 0; any other
            // value leaves both sale prices at zero.
            if (gveri.KDVDahil == 1)
            {
                satisHaric = gveri.SatisFiyati / (decimal.One + (decimal)gveri.KDV / 100m);
                satisDahil = gveri.SatisFiyati;
            }

            if (gveri.KDVDahil == 0)
            {
                satisHaric = gveri.SatisFiyati;
                satisDahil = gveri.SatisFiyati * (decimal.One + (decimal)gveri.KDV / 100m);
            }


            sipHar.StokID = gveri.ID;
            sipHar.FaturaNumarasi = belge.siparis.FaturaNumarasi;
            sipHar.FirmaID = genel.Sube.FirmaID;
            sipHar.SubeID = genel.Sube.ID;
            sipHar.CariID = belge.cariHesap.ID;
            sipHar.KullaniciID = genel.Kullanici.ID;
            sipHar.Tarih = belge.siparis.Tarih;
            sipHar.Saat = belge.siparis.Saat;
            sipHar.StokKodu = gveri.StokKodu;
            sipHar.StokAdi = gveri.StokAdi;
            sipHar._Miktar = Miktar;
            sipHar._KDV = Convert.ToDecimal(gveri.KDV);
            sipHar.SatisSekli = bt.Kategori;
            sipHar.Birim = gveri.Birim;
            sipHar.Barkod = gveri.Barkod;
            sipHar.DepoID = belge.depoTanim.ID;
            sipHar.ParaBirimi = "TL";
            sipHar.DovizKuru = decimal.One;
            sipHar.CariKodu = belge.cariHesap.CariKodu;
            sipHar.CariAdi = belge.cariHesap.CariAdi;
            sipHar.Durum = 1;



            // A SATIS line or any return puts the sale price in _BirimFiyat/_BirimFiyatDahil and
            // the purchase price in Fiyat/FiyatDahil. Only a non-return line in another category
            // gets the reverse, so an ALIS return is laid out like a sale.
            sipHar._BirimFiyat = bt.Kategori == "SATIS" || bt.Iade  ? satisHaric : alisHaric;
            sipHar._BirimFiyatDahil = bt.Kategori == "SATIS" || bt.Iade ? satisDahil : alisDahil;
            sipHar.Fiyat = bt.Kategori == "SATIS" || bt.Iade  ? alisHaric : satisHaric;
            sipHar.FiyatDahil = bt.Kategori == "SATIS" || bt.Iade ? alisDahil : satisDahil;
         



            sipHar.BelgeTuru = belge.siparis.BelgeTuru;
            sipHar._StokKdvID = gveri.KDVKisimID;



            decimal maliyetFiyati = decimal.One;
            decimal satisFiyati = decimal.One;

            // A return's prices follow the sale layout, so its margin does too.
            if (sipHar.SatisSekli == "ALIS" && !bt.Iade)
            {
                maliyetFiyati = sipHar.BirimFiyat > decimal.Zero ? sipHar.BirimFiyat : decimal.One;
                satisFiyati = sipHar.Fiyat > decimal.Zero ? sipHar.Fiyat : decimal.One;
            }
            else
            {
                maliyetFiyati = sipHar.Fiyat > decimal.Zero ? sipHar.Fiyat : decimal.One;
                satisFiyati = sipHar.BirimFiyat > decimal.Zero ? sipHar.BirimFiyat : decimal.One;
            }
            // Example of the fallback: if the cost slot holds 0 and the sale slot 50, the cost
            // becomes 1 and the margin is (50 - 1) / 1 * 100 = 4900.00.
            sipHar.SatisKar = Math.Round((satisFiyati - maliyetFiyati) / maliyetFiyati * 100m, 2, MidpointRounding.AwayFromZero);
            return sipHar;

        }


    }
}
