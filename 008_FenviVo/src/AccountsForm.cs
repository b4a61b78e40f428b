/*
 * Shows an accounts overview: a calendar where appointments cannot be created or deleted, summary
 * total panels, and grids of sales invoices, purchase invoices, accounts, account movements, stock
 * movements and cheques. A refresh through FormYenile calls YukleVerileri, which starts one loader
 * per panel or grid without waiting for any of them. Each loader fetches through
 * BrineriaRepo.RunAsync, writes the result straight into its own control, and catches its own
 * exceptions to report them through HataGoster. The only data kept between calls is the accounts
 * list, which CalculateTotalsAsync fills and then sums.
 */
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
    /// <summary>
    /// Last account list fetched by LoadAccountsAsync. It is null until the first load finishes and
    /// is replaced, not merged, on each refresh. CalculateTotalsAsync reads it right after filling
    /// it, so the totals and the accounts grid come from the same fetch.
    /// </summary>
    private System.Collections.Generic.List<Brineria.Data.CariHesaplar> accounts;

    /// <summary>
    /// Container for designer-created components, released in Dispose together with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private DevExpress.XtraScheduler.SchedulerControl schedulerControl;

    private DevExpress.XtraScheduler.SchedulerDataStorage schedulerDataStorage;

    private DevExpress.XtraEditors.GroupControl calendarGroup;

    private DevExpress.XtraEditors.GroupControl summaryGroup;

    private Brineria.Component.MyToplamlar activeAccountsTotal;

    private Brineria.Component.MyToplamlar myToplamlar1;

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

    private Brineria.Component.MyDataGridView myDataGridView1;

    private Brineria.Component.MyGridView myGridView1;

    private Brineria.Component.MyDataGridView stockMovementsGrid;

    private Brineria.Component.MyGridView stockMovementsView;

    private Brineria.Component.MyDataGridView accountMovementsGrid;

    private Brineria.Component.MyGridView accountMovementsView;

    private Brineria.Component.MyToplamlar receivableTotal;

    private Brineria.Component.MyToplamlar debtTotal;

    private Brineria.Component.MyToplamlar chequeTotal;

    private GridColumn gridColumn1;

    private GridColumn gridColumn2;

    private GridColumn gridColumn3;

    private GridColumn gridColumn4;

    private GridColumn gridColumn5;

    private GridColumn gridColumn6;

    private GridColumn gridColumn7;

    private GridColumn gridColumn8;

    private GridColumn gridColumn9;

    private GridColumn gridColumn10;

    private GridColumn gridColumn11;

    private GridColumn gridColumn12;

    private GridColumn gridColumn13;

    private GridColumn gridColumn14;

    private GridColumn gridColumn15;

    private GridColumn gridColumn16;

    private GridColumn gridColumn17;

    private GridColumn gridColumn18;

    private GridColumn gridColumn19;

    private GridColumn gridColumn20;

    private GridColumn gridColumn21;

    private GridColumn gridColumn22;

    private GridColumn gridColumn23;

    private GridColumn gridColumn24;

    private GridColumn gridColumn25;

    private GridColumn gridColumn26;

    private GridColumn gridColumn27;

    private GridColumn gridColumn28;

    private GridColumn gridColumn29;

    private GridColumn gridColumn30;

    private GridColumn gridColumn31;

    private GridColumn gridColumn32;

    private GridColumn gridColumn33;

    private GridColumn gridColumn34;

    private GridColumn gridColumn35;

    private GridColumn gridColumn36;

    private GridColumn gridColumn37;

    private Brineria.Component.MyDataGridView purchaseInvoicesGrid;

    private Brineria.Component.MyGridView purchaseInvoicesView;

    private GridColumn gridColumn38;

    private GridColumn gridColumn39;

    private GridColumn gridColumn40;

    private GridColumn gridColumn41;

    private GridColumn gridColumn42;

    private GridColumn gridColumn43;

    private GridColumn gridColumn44;

    private GridColumn gridColumn45;

    private GridColumn gridColumn46;

    private GridColumn gridColumn47;

    private GridColumn gridColumn48;

    private GridColumn gridColumn49;

    private GridColumn gridColumn50;

    private GridColumn gridColumn51;

    private GridColumn gridColumn52;

    private GridColumn gridColumn53;

    private GridColumn gridColumn54;

    private GridColumn gridColumn55;

    private GridColumn gridColumn56;

    private GridColumn gridColumn57;

    private GridColumn gridColumn58;

    private GridColumn gridColumn59;

    private GridColumn gridColumn60;

    private GridColumn gridColumn61;

    private GridColumn gridColumn62;

    private GridColumn gridColumn63;

    private GridColumn gridColumn64;

    private GridColumn gridColumn65;

    private GridColumn gridColumn66;

    private GridColumn gridColumn67;

    private GridColumn gridColumn68;

    private GridColumn gridColumn69;

    private GridColumn gridColumn70;

    private GridColumn gridColumn71;

    private GridColumn gridColumn72;

    private GridColumn gridColumn73;

    private GridColumn gridColumn74;

    private GridColumn gridColumn75;

    private GridColumn gridColumn76;

    private GridColumn gridColumn77;

    private GridColumn gridColumn78;

    private GridColumn gridColumn79;

    private GridColumn gridColumn80;

    private GridColumn gridColumn81;

    private GridColumn gridColumn82;

    private GridColumn gridColumn83;

    private GridColumn gridColumn84;

    private GridColumn gridColumn85;

    private GridColumn gridColumn86;

    private GridColumn gridColumn87;

    private GridColumn gridColumn88;

    private GridColumn gridColumn89;

    private GridColumn gridColumn90;

    private GridColumn gridColumn91;

    private GridColumn gridColumn92;

    private GridColumn gridColumn93;

    private GridColumn gridColumn94;

    private GridColumn gridColumn95;

    private GridColumn gridColumn96;

    private GridColumn gridColumn97;

    private GridColumn gridColumn98;

    private GridColumn gridColumn99;

    private GridColumn gridColumn100;

    private GridColumn gridColumn101;

    private GridColumn gridColumn102;

    private GridColumn gridColumn103;

    private GridColumn gridColumn104;

    private GridColumn gridColumn105;

    private GridColumn gridColumn106;

    private GridColumn gridColumn107;

    private GridColumn gridColumn108;

    private GridColumn gridColumn109;

    private GridColumn gridColumn110;

    private GridColumn gridColumn111;

    private GridColumn gridColumn112;

    private GridColumn gridColumn113;

    private GridColumn gridColumn114;

    private GridColumn gridColumn115;

    private GridColumn gridColumn116;

    private GridColumn gridColumn117;

    private GridColumn gridColumn118;

    private GridColumn gridColumn119;

    private GridColumn gridColumn120;

    private GridColumn gridColumn121;

    private GridColumn gridColumn122;

    private GridColumn gridColumn123;

    private GridColumn gridColumn124;

    private Brineria.Component.MyDataGridView chequesGrid;

    private Brineria.Component.MyGridView chequesView;

    private GridColumn gridColumn125;

    private GridColumn gridColumn126;

    private GridColumn gridColumn127;

    private GridColumn gridColumn128;

    private GridColumn gridColumn129;

    private GridColumn gridColumn130;

    private GridColumn gridColumn131;

    private GridColumn gridColumn132;

    private GridColumn gridColumn133;

    private GridColumn gridColumn134;

    private GridColumn gridColumn135;

    private GridColumn gridColumn136;

    private GridColumn gridColumn137;

    private GridColumn gridColumn138;

    private GridColumn gridColumn139;

    private GridColumn gridColumn140;

    private GridColumn gridColumn141;

    private GridColumn gridColumn142;

    private DevExpress.Utils.Layout.TablePanel totalsPanel;

    private DevExpress.Utils.Layout.TablePanel layoutPanel;

    /// <summary>
    /// InitializeComponent must run first, because every later line writes to controls it creates.
    /// No data is loaded here; loading happens only through FormYenile.
    /// </summary>
    public AccountsForm()
    {
        InitializeComponent();
        // UsedAppointmentType.None on both options means the user can neither add nor remove
        // calendar entries.
        schedulerControl.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
        schedulerControl.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
        // Four grids get BelgeAcmaOtomatik switched on and share the one
        // NullableValueHolders.OpenDocument handler: purchase invoices, sales invoices, account
        // movements and stock movements. The accounts and cheques grids are not given it.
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
            // Returns false unconditionally, whatever the form's state.
            return false;
        }
    }

    /// <summary>
    /// Parameter a is ignored, so every call reloads everything. YukleVerileri has no await of its
    /// own, so it returns once each loader has run up to its first await. FormYenile therefore
    /// returns before any query result arrives.
    /// </summary>
    public override void FormYenile(int a = 0)
    {
        YukleVerileri();
    }

    /// <summary>
    /// Fetches the cheque total as text and puts it straight into its panel. On failure the panel
    /// keeps its previous value, and a message ending with the exception text is shown. The debt,
    /// balance and receivable loaders below follow the same pattern, each with its own query and
    /// panel.
    /// </summary>
    private async Task LoadChequeTotalAsync()
    {
        try
        {
            // The query already yields a string, so no number formatting happens here. The account
            // totals, by contrast, are formatted in CalculateTotalsAsync.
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
            HataGoster(StringTable.Get(-684829159) + ex.Message);
        }
    }

    /// <summary>
    /// Has no error handling of its own and is only called from CalculateTotalsAsync, whose catch
    /// reports its failures. The grid is bound to the same list instance kept in accounts, so a
    /// null result binds null.
    /// </summary>
    private async Task LoadAccountsAsync()
    {
        accounts = await BrineriaRepo.RunAsync<List<CariHesaplar>>(AccountListQuery);
        accountsGrid.DataSource = accounts;
    }

    /// <summary>
    /// Does its own fetch of the account list on each refresh instead of relying on another loader,
    /// so the sums below never read a list from an earlier refresh.
    /// </summary>
    private async Task CalculateTotalsAsync()
    {
        try
        {
            // The account list must be loaded before either sum runs. If the query throws, or
            // returns null so that the Where call throws, no panel is written and a message is
            // shown.
            await LoadAccountsAsync();
            // The active total is negated after summing. Balances of -150 and -50 sum to -200, and
            // multiplying by MinusOne gives 200 before the StringTable format string is applied.
            activeAccountsTotal.panelTutar = (decimal.MinusOne * accounts.Where(ActiveAccountFilter).Sum(AccountBalanceSelector)).ToString(StringTable.Get(-684753184));
            // Unlike the line above, this total is not negated and sums with a different selector
            // over the other filter's accounts.
            passiveAccountsTotal.panelTutar = accounts.Where(InactiveAccountFilter).Sum(AccountAmountSelector).ToString(StringTable.Get(-684753184));
        }
        catch (Exception ex)
        {
            HataGoster("Cari toplamları hesaplanamadı: " + ex.Message);
        }
    }

    /// <summary>
    /// Clears the grid before querying, so that during the wait and after a failure it shows no
    /// rows rather than the previous refresh's data. A null result is bound as an empty list. The
    /// purchase, stock movement, account movement and cheque loaders use the same clear-then-bind
    /// sequence.
    /// </summary>
    private async Task LoadSalesInvoicesAsync()
    {
        salesInvoicesGrid.DataSource = null;
        try
        {
            List<Fatura> faturalar = await BrineriaRepo.RunAsync<List<Fatura>>(SalesInvoiceQuery);
            // When started on the UI thread, execution after the await resumes on the captured
            // WinForms context. So DataSource is set on the UI thread.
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

    private async Task LoadAccountMovementsAsync()
    {
        accountMovementsGrid.DataSource = null;
        try
        {
            // IncludesAllFirstLayer loads every directly related entity of each movement row with
            // the query, so grid columns bound to those objects have data.
            List<CariHareketler> hareketler = await BrineriaRepo.RunAsync((SqlSugarClient db) => db.Queryable<CariHareketler>().IncludesAllFirstLayer().ToList());
            accountMovementsGrid.DataSource = hareketler ?? new List<CariHareketler>();
        }
        catch (Exception ex)
        {
            HataGoster("Cari hareketler yüklenemedi: " + ex.Message);
        }
    }

    /// <summary>
    /// Loads all cheque movements from the database and filters them in memory, so rows of every
    /// status are fetched and only then reduced.
    /// </summary>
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
            // Keeps only rows whose OdemeStatu is loaded and has Id 1. A null OdemeStatu makes the
            // comparison false, so such rows are dropped. Example: rows with status Ids 1, 2 and
            // no status bind just the first row. A null list from the query throws here and lands
            // in the catch, leaving the grid empty.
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
        SetupStockMovementGrid();
        SetupAccountMovementGrid();
        LoadSalesInvoicesAsync();
        LoadPurchaseInvoicesAsync();
        LoadStockMovementsAsync();
        LoadAccountMovementsAsync();
        LoadChequesAsync();
        SetupPurchaseGrid();
        // Started last, but it does its own account fetch, so it fills the accounts grid and both
        // account totals independently of the other loaders.
        CalculateTotalsAsync();
    }

    protected override void Dispose(bool disposing)
    {
        // The designer components container may be null if initialization did not create it.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // base.Dispose runs whether or not disposing is true, and only after the components
        // container has been released.
        base.Dispose(disposing);
    }
}
