/*
 * Maps one stock movement line for SqlSugar, tying a document, firm and stock to several other IDs
 * along with quantities, prices, tax and currency. Most text columns are nullable, and the three
 * IsIgnore properties live only in memory.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// The composite index orders by FirmaID, then StokID, so it covers filters on FirmaID alone as
    /// well as on both.
    /// </summary>
    [SugarIndex("idx_stokhar_stokid", nameof(StokID), OrderByType.Asc)]
    [SugarIndex("idx_stokhar_cariid", nameof(CariID), OrderByType.Asc)]
    [SugarIndex("idx_stokhar_tarih", nameof(Tarih), OrderByType.Asc)]
    [SugarIndex("idx_stokhar_firmaid", nameof(FirmaID), OrderByType.Asc, nameof(StokID), OrderByType.Asc)]
    public class StokHareketleri : BaseModel, IBaseModel
    {
        public int BelgeID { get; set; }
        public int FirmaID { get; set; }
        public int SubeID { get; set; }
        public int DepoID { get; set; }
        public int KullaniciID { get; set; }
        public int CariID { get; set; }
        public int HareketID { get; set; }
        /// <summary>
        /// BelgeTuru and FaturaNumarasi are the only text columns without IsNullable, so they are
        /// created NOT NULL.
        /// </summary>
        [SugarColumn(Length = 25)]
        public string BelgeTuru { get; set; }
        [SugarColumn(Length = 20)]
        public string FaturaNumarasi { get; set; }
        public DateTime Tarih { get; set; }
        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat { get; set; }
        public int StokID { get; set; }
        [SugarColumn(Length = 255, IsNullable = true)]
        public string CariAdi { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string StokKodu { get; set; }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string StokAdi { get; set; }
        [SugarColumn(Length = 15, IsNullable = true)]
        public string Birim { get; set; }
        /// <summary>
        /// BirimAdet starts at 1, while the other numeric fields start at 0.
        /// </summary>
        public int BirimAdet { get; set; } = 1;
        public decimal EvrakMiktar { get; set; }
        public decimal Miktar { get; set; }
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Barkod { get; set; }
        /// <summary>
        /// Money fields are decimal(18,5): up to 13 digits before the point and 5 after, for
        /// example 1234567890123.12345.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Fiyat { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal FiyatDahil { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Cikan { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Giren { get; set; }
        /// <summary>
        /// KDV is decimal(5,2), so its largest value is 999.99.
        /// </summary>
        [SugarColumn(Length = 5, DecimalDigits = 2)]
        public decimal KDV { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal KDVTutari { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal ToplamHaric { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal ToplamDahil { get; set; }
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal NetFiyat { get; set; }
        /// <summary>
        /// ParaBirimi defaults to "TRY" with DovizKuru at 1, and decimal(10,5) caps DovizKuru at
        /// 99999.99999.
        /// </summary>
        [SugarColumn(Length = 3, IsNullable = true)]
        public string ParaBirimi { get; set; } = "TRY";
        [SugarColumn(Length = 10, DecimalDigits = 5)]
        public decimal DovizKuru { get; set; } = 1;
        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }
        /// <summary>
        /// IsIgnore keeps these values out of every insert, update and table schema.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Envanter_ { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal HesaplananMaliyet { get; set; }
        [SugarColumn(IsIgnore = true)]
        public decimal ToplamMaliyet { get; set; }
    }
}
