using System.Configuration;

namespace Brineria.EDonusum.Servisler;

/// <summary>
/// Servis adresleri programın .config dosyasındaki appSettings ayarlarıdır; ayar yoksa bu makineyi
/// (127.0.0.1) gösterirler.
/// </summary>
public static class Url
{
    public static string Ana { get; set; } = ConfigurationManager.AppSettings["EDonusum.Url.Ana"] ?? "http://127.0.0.1:5791/";
}

public static class HttpBasliklari
{
    public const string Yetkilendirme = "Authorization";
}

/// <summary>
/// Mükellef ve alias listelerinin zip adresleri (anahtarsız indirilir).
/// </summary>
public static class IstekUrlleri
{
    public static string MukellefListesi { get; set; } = ConfigurationManager.AppSettings["EDonusum.IstekUrlleri.MukellefListesi"] ?? $"http://127.0.0.1:5790/{DosyaAdlari.MukellefList}.zip";
    public static string AliasListesi { get; set; } = ConfigurationManager.AppSettings["EDonusum.IstekUrlleri.AliasListesi"] ?? $"http://127.0.0.1:5790/{DosyaAdlari.AliasList}.zip";
}

/// <summary>
/// Listelerin zip, XML dosyası ve XML öğe adı; 004'teki EDonusumMukellefler / EDonusumAlias
/// XmlRoot adlarıyla aynı olmalıdır.
/// </summary>
public static class DosyaAdlari
{
    public const string MukellefList = "GibAccount";
    public const string AliasList = "GibAccountAlias";
}
