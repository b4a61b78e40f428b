using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using Brineria.Data;
using Brineria.Component;
using SqlSugar;

public sealed partial class AccountsForm : Brineria.Component.Formlar.GenelFormBase
{
    private System.Collections.Generic.List<Brineria.Data.CariHesaplar> accounts;

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraScheduler.SchedulerControl schedulerControl;

    private DevExpress.XtraScheduler.SchedulerDataStorage schedulerDataStorage;

    private DevExpress.XtraEditors.GroupControl calendarGroup;

    private DevExpress.XtraEditors.GroupControl summaryGroup;

    private Brineria.Component.MyToplamlar activeAccountsTotal;

    private Brineria.Component.MyToplamlar hte;

    private Brineria.Component.MyToplamlar passiveAccountsTotal;

    private Brineria.Component.MyToplamlar balanceTotal;

    private DevExpress.XtraTab.XtraTabControl tabControl;

    private DevExpress.XtraTab.XtraTabPage salesInvoicesPage;

    private DevExpress.XtraTab.XtraTabPage purchaseInvoicesPage;

    private DevExpress.XtraTab.XtraTabPage accountsPage;

    private DevExpress.XtraTab.XtraTabPage accountMovementsPage;

    private DevExpress.XtraTab.XtraTabPage stockMovementsPage;

    private DevExpress.XtraTab.XtraTabPage chequesPage;

    private DevExpress.XtraTab.XtraTabPage calendarPage;

    private DevExpress.XtraEditors.GroupControl chequesGroup;

    private Brineria.Component.MyDataGridView salesInvoicesGrid;

    private Brineria.Component.MyGridView salesInvoicesView;

    private Brineria.Component.MyDataGridView accountsGrid;

    private Brineria.Component.MyGridView accountsView;

    private Brineria.Component.MyDataGridView htu;

    private Brineria.Component.MyGridView htv;

    private Brineria.Component.MyDataGridView stockMovementsGrid;

    private Brineria.Component.MyGridView stockMovementsView;

    private Brineria.Component.MyDataGridView accountMovementsGrid;

    private Brineria.Component.MyGridView accountMovementsView;

    private Brineria.Component.MyToplamlar receivableTotal;

    private Brineria.Component.MyToplamlar debtTotal;

    private Brineria.Component.MyToplamlar chequeTotal;

    private GridColumn hud;

    private GridColumn hue;

    private GridColumn huf;

    private GridColumn hug;

    private GridColumn huh;

    private GridColumn hui;

    private GridColumn huj;

    private GridColumn huk;

    private GridColumn hul;

    private GridColumn hum;

    private GridColumn hun;

    private GridColumn huo;

    private GridColumn hup;

    private GridColumn huq;

    private GridColumn hur;

    private GridColumn hus;

    private GridColumn hut;

    private GridColumn huu;

    private GridColumn huv;

    private GridColumn huw;

    private GridColumn hux;

    private GridColumn huy;

    private GridColumn huz;

    private GridColumn hva;

    private GridColumn hvb;

    private GridColumn hvc;

    private GridColumn hvd;

    private GridColumn hve;

    private GridColumn hvf;

    private GridColumn hvg;

    private GridColumn hvh;

    private GridColumn hvi;

    private GridColumn hvj;

    private GridColumn hvk;

    private GridColumn hvl;

    private GridColumn hvm;

    private GridColumn hvn;

    private Brineria.Component.MyDataGridView purchaseInvoicesGrid;

    private Brineria.Component.MyGridView purchaseInvoicesView;

    private GridColumn hvq;

    private GridColumn hvr;

    private GridColumn hvs;

    private GridColumn hvt;

    private GridColumn hvu;

    private GridColumn hvv;

    private GridColumn hvw;

    private GridColumn hvx;

    private GridColumn hvy;

    private GridColumn hvz;

    private GridColumn hwa;

    private GridColumn hwb;

    private GridColumn hwc;

    private GridColumn hwd;

    private GridColumn hwe;

    private GridColumn hwf;

    private GridColumn hwg;

    private GridColumn hwh;

    private GridColumn hwi;

    private GridColumn hwj;

    private GridColumn hwk;

    private GridColumn hwl;

    private GridColumn hwm;

    private GridColumn hwn;

    private GridColumn hwo;

    private GridColumn hwp;

    private GridColumn hwq;

    private GridColumn hwr;

    private GridColumn hws;

    private GridColumn hwt;

    private GridColumn hwu;

    private GridColumn hwv;

    private GridColumn hww;

    private GridColumn hwx;

    private GridColumn hwy;

    private GridColumn hwz;

    private GridColumn hxa;

    private GridColumn hxb;

    private GridColumn hxc;

    private GridColumn hxd;

    private GridColumn hxe;

    private GridColumn hxf;

    private GridColumn hxg;

    private GridColumn hxh;

    private GridColumn hxi;

    private GridColumn hxj;

    private GridColumn hxk;

    private GridColumn hxl;

    private GridColumn hxm;

    private GridColumn hxn;

    private GridColumn hxo;

    private GridColumn hxp;

    private GridColumn hxq;

    private GridColumn hxr;

    private GridColumn hxs;

    private GridColumn hxt;

    private GridColumn hxu;

    private GridColumn hxv;

    private GridColumn hxw;

    private GridColumn hxx;

    private GridColumn hxy;

    private GridColumn hxz;

    private GridColumn hya;

    private GridColumn hyb;

    private GridColumn hyc;

    private GridColumn hyd;

    private GridColumn hye;

    private GridColumn hyf;

    private GridColumn hyg;

    private GridColumn hyh;

    private GridColumn hyi;

    private GridColumn hyj;

    private GridColumn hyk;

    private GridColumn hyl;

    private GridColumn hym;

    private GridColumn hyn;

    private GridColumn hyo;

    private GridColumn hyp;

    private GridColumn hyq;

    private GridColumn hyr;

    private GridColumn hys;

    private GridColumn hyt;

    private GridColumn hyu;

    private GridColumn hyv;

    private GridColumn hyw;

    private GridColumn hyx;

    private GridColumn hyy;

    private Brineria.Component.MyDataGridView chequesGrid;

    private Brineria.Component.MyGridView chequesView;

    private GridColumn hzb;

    private GridColumn hzc;

    private GridColumn hzd;

    private GridColumn hze;

    private GridColumn hzf;

    private GridColumn hzg;

    private GridColumn hzh;

    private GridColumn hzi;

    private GridColumn hzj;

    private GridColumn hzk;

    private GridColumn hzl;

    private GridColumn hzm;

    private GridColumn hzn;

    private GridColumn hzo;

    private GridColumn hzp;

    private GridColumn hzq;

    private GridColumn hzr;

    private GridColumn hzs;

    private DevExpress.Utils.Layout.TablePanel totalsPanel;

    private DevExpress.Utils.Layout.TablePanel layoutPanel;

    public AccountsForm()
    {
        InitializeComponent();
        // Appointments can be neither created nor deleted, which keeps the calendar read-only.
        schedulerControl.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
        schedulerControl.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
        // The invoice, movement and stock grids open the document of a row automatically through
        // the shared opener. The cheque grid is not set up this way.
        purchaseInvoicesGrid.BelgeAcmaOtomatik = true;
        purchaseInvoicesGrid.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        salesInvoicesGrid.BelgeAcmaOtomatik = true;
        salesInvoicesGrid.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        accountMovementsGrid.BelgeAcmaOtomatik = true;
        accountMovementsGrid.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        stockMovementsGrid.BelgeAcmaOtomatik = true;
        stockMovementsGrid.BelgeAciciMetot = NullableValueHolders.OpenDocument;
    }

    public override bool Kapanabilir
    {
        get
        {
            // This form never reports itself as closable.
            return false;
        }
    }

    /// <summary>
    /// Any refresh reloads the whole screen, and the argument is ignored. The returned task is
    /// discarded, so this returns before the data arrives.
    /// </summary>
    public override void FormYenile(int a = 0)
    {
        YukleVerileri();
    }

    private async Task LoadChequeTotalAsync()
    {
        try
        {
            // The query result is assigned as a preformatted string. On error the panel keeps its
            // previous value and a message is shown.
            chequeTotal.panelTutar = await BrineriaRepo.RunAsync<string>(ChequeTotalQuery);
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684829051) + ex.Message);
        }
    }

    private async Task LoadDebtPanelAsync()
    {
        try
        {
            debtTotal.panelTutar = await BrineriaRepo.RunAsync<string>(DebtTotalQuery);
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684828854) + ex.Message);
        }
    }

    private async Task LoadBalancePanelAsync()
    {
        try
        {
            balanceTotal.panelTutar = await BrineriaRepo.RunAsync<string>(BalanceTotalQuery);
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684829159) + ex.Message);
        }
    }

    private async Task LoadReceivablePanelAsync()
    {
        try
        {
            receivableTotal.panelTutar = await BrineriaRepo.RunAsync<string>(ReceivableTotalQuery);
        }
        catch (Exception ex)
        {
            // This uses the same message key as the balance panel, so a failure here shows the
            // same error text.
            HataGoster(StringTable.Get(-684829159) + ex.Message);
        }
    }

    private async Task LoadAccountsAsync()
    {
        accounts = await BrineriaRepo.RunAsync<List<CariHesaplar>>(AccountListQuery);
        accountsGrid.DataSource = accounts;
    }

    /// <summary>
    /// Fills two total panels from the account list: one from the accounts passing
    /// ActiveAccountFilter and one from those passing InactiveAccountFilter. Each filter is paired
    /// with a different selector, so the two sums read different fields.
    /// </summary>
    private async Task CalculateTotalsAsync()
    {
        try
        {
            // The account list must be loaded before either sum runs. If the query throws, or
            // returns null so that the Where call throws, no panel is written and a message is
            // shown.
            await LoadAccountsAsync();
            // The sum of balances over active accounts is negated with MinusOne, so a total of 1500
            // shows as -1500. The format string comes from the same StringTable entry as the line
            // below, so both panels format alike.
            activeAccountsTotal.panelTutar = (decimal.MinusOne * accounts.Where(ActiveAccountFilter).Sum(AccountBalanceSelector)).ToString(StringTable.Get(-684753184));
            passiveAccountsTotal.panelTutar = accounts.Where(InactiveAccountFilter).Sum(AccountAmountSelector).ToString(StringTable.Get(-684753184));
        }
        catch (Exception ex)
        {
            HataGoster("Cari toplamları hesaplanamadı: " + ex.Message);
        }
    }

    private async Task LoadSalesInvoicesAsync()
    {
        salesInvoicesGrid.DataSource = null;
        try
        {
            List<Fatura> faturalar = await BrineriaRepo.RunAsync<List<Fatura>>(SalesInvoiceQuery);
            salesInvoicesGrid.DataSource = faturalar ?? new List<Fatura>();
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684828964) + ex.Message);
        }
    }

    private async Task LoadPurchaseInvoicesAsync()
    {
        purchaseInvoicesGrid.DataSource = null;
        try
        {
            List<Fatura> faturalar = await BrineriaRepo.RunAsync<List<Fatura>>(PurchaseInvoiceQuery);
            purchaseInvoicesGrid.DataSource = faturalar ?? new List<Fatura>();
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684830242) + ex.Message);
        }
    }

    private async Task LoadStockMovementsAsync()
    {
        stockMovementsGrid.DataSource = null;
        try
        {
            List<StokHareketleri> hareketler = await BrineriaRepo.RunAsync<List<StokHareketleri>>(StockMovementQuery);
            stockMovementsGrid.DataSource = hareketler ?? new List<StokHareketleri>();
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684828923) + ex.Message);
        }
    }

    private async Task LoadMovementsAsync()
    {
        accountMovementsGrid.DataSource = null;
        try
        {
            // IncludesAllFirstLayer loads every direct navigation property, so grid columns bound
            // to related entities show values without further queries.
            List<CariHareketler> hareketler = await BrineriaRepo.RunAsync((SqlSugarClient db) => db.Queryable<CariHareketler>().IncludesAllFirstLayer().ToList());
            accountMovementsGrid.DataSource = hareketler ?? new List<CariHareketler>();
        }
        catch (Exception ex)
        {
            HataGoster("Cari hareketler yüklenemedi: " + ex.Message);
        }
    }

    private async Task LoadChequesAsync()
    {
        chequesGrid.DataSource = null;
        try
        {
            // Each related entity needed by the grid is included explicitly, so the status filter and
            // the columns read values loaded with the row.
            List<CekSenetHareketleri> cekler = await BrineriaRepo.RunAsync((SqlSugarClient db) => db.Queryable<CekSenetHareketleri>()
                .Includes(p => p.OdemeStatu).Includes(p => p.CekSenetTipi).Includes(p => p.KasaHareket)
                .Includes(p => p.BankaHareket).Includes(p => p.CariledekiYeri).ToList());
            chequesGrid.DataSource = (from p in cekler
                where p.OdemeStatu?.Id == 1
                select p).ToList();
        }
        catch (Exception ex)
        {
            HataGoster("Çek/senet listesi yüklenemedi: " + ex.Message);
        }
    }

    /// <summary>
    /// None of the loaders is awaited, so their queries run concurrently and finish in any order.
    /// Each one writes only its own panel or grid, which keeps the result independent of completion
    /// order. Each loader catches its own failure and shows it to the user.
    /// </summary>
    private async Task YukleVerileri()
    {
        SetupSalesGrid();
        LoadChequeTotalAsync();
        LoadDebtPanelAsync();
        LoadBalancePanelAsync();
        LoadReceivablePanelAsync();
        SetupAccountGrid();
        SetupInvoiceGrid();
        SetupMovementGrid();
        LoadSalesInvoicesAsync();
        LoadPurchaseInvoicesAsync();
        LoadStockMovementsAsync();
        LoadMovementsAsync();
        LoadChequesAsync();
        SetupPurchaseGrid();
        CalculateTotalsAsync();
    }

    protected override void Dispose(bool disposing)
    {
        // The designer components container may be null if initialization did not create it.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
