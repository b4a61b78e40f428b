namespace Brineria.Data.Araclar;

public static class VersionOlustur
{
    public static int VersiyonuSayiyaCevir(string version)
    {
        var parcalar = version.Split('.');
        var ana = int.Parse(parcalar[0]);
        var alt = parcalar.Length > 1 ? int.Parse(parcalar[1]) : 0;
        var yama = parcalar.Length > 2 ? int.Parse(parcalar[2]) : 0;
        var derleme = parcalar.Length > 3 ? int.Parse(parcalar[3]) : 0;

        // Two decimal places for each part after the first, so parts up to 99 keep their order.
        return ana * 1000000 + alt * 10000 + yama * 100 + derleme;
    }
}
