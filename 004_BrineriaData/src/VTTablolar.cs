/*
 * Defines SqlSugar-mapped row types and two plain holders for the data layer. FaturaHareketleri is
 * one document line. Its plain properties map to table columns. The underscore-prefixed IsIgnore
 * properties are editor entry points: each stores a value, reruns BelgeHesaplaUygula and raises
 * PropertyChanged. BelgeHesaplaUygula derives totals from price and quantity, applies up to six
 * chained discounts plus AltIsk, then fills KDVTutari, NetFiyatDahil and SatisKar, so derived
 * columns match their inputs only when edits go through the editors or Init. FirmaTanimlari,
 * FirmaTipleri and FiyatTanimlari are flat column holders, GenelBilgi bundles session objects with
 * a string-to-bool Yetkiler map, and GibMukellefListesi is an XML root holding a list of
 * EDonusumMukellefler.
 */
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;

namespace Brineria.Data
{
    /// <summary>
    /// SqlSugar creates these five single-column ascending indexes (FaturaNumarasi, FirmaID, Tarih,
    /// StokID, CariID) when it builds the table from this class.
    /// </summary>
    [SugarIndex("idx_faturahar_faturanumarasi", nameof(FaturaNumarasi), OrderByType.Asc)]
    [SugarIndex("idx_faturahar_firmaid", nameof(FirmaID), OrderByType.Asc)]
    [SugarIndex("idx_faturahar_tarih", nameof(Tarih), OrderByType.Asc)]
    [SugarIndex("idx_faturahar_stokid", nameof(StokID), OrderByType.Asc)]
    [SugarIndex("idx_faturahar_cariid", nameof(CariID), OrderByType.Asc)]
    public class FaturaHareketleri : Araclar.BaseModel, INotifyPropertyChanged, IBaseModel
    {
        private string _FaturaNumarasi;
        private int _FirmaID;
        private int _SubeID;
        private int _DepoID;
        private int _KullaniciID;
        private DateTime _Tarih;
        /// <summary>
        /// _Saat is stamped with the local time of day when the object is constructed, so a new
        /// line carries its creation time unless Saat is assigned later.
        /// </summary>
        private string _Saat = DateTime.Now.ToString("HH:mm:ss");
        private int _StokID;
        /// <summary>
        /// The string fields start empty rather than null, except _FaturaNumarasi; _BirimAdet and
        /// _SNo start at 1 rather than 0.
        /// </summary>
        private string _StokKodu = string.Empty;
        private string _StokAdi = string.Empty;
        private string _Birim = string.Empty;
        private int _BirimAdet = 1;
        private string _Barkod = string.Empty;
        private decimal _birimFiyat;
        private decimal _birimFiyatDahil;
        private decimal _NetFiyatDahil;
        private decimal _SatisKar;
        private decimal _isk1;
        private decimal _isk2;
        private decimal _isk3;
        private decimal _isk4;
        private decimal _isk5;
        private decimal _isk6;
        private decimal _altIsk;
        private decimal _AltIskTutar;
        private decimal _Fiyat;
        private decimal _FiyatDahil;
        private decimal _Cikan;
        private decimal _Giren;
        private decimal _kdv;
        private decimal _KDVTutari;
        private decimal _toplamHaric;
        private decimal _toplamDahil;
        private string _ParaBirimi = string.Empty;
        private decimal _DovizKuru;
        private string _SatisSekli = string.Empty;
        private DateTime _VadeTarihi;
        private string _Aciklama = string.Empty;
        private string _CariKodu = string.Empty;
        private string _CariAdi = string.Empty;
        private string _BelgeTuru = string.Empty;
        private int _SNo = 1;
        private int _BelgeID;
        private int _CariID;
        private int _stokKdvID;
        private decimal _iskToplam;

        /// <summary>
        /// Columns without IsNullable, such as FaturaNumarasi, SatisSekli, BelgeTuru and the
        /// numeric fields, are created as NOT NULL by SqlSugar's code-first mapping.
        /// </summary>
        [SugarColumn(Length = 20)]
        public string FaturaNumarasi
        {
            get { return _FaturaNumarasi; }
            set { _FaturaNumarasi = value; }
        }
        public int FirmaID
        {
            get { return _FirmaID; }
            set { _FirmaID = value; }
        }
        public int SubeID
        {
            get { return _SubeID; }
            set { _SubeID = value; }
        }
        public int DepoID
        {
            get { return _DepoID; }
            set { _DepoID = value; }
        }
        public int KullaniciID
        {
            get { return _KullaniciID; }
            set { _KullaniciID = value; }
        }
        public DateTime Tarih
        {
            get { return _Tarih; }
            set { _Tarih = value; }
        }
        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat
        {
            get { return _Saat; }
            set { _Saat = value; }
        }
        public int StokID
        {
            get { return _StokID; }
            set { _StokID = value; }
        }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string StokKodu
        {
            get { return _StokKodu; }
            set { _StokKodu = value; }
        }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string StokAdi
        {
            get { return _StokAdi; }
            set { _StokAdi = value; }
        }
        [SugarColumn(Length = 10, IsNullable = true)]
        public string Birim
        {
            get { return _Birim; }
            set { _Birim = value; }
        }
        public int BirimAdet
        {
            get { return _BirimAdet; }
            set { _BirimAdet = value; }
        }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Barkod
        {
            get { return _Barkod; }
            set { _Barkod = value; }
        }
        /// <summary>
        /// Money columns use Length 18 with DecimalDigits 5, so prices keep five fractional digits
        /// in the table; HesaplaNetFiyatDahil rounds its intermediate net price to the same five
        /// places.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal BirimFiyat
        {
            get { return _birimFiyat; }
            set { _birimFiyat = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal BirimFiyatDahil
        {
            get { return _birimFiyatDahil; }
            set { _birimFiyatDahil = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal NetFiyatDahil
        {
            get { return _NetFiyatDahil; }
            set { _NetFiyatDahil = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal SatisKar
        {
            get { return _SatisKar; }
            set { _SatisKar = value; }
        }
        /// <summary>
        /// Rate columns use Length 5 with DecimalDigits 2, which holds values up to 999.99; rates
        /// are whole percentages, e.g. 10 for ten percent, since Iskonto divides by 100.
        /// </summary>
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal Isk1
        {
            get { return _isk1; }
            set { _isk1 = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal Isk2
        {
            get { return _isk2; }
            set { _isk2 = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal Isk3
        {
            get { return _isk3; }
            set { _isk3 = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal Isk4
        {
            get { return _isk4; }
            set { _isk4 = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal Isk5
        {
            get { return _isk5; }
            set { _isk5 = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal Isk6
        {
            get { return _isk6; }
            set { _isk6 = value; }
        }
        /// <summary>
        /// AltIsk and AltIskTutar are IsIgnore, so the extra discount and its amount live only in
        /// memory and a row read back from the table has both at 0.
        /// </summary>
        [SugarColumn(Length = 5, DecimalDigits = 2, IsIgnore = true)]
        public decimal AltIsk
        {
            get { return _altIsk; }
            set { _altIsk = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2, IsIgnore = true)]
        public decimal AltIskTutar
        {
            get { return _AltIskTutar; }
            set { _AltIskTutar = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Fiyat
        {
            get { return _Fiyat; }
            set { _Fiyat = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal FiyatDahil
        {
            get { return _FiyatDahil; }
            set { _FiyatDahil = value; }
        }
        /// <summary>
        /// Cikan and Giren both hold the quantity; _Miktar writes the same value to both and reads
        /// back Cikan.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Cikan
        {
            get { return _Cikan; }
            set { _Cikan = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Giren
        {
            get { return _Giren; }
            set { _Giren = value; }
        }
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal KDV
        {
            get { return _kdv; }
            set { _kdv = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal KDVTutari
        {
            get { return _KDVTutari; }
            set { _KDVTutari = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal ToplamHaric
        {
            get { return _toplamHaric; }
            set { _toplamHaric = value; }
        }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal ToplamDahil
        {
            get { return _toplamDahil; }
            set { _toplamDahil = value; }
        }
        [SugarColumn(Length = 5, IsNullable = true)]
        public string ParaBirimi
        {
            get { return _ParaBirimi; }
            set { _ParaBirimi = value; }
        }
        /// <summary>
        /// DovizKuru at Length 10 with five decimals holds values up to 99999.99999.
        /// </summary>
        [SugarColumn(Length = 10, DecimalDigits = 5)]
        public decimal DovizKuru
        {
            get { return _DovizKuru; }
            set { _DovizKuru = value; }
        }
        [SugarColumn(Length = 10)]
        public string SatisSekli
        {
            get { return _SatisSekli; }
            set { _SatisSekli = value; }
        }
        /// <summary>
        /// VadeTarihi and Tarih are non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime VadeTarihi
        {
            get { return _VadeTarihi; }
            set { _VadeTarihi = value; }
        }
        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string CariKodu
        {
            get { return _CariKodu; }
            set { _CariKodu = value; }
        }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string CariAdi
        {
            get { return _CariAdi; }
            set { _CariAdi = value; }
        }
        [SugarColumn(Length = 25)]
        public string BelgeTuru
        {
            get { return _BelgeTuru; }
            set { _BelgeTuru = value; }
        }
        public int SNo
        {
            get { return _SNo; }
            set { _SNo = value; }
        }
        public int BelgeID
        {
            get { return _BelgeID; }
            set { _BelgeID = value; }
        }
        public int CariID
        {
            get { return _CariID; }
            set { _CariID = value; }
        }

        /// <summary>
        /// _StokKdvID and _IskToplam are IsIgnore working values; _IskToplam holds the rounded
        /// discount amount from BelgeHesaplaUygula and is 0 on a reloaded row until Init
        /// recalculates it.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int _StokKdvID
        {
            get { return _stokKdvID; }
            set { _stokKdvID = value; }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _IskToplam
        {
            get { return _iskToplam; }
            set { _iskToplam = value; }
        }

        /// <summary>
        /// Setting the quantity writes it to both Cikan and Giren before recalculating; e.g. 3 with
        /// BirimFiyat 10 gives ToplamHaric 30.00.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _Miktar
        {
            get { return Cikan; }
            set
            {
                Cikan = value;
                Giren = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Miktar));
            }
        }

        /// <summary>
        /// The net price is taken as given and the gross is derived from it before recalculating,
        /// because HesaplaToplamlar reads BirimFiyatDahil for ToplamDahil; 100 at KDV 18 gives 118.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _BirimFiyat
        {
            get { return BirimFiyat; }
            set
            {
                BirimFiyat = value;
                BirimFiyatDahil = (BirimFiyat * KDVHesapla(KDV));
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_BirimFiyat));
            }
        }

        /// <summary>
        /// The inverse of _BirimFiyat: the net price is backed out of the gross without rounding,
        /// so 118 at KDV 18 gives 100, but 100 gives 84.7457627…
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _BirimFiyatDahil
        {
            get { return BirimFiyatDahil; }
            set
            {
                BirimFiyatDahil = value;
                BirimFiyat = (BirimFiyatDahil / KDVHesapla(KDV));
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_BirimFiyatDahil));
            }
        }
        /// <summary>
        /// Changing the rate keeps the net unit price fixed and moves the gross: net 100 going from
        /// KDV 18 to 8 changes BirimFiyatDahil from 118 to 108.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _KDV
        {
            get { return KDV; }
            set
            {
                KDV = value;
                BirimFiyatDahil = (BirimFiyat * KDVHesapla(KDV));
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_KDV));
            }
        }
        /// <summary>
        /// Editing the net total sets the unit price to total / quantity, then rebuilds the totals
        /// from it. The stored total may therefore differ after rounding. With zero quantity the
        /// price is left as it was and the totals fall to 0.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _ToplamHaric
        {
            get { return ToplamHaric; }
            set
            {
                if (_Miktar != 0)
                    BirimFiyat = (value / _Miktar);
                // Whether or not the price was changed above, the gross unit price is rebuilt from
                // the net so the pair stays tied to KDV.
                BirimFiyatDahil = (BirimFiyat * KDVHesapla(KDV));
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_ToplamHaric));
            }
        }
        /// <summary>
        /// Editing the gross total derives the gross unit price from the quantity, then backs out
        /// the net. With zero quantity the price is left as it was and the totals fall to 0.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _ToplamDahil
        {
            get { return ToplamDahil; }
            set
            {
                if (_Miktar != 0)
                    BirimFiyatDahil = (value / _Miktar);
                BirimFiyat = (BirimFiyatDahil / KDVHesapla(KDV));
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_ToplamDahil));
            }
        }
        /// <summary>
        /// Discount editors store the value, recalculate and raise the change notification, as
        /// _Miktar does.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _Isk1
        {
            get { return Isk1; }
            set
            {
                Isk1 = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Isk1));
            }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _Isk2
        {
            get { return Isk2; }
            set
            {
                Isk2 = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Isk2));
            }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _Isk3
        {
            get { return Isk3; }
            set
            {
                Isk3 = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Isk3));
            }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _Isk4
        {
            get { return Isk4; }
            set
            {
                Isk4 = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Isk4));
            }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _Isk5
        {
            get { return Isk5; }
            set
            {
                Isk5 = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Isk5));
            }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _Isk6
        {
            get { return Isk6; }
            set
            {
                Isk6 = value;
                BelgeHesaplaUygula();
                OnPropertyChanged(nameof(_Isk6));
            }
        }
        [SugarColumn(IsIgnore = true)]
        public decimal _AltIsk
        {
            get { return AltIsk; }
            set
            {
                AltIsk = value;
                BelgeHesaplaUygula();
            }
        }
        /// <summary>
        /// Turns a percentage into a gross-up multiplier: 18 gives 1.18, while zero or a negative
        /// rate gives 1. It never returns 0, so the editors that divide by it cannot divide by
        /// zero.
        /// </summary>
        private decimal KDVHesapla(decimal kdv)
        {
            decimal carpan = 1;
            if (kdv > 0)
            {
                carpan = 1 + (kdv / 100);
            }
            return carpan;
        }
        /// <summary>
        /// Recomputes every derived field in a fixed order. Totals come first, because discounts
        /// start from ToplamHaric. The discount amount comes next, because KDVTutari is taken on
        /// the discounted net. NetFiyatDahil and SatisKar come last, and SatisKar reads _IskToplam.
        /// ToplamDahil is built from the undiscounted gross price and is not reduced by discounts.
        /// </summary>
        private void BelgeHesaplaUygula()
        {
            HesaplaToplamlar(); //Temel Hesap
            // Discounts are worked out only when ToplamHaric is positive, that is when both price
            // and quantity were positive in HesaplaToplamlar; otherwise _IskToplam is 0.
            if (ToplamHaric > 0)
            {//Toplu İşlem 
                // The rates compound rather than add: ToplamHaric 200 with Isk1 10 and Isk2 5
                // gives 200 × 0.90 × 0.95 = 171, a 14.5 percent cut, not 15. Zero rates are
                // skipped, and the order of the six rates does not change the product.
                var iskontoluTutar = ToplamHaric;
                if (Isk1 > 0) //ISK1
                {
                    iskontoluTutar = iskontoluTutar * Iskonto(Isk1);
                }
                if (Isk2 > 0) //ISK2
                {
                    iskontoluTutar = iskontoluTutar * Iskonto(Isk2);
                }
                if (Isk3 > 0) //ISK3
                {
                    iskontoluTutar = iskontoluTutar * Iskonto(Isk3);
                }
                if (Isk4 > 0) //ISK4
                {
                    iskontoluTutar = iskontoluTutar * Iskonto(Isk4);
                }
                if (Isk5 > 0) //ISK5
                {
                    iskontoluTutar = iskontoluTutar * Iskonto(Isk5);
                }
                if (Isk6 > 0) //ISK6
                {
                    iskontoluTutar = iskontoluTutar * Iskonto(Isk6);
                }
                // AltIsk applies last, to the already discounted amount, and its own share goes to
                // AltIskTutar: continuing from 171 with AltIsk 5 gives 162.45, AltIskTutar 8.55,
                // and _IskToplam 200 − 162.45 = 37.55.
                if (AltIsk > 0) //ALTISK
                {
                    var altIskontolu = iskontoluTutar * Iskonto(AltIsk);
                    AltIskTutar = Math.Round((iskontoluTutar - altIskontolu), 2, MidpointRounding.AwayFromZero);
                    iskontoluTutar = altIskontolu;
                }
                else
                {
                    AltIskTutar = 0;
                }
                // _IskToplam is the whole discount rounded once to two places, not a sum of
                // per-step rounded amounts.
                if ((ToplamHaric != iskontoluTutar))
                {
                    _IskToplam = Math.Round((ToplamHaric - iskontoluTutar), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _IskToplam = 0;
                }
            }
            else
            {
                _IskToplam = 0;
            }
            // VAT is charged on the discounted net and is not rounded here: with ToplamHaric 200,
            // _IskToplam 29 and KDV 18, KDVTutari = 171 × 1.18 − 171 = 30.78. With KDV 0 the
            // multiplier is 1 and KDVTutari is 0.
            KDVTutari = ((ToplamHaric - _IskToplam) * KDVHesapla(KDV)) - (ToplamHaric - _IskToplam);
            // Both run on every change: the net price after discounts with VAT, then the margin.
            HesaplaNetFiyatDahil(_KDV);
            HesaplaSatisKar();
        }
        /// <summary>
        /// Runs only when SatisSekli is non-empty; otherwise SatisKar keeps its previous value. The
        /// margin is a percentage rounded to two places. Non-positive inputs are replaced by 1, so
        /// the division never hits zero.
        /// </summary>
        private void HesaplaSatisKar()
        {
            //SatışKar
            if (SatisSekli != null && SatisSekli != string.Empty)
            {
                decimal tabanFiyat = 1;
                decimal satisFiyat = 1;
                // For "Peşin" the base is the discounted net per unit (quantity Cikan, with 0
                // treated as 1) and the selling price is Fiyat: ToplamHaric 200, _IskToplam 29 and
                // Cikan 2 give a base of 85.5, and Fiyat 100 gives (100 − 85.5) / 85.5 × 100 =
                // 16.96.
                if (SatisSekli == "Peşin")
                {
                    decimal miktar = Cikan == 0 ? 1 : Cikan;
                    tabanFiyat = ((ToplamHaric - _IskToplam) / miktar) > 0 ? ((ToplamHaric - _IskToplam) / miktar) : 1;
                    satisFiyat = Fiyat > 0 ? Fiyat : 1;
                }
                else
                {
                    // Any other SatisSekli uses Fiyat as the base and BirimFiyat as the selling
                    // price: Fiyat 80 and BirimFiyat 100 give 25.00. If both are non-positive,
                    // each becomes 1 and the margin is 0.
                    tabanFiyat = Fiyat > 0 ? Fiyat : 1;
                    satisFiyat = BirimFiyat > 0 ? BirimFiyat : 1;
                }
                SatisKar = Math.Round((((satisFiyat - tabanFiyat) / tabanFiyat) * 100), 2, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Turns a discount percentage into a multiplier: 10 gives 0.90, and zero or a negative
        /// rate gives 1, meaning no discount. 100 gives 0, and a rate above 100 gives a negative
        /// multiplier.
        /// </summary>
        private decimal Iskonto(decimal oran)
        {
            decimal carpan = 1;
            if (oran > 0)
            {
                carpan = (100 - oran) / 100;
            }
            return carpan;
        }

        /// <summary>
        /// Both totals are rounded to two places away from zero: price 33.335 × 3 = 100.005 becomes
        /// 100.01. If price or quantity is zero or negative, both totals are set to 0. ToplamDahil
        /// uses BirimFiyatDahil, which the calling editor has already set.
        /// </summary>
        private void HesaplaToplamlar()
        {
            if (BirimFiyat > 0 && _Miktar > 0)
            {
                ToplamHaric = Math.Round(BirimFiyat * _Miktar, 2, MidpointRounding.AwayFromZero);
                ToplamDahil = Math.Round(BirimFiyatDahil * _Miktar, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                ToplamDahil = 0;
                ToplamHaric = 0;
            }
        }
        /// <summary>
        /// The per-unit form of the same discount chain, AltIsk included. It rounds to five places,
        /// then grosses up and rounds to two: BirimFiyat 100 with Isk1 10, Isk2 5 and KDV 18 gives
        /// 85.5, then 100.89.
        /// </summary>
        private void HesaplaNetFiyatDahil(decimal kdv)
        {
            var netFiyat = BirimFiyat;
            if (Isk1 > 0) //ISK1
            {
                netFiyat = netFiyat * Iskonto(Isk1);
            }
            if (Isk2 > 0) //ISK2
            {
                netFiyat = netFiyat * Iskonto(Isk2);
            }
            if (Isk3 > 0) //ISK3
            {
                netFiyat = netFiyat * Iskonto(Isk3);
            }
            if (Isk4 > 0) //ISK4
            {
                netFiyat = netFiyat * Iskonto(Isk4);
            }
            if (Isk5 > 0) //ISK5
            {
                netFiyat = netFiyat * Iskonto(Isk5);
            }
            if (Isk6 > 0) //ISK6
            {
                netFiyat = netFiyat * Iskonto(Isk6);
            }
            if (AltIsk > 0) //ALTISK
            {
                netFiyat = netFiyat * Iskonto(AltIsk);
            }
            netFiyat = Math.Round(netFiyat, 5, MidpointRounding.AwayFromZero);
            NetFiyatDahil = Math.Round((netFiyat * KDVHesapla(kdv)), 2, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// PropertyChanged is raised only by the underscore editors, under their own names such as
        /// "_Miktar". Plain setters and derived fields such as ToplamHaric raise nothing, so
        /// bindings to those see no notification.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Replays the stored values through the editors, so the derived fields are recalculated
        /// and notifications raised, e.g. after a row is loaded. Each assignment reruns the full
        /// calculation. Quantity goes first so the later passes compute totals with it.
        /// </summary>
        public void Init()
        {
            _Miktar = Cikan;
            _BirimFiyatDahil = BirimFiyatDahil;
            // Because _BirimFiyatDahil ran just before, the net price replayed here is the one
            // derived from the stored gross price.
            _BirimFiyat = BirimFiyat;
            _KDV = KDV;
            _Isk1 = this.Isk1;
            _Isk2 = this.Isk2;
            _Isk3 = this.Isk3;
            _Isk4 = this.Isk4;
            _Isk5 = this.Isk5;
            _Isk6 = this.Isk6;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The fields declared here are value types or
        /// strings, so changing the clone's values leaves the original untouched, but the clone
        /// also carries the original's PropertyChanged subscribers.
        /// </summary>
        public FaturaHareketleri Klon()
        {
            return (FaturaHareketleri)MemberwiseClone();
        }

    }
    /// <summary>
    /// A flat column holder for FirmaTanimlari: every column is a nullable string with a maximum
    /// length, and nothing is recalculated or notified.
    /// </summary>
    public class FirmaTanimlari : Araclar.BaseModel, IBaseModel
    {
        private string _FirmaAdi;
        private string _YetkiliAdi;
        private string _Telefon;
        private string _Mail;
        private string _VergiDairesi;
        private string _VergiNo;
        private string _Il;
        private string _Ilce;
        private string _Adres;

        [SugarColumn(Length = 300, IsNullable = true)]
        public string FirmaAdi
        {
            get { return _FirmaAdi; }
            set { _FirmaAdi = value; }
        }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string YetkiliAdi
        {
            get { return _YetkiliAdi; }
            set { _YetkiliAdi = value; }
        }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Telefon
        {
            get { return _Telefon; }
            set { _Telefon = value; }
        }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Mail
        {
            get { return _Mail; }
            set { _Mail = value; }
        }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string VergiDairesi
        {
            get { return _VergiDairesi; }
            set { _VergiDairesi = value; }
        }
        [SugarColumn(Length = 15, IsNullable = true)]
        public string VergiNo
        {
            get { return _VergiNo; }
            set { _VergiNo = value; }
        }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Il
        {
            get { return _Il; }
            set { _Il = value; }
        }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string Ilce
        {
            get { return _Ilce; }
            set { _Ilce = value; }
        }
        [SugarColumn(Length = 500, IsNullable = true)]
        public string Adres
        {
            get { return _Adres; }
            set { _Adres = value; }
        }
    }
    /// <summary>
    /// A single nullable Aciklama column of up to 30 characters.
    /// </summary>
    public class FirmaTipleri : Araclar.BaseModel, IBaseModel
    {
        private string _Aciklama;

        [SugarColumn(Length = 30, IsNullable = true)]
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
    }
    /// <summary>
    /// Each FiyatTanimlari row carries a FirmaID beside a FiyatTanim of up to 20 characters and an
    /// Aciklama of up to 100.
    /// </summary>
    public class FiyatTanimlari : Araclar.BaseModel, IBaseModel
    {
        private int _FirmaID;
        private string _FiyatTanim;
        private string _Aciklama;

        public int FirmaID
        {
            get { return _FirmaID; }
            set { _FirmaID = value; }
        }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string FiyatTanim
        {
            get { return _FiyatTanim; }
            set { _FiyatTanim = value; }
        }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
    }
    /// <summary>
    /// Not derived from BaseModel, so it is not an ORM row but an in-memory bundle of one object
    /// each. Yetkiler starts as an empty dictionary rather than null. Indexing it with a missing
    /// key throws KeyNotFoundException, which TryGetValue avoids.
    /// </summary>
    public class GenelBilgi
    {
        private Kullanicilar _Kullanici;
        private FirmaTanimlari _Firma;
        private SubeTanimlari _Sube;
        private KasaTanimlari _Kasa;
        private DepoTanimlari _Depo;
        private DonemTanimlari _Donem;
        private Dictionary<string, bool> _Yetkiler = new();
        public Kullanicilar Kullanici
        {
            get { return _Kullanici; }
            set { _Kullanici = value; }
        }
        public FirmaTanimlari Firma
        {
            get { return _Firma; }
            set { _Firma = value; }
        }
        public SubeTanimlari Sube
        {
            get => _Sube;
            set => _Sube = value;
        }
        public KasaTanimlari Kasa
        {
            get => _Kasa;
            set => _Kasa = value;
        }
        public DepoTanimlari Depo
        {
            get => _Depo;
            set => _Depo = value;
        }
        public DonemTanimlari Donem
        {
            get => _Donem;
            set => _Donem = value;
        }
        public Dictionary<string, bool> Yetkiler
        {
            get { return _Yetkiler; }
            set { _Yetkiler = value; }
        }
    }
    /// <summary>
    /// XmlSerializer expects a root element named ArrayOfGibAccount. Because XmlElement is used
    /// without a wrapper, each GibAccount child directly under that root becomes one
    /// EDonusumMukellefler in the list.
    /// </summary>
    [XmlRoot("ArrayOfGibAccount")]
    public class GibMukellefListesi
    {
        private List<EDonusumMukellefler> _mukellefler;
        [XmlElement("GibAccount")]
        public List<EDonusumMukellefler> mukellefler
        {
            get { return _mukellefler; }
            set { _mukellefler = value; }
        }
    }
}
