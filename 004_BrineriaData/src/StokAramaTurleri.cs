/*
 * Defines the stock search choices, each pairing a display name Ad with an Alan naming one field
 * or several joined by "+"; Tumu and Hepsi carry the same Alan. TumStokAramalari gathers every
 * public static AramaTuruInfo field by reflection, so a new choice added here joins it without
 * further code.
 */
using System.Reflection;

namespace Brineria.Data
{
    public static class StokAramaTurleri
    {
        public static readonly AramaTuruInfo StokKodu = new AramaTuruInfo { Ad = "Stok Kodu", Alan = "StokKodu" };
        public static readonly AramaTuruInfo StokAdi = new AramaTuruInfo { Ad = "Stok Adı", Alan = "StokAdi" };
        public static readonly AramaTuruInfo Barkod = new AramaTuruInfo { Ad = "Barkod", Alan = "Barkod" };
        public static readonly AramaTuruInfo KodBarkod = new AramaTuruInfo { Ad = "Kod+Barkod", Alan = "StokKodu+Barkod" };
        public static readonly AramaTuruInfo Tumu = new AramaTuruInfo { Ad = "Tümü", Alan = "StokKodu+StokAdi+Barkod" };
        public static readonly AramaTuruInfo Hepsi = new AramaTuruInfo { Ad = "Hepsi", Alan = "StokKodu+StokAdi+Barkod" };
        /// <summary>
        /// Static initializers run in text order, so this field must stay last; moved above the
        /// others, it would read them while they are still null.
        /// </summary>
        public static readonly List<AramaTuruInfo> TumStokAramalari = typeof(StokAramaTurleri)
            .GetFields(BindingFlags.Static | BindingFlags.Public)
            .Where(f => f.FieldType == typeof(AramaTuruInfo))
            .Select(f => (AramaTuruInfo)f.GetValue(null))
            .ToList();
    }
}
