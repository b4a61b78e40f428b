using Brineria.OkcWrapper.InposM530;
using Inpos_Model;
using Xunit;
using static Kayit;

/// <summary>
/// The Inpos M530 jobs as 008 calls them, against the InposExt helper stand-in that 006 starts from
/// InposExt\ beside the tests; each reads back the receipt the helper wrote to InposExt\Fisler.
/// </summary>
public class InposTestleri
{
    private static readonly string Fisler = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InposExt", "Fisler");

    private static InposSATISTAHSILAT Okc() => new("AV0000001", "127.0.0.1", 4444);

    /// <summary>
    /// Two lines as 008 fills them, 32.50 in all.
    /// </summary>
    private static List<UrunDto> Urunler(string ad) => new()
    {
        new UrunDto { Aciklama = ad, DepartmanNo = 1, Fiyat = 12.5, Miktar = 2, Birim = "ADET" },
        new UrunDto { Aciklama = ad + "-2", DepartmanNo = 2, Fiyat = 5, Miktar = 1.5, Birim = "KİLOGRAM" }
    };

    private static OdemeDto Nakit(decimal tutar) => new() { OdemeTipi = (int)inpOdemeTip.Nakit, GerceklesenOdemeTipi = (int)inpOdemeTip.Nakit, Tutar = tutar };
    private static OdemeDto Kart(decimal tutar) => new() { OdemeTipi = (int)inpOdemeTip.KrediKarti, Tutar = tutar, Taksit = 3 };

    [Fact]
    public async Task SatisYap_kart_ve_nakitle_odenen_fisi_kapatir()
    {
        var ad = Yeni();
        var sonuc = await Okc().SatisYap(Urunler(ad), new() { Kart(20), Nakit(15) }, 32.5, "F-1");

        Assert.True(sonuc.Durum);
        var fis = Son(Fisler)[0];
        Assert.Equal("Fis", (string)fis["Tur"]);
        Assert.Equal(new[] { ad, ad + "-2" }, Adlar(fis));
        Assert.Equal("KG", (string)fis["Fis"]["Items"][1]["Unit"]);
        Assert.Equal(2, (int)fis["Fis"]["Items"][1]["Department"]);
        Assert.Equal(32.5m, (decimal)fis["Fis"]["Total"]);
        Assert.Equal(new[] { "0:20:3", "1:15:0" }, fis["Fis"]["Payments"].Select(p => $"{p["Type"]}:{(decimal)p["Amount"]:0.##}:{p["Installments"]}"));
    }

    [Fact]
    public async Task Iki_kasada_satis_kendi_kasasinin_sicil_noyla_kesilir()
    {
        var birinci = Okc();
        _ = new InposSATISTAHSILAT("AV0000002", "127.0.0.1", 4444);

        Assert.True((await birinci.SatisYap(Urunler(Yeni()), new() { Nakit(32.5m) })).Durum);
        Assert.Equal("AV0000001", (string)Son(Fisler)[0]["CihazSicilNo"]);
    }

    [Fact]
    public async Task SatisYap_eksik_odenen_fis_kapanmadigi_icin_basarisiz_doner()
    {
        var okc = Okc();
        var ad = Yeni();
        var sonuc = await okc.SatisYap(Urunler(ad), new() { Nakit(10) }, 32.5);

        Assert.False(sonuc.Durum);
        okc.HataFisSonlandir();
        var fis = Son(Fisler)[0];
        Assert.Equal(("Iptal", ad), ((string)fis["Tur"], Adlar(fis)[0]));
    }

    [Fact]
    public async Task FaturaKes_faturayi_tip_vkn_ve_belge_noyla_kapatir()
    {
        var belge = Yeni();
        var sonuc = await Okc().FaturaKes(Urunler(belge), inpFaturaTip.KurumsalSatis, "1234567890", belge, DateTime.Today, new() { Nakit(32.5m) });

        Assert.True(sonuc.Durum);
        var fis = Son(Fisler)[0];
        Assert.Equal("Fatura", (string)fis["Tur"]);
        Assert.Equal((int)inpFaturaTip.KurumsalSatis, (int)fis["Fis"]["InvoiceType"]);
        Assert.Equal(("1234567890", belge), ((string)fis["Fis"]["TcVknNo"], (string)fis["Fis"]["BelgeNo"]));
    }

    [Fact]
    public async Task FaturaKes_eksik_odenen_faturanin_kapanisi_reddedilir()
    {
        var okc = Okc();
        var belge = Yeni();
        var sonuc = await okc.FaturaKes(Urunler(belge), inpFaturaTip.EFATURA, "1234567890", belge, DateTime.Today, new() { Nakit(10) });

        Assert.False(sonuc.Durum);
        okc.HataFisSonlandir();
        var fis = Son(Fisler)[0];
        Assert.Equal(("Iptal", belge), ((string)fis["Tur"], Adlar(fis)[0]));
        Assert.Null((string)fis["Fis"]["BelgeNo"]);
    }

    [Fact]
    public void TahsilatYap_urunsuz_e_faturayi_odemeleriyle_kapatir()
    {
        var belge = Yeni();

        Assert.True(Okc().TahsilatYap("1234567890", "Deneme Ltd.", belge, 100, 50, DateTime.Now));
        var fis = Son(Fisler)[0];
        Assert.Equal(("Tahsilat", belge, (int)inpFaturaTip.EFATURA), ((string)fis["Tur"], (string)fis["Fis"]["BelgeNo"], (int)fis["Fis"]["InvoiceType"]));
        Assert.Equal(new[] { "1:100", "0:50" }, fis["Fis"]["Payments"].Select(p => $"{p["Type"]}:{(decimal)p["Amount"]:0.##}"));
    }

    [Fact]
    public async Task TahsilatYap_baslatilamayinca_odemeyi_acik_faturaya_eklemez()
    {
        var okc = Okc();
        var belge = Yeni();
        Assert.False((await okc.FaturaKes(Urunler(belge), inpFaturaTip.EFATURA, "1234567890", belge, DateTime.Today, new() { Nakit(10) })).Durum);

        Assert.False(okc.TahsilatYap("1234567890", "Deneme Ltd.", Yeni(), 50, 0, DateTime.Now));
        okc.HataFisSonlandir();
        var fis = Son(Fisler)[0];
        Assert.Equal(("Iptal", belge), ((string)fis["Tur"], Adlar(fis)[0]));
        Assert.Equal("1:10", fis["Fis"]["Payments"].Select(p => $"{p["Type"]}:{(decimal)p["Amount"]:0.##}").Single());
    }

    [Fact]
    public async Task Kart_reddinde_tekrar_denenir_sonra_nakit_alinir()
    {
        var ad = Yeni();
        Cevapla("Tekrar Dene", "Farkli Odeme Turu Kullan.");
        // A card may not pay more than the 32.50 due; cash may.
        var sonuc = await Okc().SatisYap(Urunler(ad), new() { Kart(40) }, 32.5);

        Assert.True(sonuc.Durum);
        Assert.Equal((int)inpOdemeTip.Nakit, sonuc.OdemeList[0].GerceklesenOdemeTipi);
        var fis = Son(Fisler)[0];
        Assert.Equal(("Fis", ad), ((string)fis["Tur"], Adlar(fis)[0]));
        Assert.Equal("1:40", fis["Fis"]["Payments"].Select(p => $"{p["Type"]}:{(decimal)p["Amount"]:0.##}").Single());
    }

    [Fact]
    public async Task Kart_reddinde_Degistir_satisi_bitirir_HataFisSonlandir_fisi_iptal_eder()
    {
        var okc = Okc();
        var ad = Yeni();
        Cevapla("Degistir.");
        var sonuc = await okc.SatisYap(Urunler(ad), new() { Kart(40) }, 32.5);

        Assert.False(sonuc.Durum);
        okc.HataFisSonlandir();
        var fis = Son(Fisler)[0];
        Assert.Equal(("Iptal", ad), ((string)fis["Tur"], Adlar(fis)[0]));
    }

    [Fact]
    public async Task Z_raporu_gunun_fislerini_toplar_ve_gunu_kapatir_X_raporu_yeni_gunu_gosterir()
    {
        var okc = Okc();
        Assert.True((await okc.SatisYap(Urunler(Yeni()), new() { Nakit(32.5m) })).Durum);
        OKCHelperManager.Client.BaglantiKapat(); // as on a fresh helper: the reports connect first
        okc.ZRaporuBaslat();
        okc.XRaporuBaslat();

        var (z, x) = (Son(Fisler, 2)[0], Son(Fisler, 2)[1]);
        Assert.Equal(("ZRapor", "XRapor"), ((string)z["Tur"], (string)x["Tur"]));
        Assert.True((int)z["FisSayisi"] >= 1 && (decimal)z["Toplam"] >= 32.5m);
        Assert.Equal(0, (int)x["FisSayisi"]);
    }
}
