/*
 * Defines a fixed catalogue of transaction types as static IslemTurleriInfo instances, each
 * pairing a name (Ad) with a code (Kodu). TumIslemTurleri gathers every such field by reflection
 * into one list, and GetByAd searches that list. A new type therefore only needs a new public
 * static field of type IslemTurleriInfo to show up in both.
 */
namespace Brineria.Data
{
    public static class IslemTurleri
    {
        public static readonly IslemTurleriInfo POSTAHSILAT = new()
        {
            Ad = o.dw(-994012199),
            Kodu = o.dw(-994003263)
        };

        public static readonly IslemTurleriInfo TAHSILAT = new()
        {
            Ad = o.dw(-994012218),
            Kodu = o.dw(-994003652)
        };

        public static readonly IslemTurleriInfo ODEME = new()
        {
            Ad = o.dw(-994012169),
            Kodu = o.dw(-994006317)
        };

        public static readonly IslemTurleriInfo VIRMAN = new()
        {
            Ad = o.dw(-994012181),
            Kodu = o.dw(-994006276)
        };

        public static readonly IslemTurleriInfo POSODEME = new()
        {
            Ad = o.dw(-994012258),
            Kodu = o.dw(-994006294)
        };

        public static readonly IslemTurleriInfo PER_AVANS = new()
        {
            Ad = o.dw(-994012274),
            Kodu = o.dw(-994006349)
        };

        public static readonly IslemTurleriInfo PER_MAAS = new()
        {
            Ad = o.dw(-994012231),
            Kodu = o.dw(-994006458)
        };

        public static readonly IslemTurleriInfo BANKA_NAKIT_GIRIS = new()
        {
            Ad = o.dw(-994012328),
            Kodu = o.dw(-994006415)
        };

        public static readonly IslemTurleriInfo BANKA_NAKIT_CIKIS = new()
        {
            Ad = o.dw(-994012293),
            Kodu = o.dw(-994006415)
        };

        public static readonly IslemTurleriInfo BANKA_GELEN_HAVALE = new()
        {
            Ad = o.dw(-994012386),
            Kodu = o.dw(-994006523)
        };

        public static readonly IslemTurleriInfo BANKA_GIDEN_HAVALE = new()
        {
            Ad = o.dw(-994012405),
            Kodu = o.dw(-994003207)
        };

        public static readonly IslemTurleriInfo BANKA_CEK_GIRIS = new()
        {
            Ad = o.dw(-994012360),
            Kodu = o.dw(-994006040)
        };

        public static readonly IslemTurleriInfo BANKA_CEK_TAKAS = new()
        {
            Ad = o.dw(-994012965),
            Kodu = o.dw(-994006092)
        };

        public static readonly IslemTurleriInfo BANKA_POS_TAHSILAT = new()
        {
            Ad = o.dw(-994012981),
            Kodu = o.dw(-994006146)
        };

        public static readonly IslemTurleriInfo BANKA_KART_ODEME = new()
        {
            Ad = o.dw(-994012936),
            Kodu = o.dw(-994006172)
        };

        /// <summary>
        /// Reflection picks up every public static field whose declared type is exactly
        /// IslemTurleriInfo, so this List field itself is skipped. Static initializers run in
        /// textual order, so this field must stay below all entries; if it were moved above them,
        /// GetValue would read fields not yet assigned and the list would hold nulls.
        /// </summary>
        public static readonly List<IslemTurleriInfo> TumIslemTurleri = typeof(IslemTurleri)
            .GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
            .Where(f => f.FieldType == typeof(IslemTurleriInfo))
            .Select(f => f.GetValue(null) as IslemTurleriInfo)
            .ToList();

        /// <summary>
        /// Linear search using case-sensitive ordinal equality on Ad. If two entries share a name
        /// it returns the first one, and it returns null when nothing matches, despite the
        /// non-nullable return type.
        /// </summary>
        public static IslemTurleriInfo GetByAd(string ad)
        {
            return TumIslemTurleri.FirstOrDefault(it => it.Ad == ad);
        }
    }
    
    /// <summary>
    /// Immutable name and code pair: the required init properties force both to be set in the
    /// object initializer and forbid changes afterwards.
    /// </summary>
    public class IslemTurleriInfo
    {
        public required string Ad { get; init; }
        public required string Kodu { get; init; }
    }
}
