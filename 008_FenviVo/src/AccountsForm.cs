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
    private System.Collections.Generic.List<Brineria.Data.CariHesaplar> hsx;

    private System.ComponentModel.IContainer hsy;

    private DevExpress.XtraScheduler.SchedulerControl hsz;

    private DevExpress.XtraScheduler.SchedulerDataStorage hta;

    private DevExpress.XtraEditors.GroupControl htb;

    private DevExpress.XtraEditors.GroupControl htc;

    private Brineria.Component.MyToplamlar htd;

    private Brineria.Component.MyToplamlar hte;

    private Brineria.Component.MyToplamlar htf;

    private Brineria.Component.MyToplamlar htg;

    private DevExpress.XtraTab.XtraTabControl hth;

    private DevExpress.XtraTab.XtraTabPage hti;

    private DevExpress.XtraTab.XtraTabPage htj;

    private DevExpress.XtraTab.XtraTabPage htk;

    private DevExpress.XtraTab.XtraTabPage htl;

    private DevExpress.XtraTab.XtraTabPage htm;

    private DevExpress.XtraTab.XtraTabPage htn;

    private DevExpress.XtraTab.XtraTabPage hto;

    private DevExpress.XtraEditors.GroupControl htp;

    private Brineria.Component.MyDataGridView htq;

    private Brineria.Component.MyGridView htr;

    private Brineria.Component.MyDataGridView hts;

    private Brineria.Component.MyGridView htt;

    private Brineria.Component.MyDataGridView htu;

    private Brineria.Component.MyGridView htv;

    private Brineria.Component.MyDataGridView htw;

    private Brineria.Component.MyGridView htx;

    private Brineria.Component.MyDataGridView hty;

    private Brineria.Component.MyGridView htz;

    private Brineria.Component.MyToplamlar hua;

    private Brineria.Component.MyToplamlar hub;

    private Brineria.Component.MyToplamlar huc;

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

    private Brineria.Component.MyDataGridView hvo;

    private Brineria.Component.MyGridView hvp;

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

    private Brineria.Component.MyDataGridView hyz;

    private Brineria.Component.MyGridView hza;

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

    private DevExpress.Utils.Layout.TablePanel hzt;

    private DevExpress.Utils.Layout.TablePanel hzu;

    public AccountsForm()
    {
        InitializeComponent();
        // Appointments can be neither created nor deleted, which keeps the calendar read-only.
        hsz.OptionsCustomization.AllowAppointmentCreate = UsedAppointmentType.None;
        hsz.OptionsCustomization.AllowAppointmentDelete = UsedAppointmentType.None;
        // The invoice, movement and stock grids open the document of a row automatically through
        // the shared opener. The cheque grid is not set up this way.
        hvo.BelgeAcmaOtomatik = true;
        hvo.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        htq.BelgeAcmaOtomatik = true;
        htq.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        hty.BelgeAcmaOtomatik = true;
        hty.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        htw.BelgeAcmaOtomatik = true;
        htw.BelgeAciciMetot = NullableValueHolders.OpenDocument;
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
            huc.panelTutar = await BrineriaRepo.RunAsync<string>(ChequeTotalQuery);
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684829051) + ex.Message);
        }
    }

    private async Task LoadCreditPanelAsync()
    {
        try
        {
            hub.panelTutar = await BrineriaRepo.RunAsync<string>(DebtTotalQuery);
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
            htg.panelTutar = await BrineriaRepo.RunAsync<string>(BalanceTotalQuery);
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684829159) + ex.Message);
        }
    }

    private async Task LoadDebtPanelAsync()
    {
        try
        {
            hua.panelTutar = await BrineriaRepo.RunAsync<string>(ReceivableTotalQuery);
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
        hsx = await BrineriaRepo.RunAsync<List<CariHesaplar>>(AccountListQuery);
        ((DevExpress.XtraGrid.GridControl)hts).DataSource = hsx;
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
            htd.panelTutar = (decimal.MinusOne * hsx.Where(ActiveAccountFilter).Sum(AccountBalanceSelector)).ToString(StringTable.Get(-684753184));
            htf.panelTutar = hsx.Where(InactiveAccountFilter).Sum(AccountAmountSelector).ToString(StringTable.Get(-684753184));
        }
        catch (Exception ex)
        {
            HataGoster("Cari toplamları hesaplanamadı: " + ex.Message);
        }
    }

    private async Task LoadSalesInvoicesAsync()
    {
        ((DevExpress.XtraGrid.GridControl)htq).DataSource = null;
        try
        {
            List<Fatura> faturalar = await BrineriaRepo.RunAsync<List<Fatura>>(SalesInvoiceQuery);
            ((DevExpress.XtraGrid.GridControl)htq).DataSource = ((object)faturalar) ?? ((object)new List<Fatura>());
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684828964) + ex.Message);
        }
    }

    private async Task LoadPurchaseInvoicesAsync()
    {
        ((DevExpress.XtraGrid.GridControl)hvo).DataSource = null;
        try
        {
            List<Fatura> faturalar = await BrineriaRepo.RunAsync<List<Fatura>>(PurchaseInvoiceQuery);
            ((DevExpress.XtraGrid.GridControl)hvo).DataSource = ((object)faturalar) ?? ((object)new List<Fatura>());
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684830242) + ex.Message);
        }
    }

    private async Task LoadStockMovementsAsync()
    {
        ((DevExpress.XtraGrid.GridControl)htw).DataSource = null;
        try
        {
            List<StokHareketleri> hareketler = await BrineriaRepo.RunAsync<List<StokHareketleri>>(StockMovementQuery);
            ((DevExpress.XtraGrid.GridControl)htw).DataSource = ((object)hareketler) ?? ((object)new List<StokHareketleri>());
        }
        catch (Exception ex)
        {
            HataGoster(StringTable.Get(-684828923) + ex.Message);
        }
    }

    private async Task LoadMovementsAsync()
    {
        ((DevExpress.XtraGrid.GridControl)hty).DataSource = null;
        try
        {
            // IncludesAllFirstLayer loads every direct navigation property, so grid columns bound
            // to related entities show values without further queries.
            List<CariHareketler> hari = await BrineriaRepo.RunAsync((SqlSugarClient ykb) => ykb.Queryable<CariHareketler>().IncludesAllFirstLayer().ToList());
            ((DevExpress.XtraGrid.GridControl)hty).DataSource = ((object)hari) ?? ((object)new List<CariHareketler>());
        }
        catch (Exception ex)
        {
            HataGoster("Cari hareketler yüklenemedi: " + ex.Message);
        }
    }

    private async Task LoadChequesAsync()
    {
        ((DevExpress.XtraGrid.GridControl)hyz).DataSource = null;
        try
        {
            // Each related entity needed by the grid is included explicitly, so the status filter and
            // the columns read values loaded with the row.
            List<CekSenetHareketleri> hari = await BrineriaRepo.RunAsync((SqlSugarClient ykb) => ykb.Queryable<CekSenetHareketleri>()
                .Includes(p => p.OdemeStatu).Includes(p => p.CekSenetTipi).Includes(p => p.KasaHareket)
                .Includes(p => p.BankaHareket).Includes(p => p.CariledekiYeri).ToList());
            ((DevExpress.XtraGrid.GridControl)hyz).DataSource = (from p in hari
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
        LoadCreditPanelAsync();
        LoadBalancePanelAsync();
        LoadDebtPanelAsync();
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
        // hsy holds the designer components and may be null if initialization did not create it.
        if (disposing && hsy != null)
        {
            hsy.Dispose();
        }
        base.Dispose(disposing);
    }
}
