namespace Brineria.Data.Araclar;

public static class VersionOlustur
{
    public static int VersiyonuSayiyaCevir(string version)
    {
        var parcalar = version.Split('.');
        var ana = int.Parse(parcalar[0]);
        var ana1 = parcalar.Length > 1 ? int.Parse(parcalar[1]) : 0;
        var ana2 = parcalar.Length > 2 ? int.Parse(parcalar[2]) : 0;
        var ana3 = parcalar.Length > 3 ? int.Parse(parcalar[3]) : 0;

        return ana * 1000 + ana1 * 100 + ana2 * 10 + ana3;
    }
}
