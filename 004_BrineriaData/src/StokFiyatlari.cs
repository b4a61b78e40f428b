/*
 * Maps one price row per stock, firm and price definition for SqlSugar. FiyatTanim and Birim are
 * nullable text of up to 20 and 10 characters, and both prices are decimal(18,5), so 13 digits
 * before the point, with SatisFiyati starting at zero.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class StokFiyatlari : BaseModel, IBaseModel
    {
        public int StokID { get; set; }
        public int FirmaID { get; set; }
        public int FiyatTanimID { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string FiyatTanim { get; set; } = null;
        [SugarColumn(Length = 10, IsNullable = true)]
        public string Birim { get; set; } = null;
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal SatisFiyati { get; set; } = 0.0m;
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal EskiSatisFiyati { get; set; }
        public DateTime DegistirmeTarihi { get; set; }
    }
}
