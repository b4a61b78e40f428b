using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// An account movement: Borc and Alacak of one document or payment line, by date and time.
    /// </summary>
    [SugarIndex("idx_carihar_cariid", nameof(CariID), OrderByType.Asc)]
    [SugarIndex("idx_carihar_belgeid", nameof(BelgeID), OrderByType.Asc)]
    public class CariHareketler : BaseModel, IBaseModel
    {
        public int FirmaID { get; set; }
        public int SubeID { get; set; }
        public int KullaniciID { get; set; }
        public int CariID { get; set; }
        public int BelgeID { get; set; }
        public int HareketID { get; set; }
        public DateTime Tarih { get; set; }

        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string FaturaNumarasi { get; set; }

        [SugarColumn(Length = 25, IsNullable = true)]
        public string BelgeTuru { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string IslemTuru { get; set; }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Borc { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Alacak { get; set; }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string DovizBirimi { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5, IsNullable = true)]
        public decimal DovizKuru { get; set; } = 1m;

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Sube { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Kasa { get; set; }
    }
}
