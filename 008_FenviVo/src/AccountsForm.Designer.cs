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
        this.components = new System.ComponentModel.Container();
        this.schedulerControl = new SchedulerControl { Dock = DockStyle.Fill };
        this.schedulerDataStorage = new SchedulerDataStorage(this.components);
        this.calendarGroup = new GroupControl { Text = "Takvim", Dock = DockStyle.Fill };
        this.summaryGroup = new GroupControl { Text = "Özet", Dock = DockStyle.Fill };
        this.chequesGroup = new GroupControl { Text = "Portföydeki Çek/Senetler", Dock = DockStyle.Fill };
        this.tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        this.totalsPanel = new TablePanel { Dock = DockStyle.Fill };
        this.layoutPanel = new TablePanel { Dock = DockStyle.Fill };
        this.SuspendLayout();
        // 
        // the total panels, each under its caption
        // 
        var toplamlar = new (string baslik, MyToplamlar panel)[]
        {
            ("Portföydeki Çek/Senet", chequeTotal = new MyToplamlar()), ("Toplam Borç", debtTotal = new MyToplamlar()),
            ("Toplam Alacak", receivableTotal = new MyToplamlar()), ("Bakiye", balanceTotal = new MyToplamlar()),
            ("Aktif Cariler", activeAccountsTotal = new MyToplamlar()), ("Pasif Cariler", passiveAccountsTotal = new MyToplamlar())
        };
        this.totalsPanel.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 20), new TablePanelRow(TablePanelEntityStyle.Absolute, 30) });
        for (int i = 0; i < toplamlar.Length; i++)
        {
            this.totalsPanel.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 1));
            this.totalsPanel.Controls.Add(new LabelControl { Text = toplamlar[i].baslik, Dock = DockStyle.Fill }, i, 0);
            toplamlar[i].panel.Dock = DockStyle.Fill;
            this.totalsPanel.Controls.Add(toplamlar[i].panel, i, 1);
        }
        this.summaryGroup.Controls.Add(this.totalsPanel);
        // 
        // the grids, one on each tab page; each grid's own view is its MyGridView
        // 
        var sayfalar = new (XtraTabPage sayfa, string baslik, Control icerik)[]
        {
            (salesInvoicesPage = new XtraTabPage(), "Satış Faturaları", salesInvoicesGrid = new MyDataGridView()),
            (purchaseInvoicesPage = new XtraTabPage(), "Alış Faturaları", purchaseInvoicesGrid = new MyDataGridView()),
            (accountsPage = new XtraTabPage(), "Cari Hesaplar", accountsGrid = new MyDataGridView()),
            (accountMovementsPage = new XtraTabPage(), "Cari Hareketleri", accountMovementsGrid = new MyDataGridView()),
            (stockMovementsPage = new XtraTabPage(), "Stok Hareketleri", stockMovementsGrid = new MyDataGridView()),
            (chequesPage = new XtraTabPage(), "Çek/Senet", chequesGroup),
            (calendarPage = new XtraTabPage(), "Takvim", calendarGroup)
        };
        foreach (var s in sayfalar)
        {
            s.sayfa.Text = s.baslik;
            s.icerik.Dock = DockStyle.Fill;
            s.sayfa.Controls.Add(s.icerik);
            this.tabControl.TabPages.Add(s.sayfa);
        }
        this.chequesGrid = new MyDataGridView { Dock = DockStyle.Fill };
        this.chequesGroup.Controls.Add(this.chequesGrid);
        this.calendarGroup.Controls.Add(this.schedulerControl);
        this.salesInvoicesView = (MyGridView)this.salesInvoicesGrid.MainView;
        this.purchaseInvoicesView = (MyGridView)this.purchaseInvoicesGrid.MainView;
        this.accountsView = (MyGridView)this.accountsGrid.MainView;
        this.accountMovementsView = (MyGridView)this.accountMovementsGrid.MainView;
        this.stockMovementsView = (MyGridView)this.stockMovementsGrid.MainView;
        this.chequesView = (MyGridView)this.chequesGrid.MainView;
        Kolonlar(this.chequesView, "CekSenetNumarasi:Numara", "OdemeTuru:Türü", "Vade:Vade", "CariAdi:Cari", "BankaAdi:Banka", "KesideYeri:Keşide Yeri", "Tutar:Tutar", "CSDurum:Durum");
        // 
        // layoutPanel: the totals above, the tabs below
        // 
        this.layoutPanel.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 80), new TablePanelRow(TablePanelEntityStyle.Relative, 1) });
        this.layoutPanel.Controls.Add(this.summaryGroup, 0, 0);
        this.layoutPanel.Controls.Add(this.tabControl, 0, 1);
        // 
        // AccountsForm
        // 
        this.ClientSize = new System.Drawing.Size(1000, 640);
        this.Controls.Add(this.layoutPanel);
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

    private void SetupSalesGrid() => Kolonlar(salesInvoicesView, FaturaKolonlari);

    private void SetupPurchaseGrid() => Kolonlar(purchaseInvoicesView, FaturaKolonlari);

    /// <summary>
    /// An account row opens the account's detail screen in the main window.
    /// </summary>
    private void SetupAccountGrid()
    {
        Kolonlar(accountsView, "CariKodu:Cari Kodu", "CariAdi:Cari Adı", "CariFirmaTipi:Tipi", "Telefon:Telefon", "Bakiye:Bakiye");
        accountsGrid.BelgeAcmaOtomatik = true;
        accountsGrid.BelgeAciciMetot = satir =>
        {
            var detay = new AccountDetailForm((CariHesaplar)satir);
            FormYonetici.Current?.FormAc(detay);
            detay.FormYenile();
        };
    }

    /// <summary>
    /// The stock movement grid: the invoices' lines.
    /// </summary>
    private void SetupStockMovementGrid() => Kolonlar(stockMovementsView, "Tarih:Tarih", "BelgeTuru:Belge Türü", "FaturaNumarasi:Belge No", "CariAdi:Cari Adı", "StokKodu:Stok Kodu", "StokAdi:Stok Adı", "EvrakMiktar:Miktar", "ToplamDahil:Tutar");

    private void SetupAccountMovementGrid() => Kolonlar(accountMovementsView, "Tarih:Tarih", "BelgeTuru:Belge Türü", "FaturaNumarasi:Belge No", "Aciklama:Açıklama", "Borc:Borç", "Alacak:Alacak");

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
