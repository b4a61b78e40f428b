/*
 * SqlSugar entity for a card movement row: integer links to firm, document, movement, account,
 * user and card, a date plus separate time text, branch, till, account code and name, in and out
 * amounts, invoice number, description, operation type, currency and rate, document type and card
 * name. An extra _Bakiye value lives only in memory. Text columns carry explicit widths and most
 * allow null, with BelgeTuru as the exception.
 */
using Brineria.Data.Araclar;
using SqlSugar;
using System;

namespace Brineria.Data
{
    public class YemekKartHareketleri : BaseModel, IBaseModel
    {
        public YemekKartHareketleri()
        {
            // ctor
        }

        /// <summary>
        /// Plain int columns without attributes are created not nullable, and an unset one is
        /// stored as 0.
        /// </summary>
        int _FirmaID;
        int _BelgeID;
        int _HareketID;
        int _CariID;
        int _KullaniciID;
        int _YemekKartID;
        /// <summary>
        /// New instances start with currency TL at rate 1, so a row saved without setting these
        /// records TL at 1.
        /// </summary>
        string _DovizBirim = "TL";
        decimal _DovizKur = 1;

        public int FirmaID
        {
            get { return _FirmaID; }
            set { _FirmaID = value; }
        }

        public int BelgeID
        {
            get { return _BelgeID; }
            set { _BelgeID = value; }
        }

        public int HareketID
        {
            get { return _HareketID; }
            set { _HareketID = value; }
        }

        public int CariID
        {
            get { return _CariID; }
            set { _CariID = value; }
        }

        public int KullaniciID
        {
            get { return _KullaniciID; }
            set { _KullaniciID = value; }
        }

        public int YemekKartID
        {
            get { return _YemekKartID; }
            set { _YemekKartID = value; }
        }

        private DateTime _Tarih;

        public DateTime Tarih
        {
            get { return _Tarih; }
            set { _Tarih = value; }
        }

        /// <summary>
        /// The time is kept as text of up to 10 characters beside Tarih rather than inside it.
        /// </summary>
        private string _Saat;

        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat
        {
            get { return _Saat; }
            set { _Saat = value; }
        }

        private string _Sube;

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Sube
        {
            get { return _Sube; }
            set { _Sube = value; }
        }

        private string _Kasa;

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Kasa
        {
            get { return _Kasa; }
            set { _Kasa = value; }
        }

        private string _CariKod;

        [SugarColumn(Length = 50, IsNullable = true)]
        public string CariKod
        {
            get { return _CariKod; }
            set { _CariKod = value; }
        }

        private string _CariAdi;

        [SugarColumn(Length = 255, IsNullable = true)]
        public string CariAdi
        {
            get { return _CariAdi; }
            set { _CariAdi = value; }
        }

        private decimal _Giren;

        /// <summary>
        /// Decimal(18,5) allows 18 digits with 5 after the point, so at most 13 before it, e.g.
        /// 1234567890123.12345. Not nullable, so an unset amount is 0.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Giren
        {
            get { return _Giren; }
            set { _Giren = value; }
        }

        /// <summary>
        /// Same precision as Giren; the outgoing amount has its own column rather than a sign on
        /// Giren.
        /// </summary>
        private decimal _Cikan;

        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Cikan
        {
            get { return _Cikan; }
            set { _Cikan = value; }
        }

        private string _FaturaNumarasi;

        [SugarColumn(Length = 20, IsNullable = true)]
        public string FaturaNumarasi
        {
            get { return _FaturaNumarasi; }
            set { _FaturaNumarasi = value; }
        }

        private string _Aciklama;

        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }

        private string _IslemTuru;

        [SugarColumn(Length = 20, IsNullable = true)]
        public string IslemTuru
        {
            get { return _IslemTuru; }
            set { _IslemTuru = value; }
        }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string DovizBirim
        {
            get { return _DovizBirim; }
            set { _DovizBirim = value; }
        }

        /// <summary>
        /// Same 18,5 precision as the amounts; defaults to 1 from the field initializer.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal DovizKur
        {
            get { return _DovizKur; }
            set { _DovizKur = value; }
        }

        /// <summary>
        /// Unlike the other text columns it has no IsNullable, so the column is created not
        /// nullable and a row needs a value here.
        /// </summary>
        [SugarColumn(Length = 25)]
        public string BelgeTuru
        {
            get { return _BelgeTuru; }
            set { _BelgeTuru = value; }
        }
        private string _BelgeTuru;

        [SugarColumn(Length = 50, IsNullable = true)]
        public string YemekKartAdi
        {
            get { return _YemekKartAdi; }
            set { _YemekKartAdi = value; }
        }
        private string _YemekKartAdi;

        /// <summary>
        /// IsIgnore keeps this out of the table and out of inserts, updates and selects, so it only
        /// holds what code sets in memory and is empty again after a reload.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal _Bakiye
        {
            get { return __Bakiye; }
            set { __Bakiye = value; }
        }
        private decimal __Bakiye;
    }

}
