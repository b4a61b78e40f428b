/*
 * Models a payment movement row and the catalogue of payment types it refers to. OdemeHareket maps
 * its stored columns through SqlSugar. Its underscore-prefixed IsIgnore members exist only in
 * memory, such as a derived total and a linked CekSenetHareketleri. OdemeTurleri exposes fixed
 * OdemeTurleriInfo entries, collects them by reflection into TumOdemeTurleri and looks one up by
 * display name.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// Four single-column ascending indexes. Each string must match a property name, otherwise the
    /// index points at no column.
    /// </summary>
    [SugarIndex("idx_odemehar_firmaid", "FirmaID", OrderByType.Asc)]
    [SugarIndex("idx_odemehar_odemeid", "OdemeID", OrderByType.Asc)]
    [SugarIndex("idx_odemehar_islem", "Islem", OrderByType.Asc)]
    [SugarIndex("idx_odemehar_odemetur", "OdemeTuru", OrderByType.Asc)]
    public class OdemeHareket : BaseModel, IBaseModel
    {
        [SugarColumn(Length = 20)] public string FaturaNumarasi { get; set; }
        public int FirmaID { get; set; }
        public int SubeID { get; set; }
        public int KullaniciID { get; set; }
        public int CariID { get; set; }
        public int OdemeID { get; set; }
        public int BankaID { get; set; }
        public int CiroCekSenetID { get; set; }

        [SugarColumn(Length = 55, IsNullable = true)]
        public string BankaAdi { get; set; }

        /// <summary>
        /// IsIgnore keeps this out of the table, so the Length has no effect and the value is never
        /// loaded from or written to the database.
        /// </summary>
        [SugarColumn(Length = 255, IsIgnore = true)]
        public string CariAdi { get; set; }

        public DateTime Tarih { get; set; }

        public DateTime Vade { get; set; }

        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Cikan { get; set; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Giren { get; set; }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get; set; }

        [SugarColumn(Length = 25)] public string BelgeTuru { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Islem { get; set; }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string IslemDetay { get; set; }

        [SugarColumn(IsNullable = true)]
        public int IslemDetayID { get; set; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string OdemeTuru { get; set; }

        [SugarColumn(IsIgnore = true)] public string _CariAdi { get; set; }
        [SugarColumn(IsIgnore = true)] public decimal _IslemTutar { get; set; }

        /// <summary>
        /// Adds both sides rather than picking one. A row with Giren 100 and Cikan 0 gives 100, and
        /// a row with both set gives their sum.
        /// </summary>
        [SugarColumn(IsIgnore = true)] public decimal _Tutar => Giren + Cikan;
        [SugarColumn(IsIgnore = true)] public int _Taksit { get; set; }
        [SugarColumn(IsIgnore = true)] public Guid _EslesmeAlan { get; set; }
        [SugarColumn(IsIgnore = true)] public virtual CekSenetHareketleri _CekSenet { get; set; }
    }

    public static class OdemeTurleri
    {
        public static readonly OdemeTurleriInfo NAKIT = new OdemeTurleriInfo { Ad = "Nakit", Kodu = "01" };
        public static readonly OdemeTurleriInfo VISA = new OdemeTurleriInfo { Ad = "Kredi Kartı", Kodu = "02" };
        public static readonly OdemeTurleriInfo CEK = new OdemeTurleriInfo { Ad = "Çek", Kodu = "03" };
        public static readonly OdemeTurleriInfo SENET = new OdemeTurleriInfo { Ad = "Senet", Kodu = "04" };
        public static readonly OdemeTurleriInfo HAVALE = new OdemeTurleriInfo { Ad = "EFT/Havale", Kodu = "05" };

        public static readonly OdemeTurleriInfo PUAN = new OdemeTurleriInfo { Ad = "Puan", Kodu = "06" };

        public static readonly OdemeTurleriInfo MAILORDER = new OdemeTurleriInfo { Ad = "Posta Siparişi", Kodu = "07" };

        public static readonly OdemeTurleriInfo YEMEKKART = new OdemeTurleriInfo
            { Ad = "Yemek Kartı", Kodu = "08" };

        public static readonly OdemeTurleriInfo ACIK = new OdemeTurleriInfo { Ad = "Açık Hesap", Kodu = "09" };

        public static readonly OdemeTurleriInfo KASAVIRMAN =
            new OdemeTurleriInfo { Ad = "Kasa Virmanı", Kodu = "50" };



        public static readonly OdemeTurleriInfo BANKAVIRMAN =
            new OdemeTurleriInfo { Ad = "Banka Virmanı", Kodu = "51" };

        /// <summary>
        /// Static fields initialise in textual order, so this must stay below every entry it reads;
        /// placed above them, GetValue would return nulls. The FieldType filter leaves this List
        /// field itself out. Reflection does not promise any field order, so code should not rely
        /// on the order of this list.
        /// </summary>
        public static readonly List<OdemeTurleriInfo> TumOdemeTurleri = typeof(OdemeTurleri)
            .GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
            .Where(f => f.FieldType == typeof(OdemeTurleriInfo))
            .Select(f => (OdemeTurleriInfo)f.GetValue(null))
            .ToList();

        /// <summary>
        /// Exact, case-sensitive match on Ad: "Nakit" returns NAKIT, while "nakit" or an unknown
        /// name returns null.
        /// </summary>
        public static OdemeTurleriInfo GetByAd(string ad)
        {
            return TumOdemeTurleri.FirstOrDefault(x => x.Ad == ad);
        }
    }

    /// <summary>
    /// Both members are required and init-only, so every instance gets Ad and Kodu at creation and
    /// cannot change them afterwards.
    /// </summary>
    public class OdemeTurleriInfo
    {
        public required string Ad { get; init; }
        public required string Kodu { get; init; }
    }
}
