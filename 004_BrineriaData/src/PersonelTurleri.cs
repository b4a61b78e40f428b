/*
 * Defines a fixed set of personnel entry types as name and code pairs held in static readonly
 * fields. A list gathers them by reflection and GetByAd searches it. Static initializers run in
 * textual order, so the list has to stay declared after the six fields, or it would collect nulls.
 */
namespace Brineria.Data
{
    /// <summary>
    /// Personel Turleri Sabit Degerleri.
    /// </summary>
    public static class PersonelTurleri
    {
        // Sabit Değerler
        public static readonly PersonelTuruInfo HAKEDIS = new()
        {
            Ad = "Hakedis",
            Kodu = "Hak"
        };

        public static readonly PersonelTuruInfo AVANS = new()
        {
            Ad = "Avans",
            Kodu = "Avns"
        };

        public static readonly PersonelTuruInfo MESAI = new()
        {
            Ad = "Mesai",
            Kodu = "Mesai"
        };

        public static readonly PersonelTuruInfo TAHAKKUK = new()
        {
            Ad = "Tahakkuk",
            Kodu = "Thk"
        };

        /// <summary>
        /// The display name differs from the field name, so GetByAd("Ceza") finds nothing, and this
        /// entry is only found with "Maas Donus".
        /// </summary>
        public static readonly PersonelTuruInfo CEZA = new()
        {
            Ad = "Maas Donus",
            Kodu = "Donus"
        };

        public static readonly PersonelTuruInfo DIGER = new()
        {
            Ad = "Diger",
            Kodu = "Other",
        };


        // Tüm sabit tipleri bir listede sakla
        public static readonly List<PersonelTuruInfo> TumPersonelTurleri =
            typeof(PersonelTurleri)
                .GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)
                .Where(f => f.FieldType == typeof(PersonelTuruInfo))
                .Select(f => (PersonelTuruInfo)f.GetValue(null)!)
                .ToList();

        // İsim ile arama methodu
        public static PersonelTuruInfo? GetByAd(string ad)
        {
            // The comparison is exact and case-sensitive. It returns null when no name matches,
            // and returns the first entry if two share a name.
            return TumPersonelTurleri.FirstOrDefault(t => t.Ad == ad);
        }
    }

    public class PersonelTuruInfo
    {
        /// <summary>
        /// Both values are required at creation and init-only afterwards, so no entry can be
        /// changed once it is built.
        /// </summary>
        public required string Ad { get; init; }
        public required string Kodu { get; init; }
    }
}
