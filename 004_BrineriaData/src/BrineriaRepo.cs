/*
 * Keeps one lazily created SqlSugarClient for the whole process and exposes it through Context and
 * Db, one EntityFacade property per entity type, and thin pass-throughs to the client's queryable,
 * insertable, updateable and ADO APIs. The client is built on the first read of Context with
 * SqlBaglantilari().Varsayilan(null) and cached in _db until ResetConnection or Dispose disposes
 * and clears it. The next read then builds a fresh one. Every facade property creates a new
 * EntityFacade on each access, bound to whatever Context returns at that moment. RunAsync does not
 * touch the cached client: it opens and disposes its own.
 */
using Brineria.Data;
using SqlSugar;
using System;
using System.Threading.Tasks;

public static class BrineriaRepo
{
    // internal connection instance
    private static SqlSugarClient _db;

    public static string KullaniciAdi { get; set; }

    // Exposed context (created on first use)
    public static SqlSugarClient Context
    {
        get
        {
            // Only the first read, or the first read after a reset, pays for building the
            // connection; later reads return the same instance.
            if (_db == null)
            {
                _db = new SqlBaglantilari().Varsayilan(null);
            }

            return _db;
        }
        // Assigning replaces the cached client without disposing the previous one. Assigning null
        // makes the next read build a new default client.
        set => _db = value;
    }

    // Force reset if needed
    public static void ResetConnection()
    {
        // With nothing cached this does nothing. Otherwise the client is disposed and cleared, so
        // a later read of Context or any facade gets a new instance.
        if (_db != null)
        {
            _db.Dispose();
            _db = null;
        }
    }

    /// <summary>
    /// Same instance as Context, including the lazy creation on first read.
    /// </summary>
    public static SqlSugarClient Db => Context;

    // ✅ Each object gets a facade bound to this shared DB
    public static EntityFacade<BankaTanimlari> Banka => new EntityFacade<BankaTanimlari>(Context);
    public static EntityFacade<BankaKartTanimlari> BankaKart => new EntityFacade<BankaKartTanimlari>(Context);
    public static EntityFacade<BankaKartHareketleri> BankaKartHareket => new EntityFacade<BankaKartHareketleri>(Context);
    public static EntityFacade<BankaHareketleri> BankaHareket => new EntityFacade<BankaHareketleri>(Context);
    public static EntityFacade<BankaPosTanimlari> BankaPos => new EntityFacade<BankaPosTanimlari>(Context);
    public static EntityFacade<BankaPosHareketleri> BankaPosHareket => new EntityFacade<BankaPosHareketleri>(Context);

    // B
    public static EntityFacade<Barkodlar> Barkod => new(Context);
    public static EntityFacade<BirimTanimlari> Birim => new(Context);

    // C
    public static EntityFacade<CariHesaplar> Cari => new(Context);
    public static EntityFacade<CariHareketler> CariHareket => new(Context);
    public static EntityFacade<CekSenetHareketleri> CekSenetHareket => new(Context);

    // D
    public static EntityFacade<DepoTanimlari> Depo => new(Context);
    public static EntityFacade<DepoTransfer> DepoTransfer => new(Context);
    public static EntityFacade<DepoTransferHareketleri> DepoTransHareket => new(Context);
    public static EntityFacade<Dizaynlar> Dizayn => new(Context);
    public static EntityFacade<DonemTanimlari> Donem => new(Context);
    public static EntityFacade<Dokumanlar> Dokuman => new(Context);

    // E
    public static EntityFacade<EDonusumAlias> EDonusumAlias => new(Context);
    public static EntityFacade<EDonusumGelen> EDonusumGelen => new(Context);
    public static EntityFacade<EDonusumMukellefler> EDonusumMukellef => new(Context);
    public static EntityFacade<EDonusumTanimlari> EDonusumTanim => new(Context);

    // G
    public static EntityFacade<GridGorunumler> Gorunum => new(Context);
    public static EntityFacade<Brineria.Data.Brineria.TeraziKodTanim> Gramaj => new(Context);

    // F
    public static EntityFacade<Fatura> Fatura => new(Context);
    public static EntityFacade<FaturaDonusum> FaturaDonusum => new(Context);
    public static EntityFacade<FaturaHareketleri> FaturaHareket => new(Context);
    public static EntityFacade<FirmaTanimlari> Firma => new(Context);
    public static EntityFacade<FirmaTipleri> FirmaTipler => new(Context);
    public static EntityFacade<FiyatTanimlari> FiyatTanim => new(Context);

    // I
    public static EntityFacade<iLler> ILler => new(Context);
    public static EntityFacade<iLceler> ILceler => new(Context);

    // K
    public static EntityFacade<KasaTanimlari> Kasa => new(Context);
    public static EntityFacade<KasaHareketleri> KasaHareket => new(Context);
    public static EntityFacade<KdvDepartman> Kdv => new(Context);
    public static EntityFacade<Kullanicilar> Kullanici => new(Context);

    // L
    public static EntityFacade<LisansTanimlari> Lisans => new(Context);
    public static EntityFacade<Brineria.Data.Brineria.LogTanim> Log => new(Context);

    // N
    public static EntityFacade<Notlar> Notlar => new(Context);

    // O
    public static EntityFacade<Odeme> Odeme => new(Context);
    public static EntityFacade<OdemeHareket> OdemeHareket => new(Context);
    public static EntityFacade<OrtakVeri> OrtakVeri => new(Context);
    public static EntityFacade<OzelKodTanimlari> OzelKod => new(Context);

    // P
    public static EntityFacade<Parametreler> Parametre => new(Context);
    public static EntityFacade<PersonelTanimlari> Personel => new(Context);
    public static EntityFacade<PersonelHareketleri> PersonelHareket => new(Context);
    public static EntityFacade<PosTeraziTanim> PosTerazi => new(Context);
    public static EntityFacade<ProjeKodTanimlari> Proje => new(Context);

    // S
    public static EntityFacade<SatisBeklet> SatisBeklet => new(Context);
    public static EntityFacade<SatisBekletHareketleri> SatisBekletHareket => new(Context);
    public static EntityFacade<Sayim> Sayim => new(Context);
    public static EntityFacade<SayimDetaylari> SayimDetay => new(Context);
    public static EntityFacade<Brineria.Data.Brineria.SiparisTeklif> SiparisTeklif => new(Context);
    public static EntityFacade<Brineria.Data.Brineria.SiparisTeklifHareketleri> SiparisTeklifHareket => new(Context);
    public static EntityFacade<StokKartlari> Stok => new(Context);
    public static EntityFacade<StokFiyatlari> StokFiyat => new(Context);
    public static EntityFacade<StokGruplari> StokGrup => new(Context);
    public static EntityFacade<StokHareketleri> StokHareket => new(Context);
    public static EntityFacade<SubeTanimlari> Sube => new(Context);

    // U
    public static EntityFacade<UrunFiyatTablosu> UrunFiyat => new(Context);
    public static EntityFacade<UygulamaVersiyon> Version => new(Context);

    // Y
    public static EntityFacade<YemekKartHareketleri> YemekKartHareket => new(Context);
    public static EntityFacade<YemekKartTanimlari> YemekKart => new(Context);
    public static EntityFacade<YetkiGruplari> Yetki => new(Context);
    public static EntityFacade<YetkiGrubuYetki> YetkiDetay => new(Context);
    
    /// <summary>
    /// Reads Context on each access, so it follows any reset or replacement of the shared client.
    /// </summary>
    public static IAdo Ado => Context.Ado;

    /// <summary>
    /// Each builder returned here is bound to the client Context held when the call was made.
    /// </summary>
    public static ISugarQueryable<T> Queryable<T>() where T : class, new() => Context.Queryable<T>();
    public static IUpdateable<T> Updateable<T>(T entity) where T : class, new() => Context.Updateable<T>(entity);
    public static IInsertable<T> Insertable<T>(T entity) where T : class, new() => Context.Insertable<T>(entity);

    /// <summary>
    /// Runs the delegate on a thread-pool thread with a newly created client, not the shared one.
    /// The using disposes that client once the delegate returns or throws, so whatever the delegate
    /// returns must not keep using the client.
    /// </summary>
    public static async Task<T> RunAsync<T>(Func<SqlSugarClient, T> action)
    {
        return await Task.Run(() =>
        {
            using var db = new SqlBaglantilari().Varsayilan(null);
            return action(db);
        });
    }
    
    public static void Dispose()
    {
        // Same effect as ResetConnection: the null-conditional makes it a no-op when nothing is
        // cached. The class stays usable afterwards because Context rebuilds the client.
        _db?.Dispose();
        _db = null;
    }

    public static void InitTables()
    {
        // Hands the work to OlusturGuncelle in Brineria.Data.Araclar; nothing from this class,
        // including the shared client, is passed to it.
        Brineria.Data.Araclar.TabloOlusturGuncelle.OlusturGuncelle();
    }
}
