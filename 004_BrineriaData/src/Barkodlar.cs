using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// A barcode of a stock card and the unit it sells in.
    /// </summary>
    [SugarIndex("idx_barkod_barkod", nameof(Barkod), OrderByType.Asc)]
    [SugarIndex("idx_barkod_stokid", nameof(StokID), OrderByType.Asc)]
    public class Barkodlar : BaseModel, IBaseModel
    {
        public int StokID { get; set; }

        [SugarColumn(Length = 50, IsNullable = true)]
        public string Barkod { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Birim { get; set; }
    }

    /// <summary>
    /// A bank of a firm; POS terminals and bank movements point at it.
    /// </summary>
    public class BankaTanimlari : BaseModel, IBaseModel
    {
        [SugarColumn(Length = 55, IsNullable = true)]
        public string BankaAdi { get; set; }

        [SugarColumn(Length = 55, IsNullable = true)]
        public string SubeAdi { get; set; }

        public int FirmaID { get; set; }
    }

    /// <summary>
    /// A unit of measure with its UN/ECE code for e-documents.
    /// </summary>
    public class BirimTanimlari : BaseModel, IBaseModel
    {
        [SugarColumn(Length = 20, IsNullable = true)]
        public string BirimAdi { get; set; }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string UBL { get; set; }
    }

    /// <summary>
    /// A user's saved layout of one form's grid.
    /// </summary>
    public class GridGorunumler : BaseModel, IBaseModel
    {
        public int KullaniciID { get; set; }

        [SugarColumn(Length = 100, IsNullable = true)]
        public string FormAdi { get; set; }

        // The layout XML of a grid runs past the 4000 characters a string column gets by default.
        [SugarColumn(Length = 10485760, IsNullable = true)]
        public string Gorunum { get; set; }
    }
}
