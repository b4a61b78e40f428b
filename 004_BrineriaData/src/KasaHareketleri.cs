/*
 * Maps one movement record to a table through SqlSugar attributes. Each record holds a date and
 * time text, account, branch and register keys, and incoming and outgoing amounts. It also holds
 * currency details, document and user IDs, and Bakiye_, which exists only in memory. Amounts are
 * kept in separate Giren and Cikan columns rather than as one signed value.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// Two separate single-column ascending indexes rather than one composite index, serving
    /// filters on Kasa or on Sube alone.
    /// </summary>
    [SugarIndex("idx_kasahar_kasa", nameof(Kasa), OrderByType.Asc)]
    [SugarIndex("idx_kasahar_sube", nameof(Sube), OrderByType.Asc)]
    public class KasaHareketleri:BaseModel, IBaseModel
    {
        private DateTime tarih;
        public DateTime Tarih { get => tarih; set => tarih = value; }
        private string? saat;
        [SugarColumn(Length = 10, IsNullable = true)]
        public string? Saat { get => saat; set => saat = value; }
        private string? kod;
        [SugarColumn(Length = 50, IsNullable = true)]
        public string? CariKod { get => kod; set => kod = value; }
        private string? sube;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Sube { get => sube; set => sube = value; }
        private string? kasa;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string? Kasa { get => kasa; set => kasa = value; }
        private decimal cikan;
        /// <summary>
        /// Precision 18 with 5 decimal places leaves 13 integer digits, so for example
        /// 1234567890123.12345 fits but a 14-digit whole part does not.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Cikan { get => cikan; set => cikan = value; }
        private decimal giren;
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Giren { get => giren; set => giren = value; }
        private string? faturano;
        /// <summary>
        /// OldColumnName lets SqlSugar code-first sync rename an existing FaturaNo column to
        /// FaturaNumarasi instead of adding a new column. Without IsNullable the column is created
        /// NOT NULL, as BelgeTuru's is.
        /// </summary>
        [SugarColumn(Length = 20, OldColumnName = "FaturaNo")]
        public string? FaturaNumarasi { get => faturano; set => faturano = value; }
        private string? aciklama;
        [SugarColumn(Length = 100, IsNullable = true)]
        public string? Aciklama { get => aciklama; set => aciklama = value; }
        private string? islemturu;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string? IslemTuru { get => islemturu; set => islemturu = value; }
        private string? belgeturu;
        [SugarColumn(Length = 25)]
        public string? BelgeTuru { get => belgeturu; set => belgeturu = value; }
        /// <summary>
        /// New instances start with a default currency value and an exchange rate of 1, so rows
        /// saved without setting these fields carry those defaults rather than null and 0.
        /// </summary>
        private string? dovizbirimi = o.dw(-994003551);
        [SugarColumn(Length = 5, IsNullable = true)]
        public string? DovizBirimi { get => dovizbirimi; set => dovizbirimi = value; }
        private decimal dovizkuru = 1m;
        [SugarColumn(DecimalDigits = 5, Length = 18, IsNullable = true)]
        public decimal DovizKuru { get => dovizkuru; set => dovizkuru = value; }
        private string? cariadi;
        [SugarColumn(Length = 255, IsNullable = true)]
        public string? CariAdi { get => cariadi; set => cariadi = value; }
        private int firmaid;
        public int FirmaID { get => firmaid; set => firmaid = value; }
        private int cariid;
        public int CariID { get => cariid; set => cariid = value; }
        private int belgeid;
        public int BelgeID { get => belgeid; set => belgeid = value; }
        private int hareketid;
        public int HareketID { get => hareketid; set => hareketid = value; }
        private int kullaniciid;
        public int KullaniciID { get => kullaniciid; set => kullaniciid = value; }
        private decimal bakiye;
        /// <summary>
        /// IsIgnore keeps Bakiye_ out of the table: it is never loaded or saved and holds whatever
        /// the caller assigns, 0 by default.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Bakiye_ { get => bakiye; set => bakiye = value; }
    }
}
