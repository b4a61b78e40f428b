using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Brineria.OkcWrapper.HuginT300;
using Xunit;
using static Kayit;

/// <summary>
/// Starts the Hugin T300 stand-in beside the tests on a free port of 127.0.0.1 and stops it afterwards.
/// </summary>
public sealed class HuginCihazi : IDisposable
{
    public readonly int Port;
    private readonly Process cihaz;

    public HuginCihazi()
    {
        var bos = new TcpListener(IPAddress.Loopback, 0);
        bos.Start();
        Port = ((IPEndPoint)bos.LocalEndpoint).Port;
        bos.Stop();
        cihaz = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HuginT300.exe"), Port.ToString()) { UseShellExecute = false });
        for (var i = 0; i < 50; i++)
        {
            try { using (new TcpClient("127.0.0.1", Port)) return; }
            catch (SocketException) { Thread.Sleep(200); }
        }
    }

    public void Dispose() => cihaz.Kill();
}

/// <summary>
/// The Hugin T300 jobs as 008 calls them; each reads back the receipt the stand-in wrote to Fisler\.
/// </summary>
public class HuginTestleri : IClassFixture<HuginCihazi>
{
    private static readonly string Fisler = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fisler");
    private readonly int port;

    public HuginTestleri(HuginCihazi cihaz) => port = cihaz.Port;

    private HuginSATISTAHSILAT Okc() => new("FT30000001", "127.0.0.1", port);

    /// <summary>
    /// Two lines as 008 fills them (the second weighed), 32.50 in all.
    /// </summary>
    private static List<hugUrunler> Urunler(string ad) => new()
    {
        new hugUrunler { Aciklama = ad, DepartmanNo = 1, Fiyat = 12.5, Miktar = 2 },
        new hugUrunler { Aciklama = ad + "-2", AgirlikMi = true, DepartmanNo = 2, Fiyat = 5, Miktar = 1.5 }
    };

    private static hugOdemeler Odeme(hugWrapper.hugOdemeTip tip, decimal tutar) => new() { OdemeTipi = tip, Tutar = tutar };

    [Fact]
    public void SatisYap_kart_ve_nakitle_odenen_fisi_kapatir()
    {
        var ad = Yeni();
        var sonuc = Okc().SatisYap(Urunler(ad), new() { Odeme(hugWrapper.hugOdemeTip.KrediKarti, 20), Odeme(hugWrapper.hugOdemeTip.Nakit, 15) }, 32.5, "F-1");

        Assert.True(sonuc.Durum);
        var fis = Son(Fisler)[0];
        Assert.Equal(("Fis", "FT30000001"), ((string)fis["Tur"], (string)fis["CihazSicilNo"]));
        Assert.Equal(new[] { ad, ad + "-2" }, Adlar(fis));
        Assert.Equal("KG", (string)fis["Fis"]["Items"][1]["Unit"]);
        Assert.Equal(32.5m, (decimal)fis["Fis"]["Total"]);
        Assert.Equal(new[] { "1:20", "0:15" }, fis["Fis"]["Payments"].Select(p => $"{p["Type"]}:{(decimal)p["Amount"]:0.##}"));
    }

    [Fact]
    public void FaturaKes_faturayi_vkn_ve_belge_noyla_kapatir()
    {
        var belge = Yeni();
        var sonuc = Okc().FaturaKes(Urunler(belge), hugWrapper.hugFaturaTip.Inputlu_Kapanis, "11111111111", belge, DateTime.Today, new() { Odeme(hugWrapper.hugOdemeTip.Nakit, 32.5m) });

        Assert.True(sonuc.Durum);
        var fis = Son(Fisler)[0];
        Assert.Equal(("Fatura", "11111111111", belge), ((string)fis["Tur"], (string)fis["Fis"]["TcVknNo"], (string)fis["Fis"]["BelgeNo"]));
    }

    [Fact]
    public void Kart_reddinde_HataFisSonlandir_fisi_iptal_eder()
    {
        var okc = Okc();
        var ad = Yeni();
        Assert.False(okc.SatisYap(Urunler(ad), new() { Odeme(hugWrapper.hugOdemeTip.KrediKarti, 40) }).Durum);

        okc.HataFisSonlandir();
        var fis = Son(Fisler)[0];
        Assert.Equal(("Iptal", ad), ((string)fis["Tur"], Adlar(fis)[0]));
    }

    [Fact]
    public void TahsilatYap_urunsuz_faturayi_odemeleriyle_kapatir()
    {
        var belge = Yeni();

        Assert.True(Okc().TahsilatYap("1234567890", "Deneme Ltd.", belge, 100, 50, DateTime.Now));
        var fis = Son(Fisler)[0];
        Assert.Equal(("Tahsilat", belge), ((string)fis["Tur"], (string)fis["Fis"]["BelgeNo"]));
        Assert.Equal(new[] { "0:100", "1:50" }, fis["Fis"]["Payments"].Select(p => $"{p["Type"]}:{(decimal)p["Amount"]:0.##}"));
    }

    [Fact]
    public void Z_raporu_gunun_fislerini_toplar_ve_gunu_kapatir_X_raporu_yeni_gunu_gosterir()
    {
        var okc = Okc();
        Assert.True(okc.SatisYap(Urunler(Yeni()), new() { Odeme(hugWrapper.hugOdemeTip.Nakit, 32.5m) }).Durum);
        okc.ZRaporuBaslat();
        okc.XRaporuBaslat();

        var kayitlar = Son(Fisler, 2);
        Assert.Equal(("ZRapor", "XRapor"), ((string)kayitlar[0]["Tur"], (string)kayitlar[1]["Tur"]));
        Assert.True((int)kayitlar[0]["FisSayisi"] >= 1 && (decimal)kayitlar[0]["Toplam"] >= 32.5m);
        Assert.Equal(0, (int)kayitlar[1]["FisSayisi"]);
    }
}
