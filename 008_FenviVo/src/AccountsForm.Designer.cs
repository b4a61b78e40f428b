using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Data;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.XtraTab;
using SqlSugar;

public sealed partial class AccountsForm
{
    private void InitializeComponent()
    {
        this.hsy = new System.ComponentModel.Container();
        this.hsz = new SchedulerControl { Dock = DockStyle.Fill };
        this.hta = new SchedulerDataStorage(this.hsy);
        this.htb = new GroupControl { Text = "Takvim", Dock = DockStyle.Fill };
        this.htc = new GroupControl { Text = "Özet", Dock = DockStyle.Fill };
        this.htp = new GroupControl { Text = "Portföydeki Çek/Senetler", Dock = DockStyle.Fill };
        this.hth = new XtraTabControl { Dock = DockStyle.Fill };
        this.hzt = new TablePanel { Dock = DockStyle.Fill };
        this.hzu = new TablePanel { Dock = DockStyle.Fill };
        this.SuspendLayout();
        // 
        // the total panels, each under its caption
        // 
        var toplamlar = new (string baslik, MyToplamlar panel)[]
        {
            ("Portföydeki Çek/Senet", huc = new MyToplamlar()), ("Toplam Borç", hub = new MyToplamlar()),
            ("Toplam Alacak", hua = new MyToplamlar()), ("Bakiye", htg = new MyToplamlar()),
            ("Aktif Cariler", htd = new MyToplamlar()), ("Pasif Cariler", htf = new MyToplamlar())
        };
        this.hzt.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 20), new TablePanelRow(TablePanelEntityStyle.Absolute, 30) });
        for (int i = 0; i < toplamlar.Length; i++)
        {
            this.hzt.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 1));
            this.hzt.Controls.Add(new LabelControl { Text = toplamlar[i].baslik, Dock = DockStyle.Fill }, i, 0);
            toplamlar[i].panel.Dock = DockStyle.Fill;
            this.hzt.Controls.Add(toplamlar[i].panel, i, 1);
        }
        this.htc.Controls.Add(this.hzt);
        // 
        // the grids, one on each tab page; each grid's own view is its MyGridView
        // 
        var sayfalar = new (XtraTabPage sayfa, string baslik, Control icerik)[]
        {
            (hti = new XtraTabPage(), "Satış Faturaları", htq = new MyDataGridView()),
            (htj = new XtraTabPage(), "Alış Faturaları", hvo = new MyDataGridView()),
            (htk = new XtraTabPage(), "Cari Hesaplar", hts = new MyDataGridView()),
            (htl = new XtraTabPage(), "Cari Hareketleri", hty = new MyDataGridView()),
            (htm = new XtraTabPage(), "Stok Hareketleri", htw = new MyDataGridView()),
            (htn = new XtraTabPage(), "Çek/Senet", htp),
            (hto = new XtraTabPage(), "Takvim", htb)
        };
        foreach (var s in sayfalar)
        {
            s.sayfa.Text = s.baslik;
            s.icerik.Dock = DockStyle.Fill;
            s.sayfa.Controls.Add(s.icerik);
            this.hth.TabPages.Add(s.sayfa);
        }
        this.hyz = new MyDataGridView { Dock = DockStyle.Fill };
        this.htp.Controls.Add(this.hyz);
        this.htb.Controls.Add(this.hsz);
        this.htr = (MyGridView)this.htq.MainView;
        this.hvp = (MyGridView)this.hvo.MainView;
        this.htt = (MyGridView)this.hts.MainView;
        this.htz = (MyGridView)this.hty.MainView;
        this.htx = (MyGridView)this.htw.MainView;
        this.hza = (MyGridView)this.hyz.MainView;
        Kolonlar(this.hza, "CekSenetNumarasi:Numara", "OdemeTuru:Türü", "Vade:Vade", "CariAdi:Cari", "BankaAdi:Banka", "KesideYeri:Keşide Yeri", "Tutar:Tutar", "CSDurum:Durum");
        // 
        // hzu: the totals above, the tabs below
        // 
        this.hzu.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 80), new TablePanelRow(TablePanelEntityStyle.Relative, 1) });
        this.hzu.Controls.Add(this.htc, 0, 0);
        this.hzu.Controls.Add(this.hth, 0, 1);
        // 
        // AccountsForm
        // 
        this.ClientSize = new System.Drawing.Size(1000, 640);
        this.Controls.Add(this.hzu);
        this.Name = "AccountsForm";
        this.Text = "Ana Sayfa";
        this.Load += (s, e) => FormYenile();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The grid shows these fields ("Alan:Başlık"), in this order.
    /// </summary>
    private static void Kolonlar(GridView gorunum, params string[] alanlar)
    {
        gorunum.Columns.Clear();
        foreach (var alan in alanlar.Select(a => a.Split(':')))
            gorunum.Columns.AddVisible(alan[0], alan[1]);
    }

    private static readonly string[] FaturaKolonlari = { "Tarih:Tarih", "FaturaNumarasi:Fatura No", "BelgeTuru:Belge Türü", "CariKodu:Cari Kodu", "CariAdi:Cari Adı", "KDVTutar:KDV", "GenelToplam:Genel Toplam" };

    private void SetupSalesGrid() => Kolonlar(htr, FaturaKolonlari);

    private void SetupPurchaseGrid() => Kolonlar(hvp, FaturaKolonlari);

    /// <summary>
    /// An account row opens the account's detail screen in the main window.
    /// </summary>
    private void SetupAccountGrid()
    {
        Kolonlar(htt, "CariKodu:Cari Kodu", "CariAdi:Cari Adı", "CariFirmaTipi:Tipi", "Telefon:Telefon", "Bakiye:Bakiye");
        hts.BelgeAcmaOtomatik = true;
        hts.BelgeAciciMetot = satir =>
        {
            var detay = new AccountDetailForm((CariHesaplar)satir);
            FormYonetici.Current?.FormAc(detay);
            detay.FormYenile();
        };
    }

    /// <summary>
    /// The stock movement grid: the invoices' lines.
    /// </summary>
    private void SetupInvoiceGrid() => Kolonlar(htx, "Tarih:Tarih", "BelgeTuru:Belge Türü", "FaturaNumarasi:Belge No", "CariAdi:Cari Adı", "StokKodu:Stok Kodu", "StokAdi:Stok Adı", "EvrakMiktar:Miktar", "ToplamDahil:Tutar");

    private void SetupMovementGrid() => Kolonlar(htz, "Tarih:Tarih", "BelgeTuru:Belge Türü", "FaturaNumarasi:Belge No", "Aciklama:Açıklama", "Borc:Borç", "Alacak:Alacak");

    private static readonly Func<CariHesaplar, bool> ActiveAccountFilter = x => x.Durum == 1;
    private static readonly Func<CariHesaplar, bool> InactiveAccountFilter = x => x.Durum != 1;
    private static readonly Func<CariHesaplar, decimal> AccountBalanceSelector = x => x.Bakiye;
    private static readonly Func<CariHesaplar, decimal> AccountAmountSelector = x => x.Bakiye_;

    /// <summary>
    /// The firm's cheques and bonds in the portfolio (status 1).
    /// </summary>
    private static string ChequeTotalQuery(SqlSugarClient db)
    {
        int firma = Genel.Firma.ID;
        return db.Queryable<CekSenetHareketleri>().Where(x => x.FirmaID == firma && x.Durum == 1).Sum(x => x.Tutar).ToString("N2");
    }

    private static ISugarQueryable<CariHareketler> Hareketler(SqlSugarClient db)
    {
        int firma = Genel.Firma.ID;
        return db.Queryable<CariHareketler>().Where(x => x.FirmaID == firma);
    }

    private static string DebtTotalQuery(SqlSugarClient db) => Hareketler(db).Sum(x => x.Borc).ToString("N2");

    private static string ReceivableTotalQuery(SqlSugarClient db) => Hareketler(db).Sum(x => x.Alacak).ToString("N2");

    private static string BalanceTotalQuery(SqlSugarClient db) => Hareketler(db).Sum(x => x.Borc - x.Alacak).ToString("N2");

    /// <summary>
    /// The firm's and the shared accounts by name, each with its balance (debit less credit).
    /// </summary>
    private static List<CariHesaplar> AccountListQuery(SqlSugarClient db)
    {
        int firma = Genel.Firma.ID;
        var bakiyeler = Hareketler(db).ToList().GroupBy(x => x.CariID).ToDictionary(g => g.Key, g => g.Sum(x => x.Borc - x.Alacak));
        var cariler = db.Queryable<CariHesaplar>().Where(x => x.FirmaID == firma || x.FirmaOrtakCari == 1).OrderBy(x => x.CariAdi).ToList();
        cariler.ForEach(c => c.Bakiye = bakiyeler.TryGetValue(c.ID, out var b) ? b : 0);
        return cariler;
    }

    /// <summary>
    /// The firm's invoices of the types of one side (TanimTuruInfo.Kategori "SATIS" or "ALIS"), newest first.
    /// </summary>
    private static List<Fatura> Faturalar(SqlSugarClient db, string kategori)
    {
        int firma = Genel.Firma.ID;
        var turler = TanimTurleri.TumTanimTurleri.Where(t => t.Kategori == kategori).Select(t => t.Ad).ToList();
        return db.Queryable<Fatura>().Where(x => x.FirmaID == firma && turler.Contains(x.BelgeTuru)).OrderByDescending(x => x.Tarih).ToList();
    }

    private static List<Fatura> SalesInvoiceQuery(SqlSugarClient db) => Faturalar(db, "SATIS");

    private static List<Fatura> PurchaseInvoiceQuery(SqlSugarClient db) => Faturalar(db, "ALIS");

    private static List<StokHareketleri> StockMovementQuery(SqlSugarClient db)
    {
        int firma = Genel.Firma.ID;
        return db.Queryable<StokHareketleri>().Where(x => x.FirmaID == firma).OrderByDescending(x => x.Tarih).ToList();
    }
}
