using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Araclar;
using System.ComponentModel;
using System.Linq;


public sealed partial class StockCardForm : GenelFormBase
{
    private Brineria.Data.StokKartlari stockCard;
    private int selectedId;
    private IContainer components;
    private SimpleButton simpleButton1;
    private SimpleButton simpleButton2;
    private SimpleButton simpleButton3;
    private SimpleButton simpleButton4;
    private LabelControl labelControl1;
    private TextEdit textEdit1;
    private TextEdit textEdit2;
    private TextEdit textEdit3;
    private TextEdit textEdit4;
    private TextEdit textEdit5;
    private TextEdit textEdit6;
    private TextEdit textEdit7;
    private TextEdit textEdit8;
    private ButtonEdit buttonEdit1;
    private XtraTabControl tabControl;
    private XtraTabPage tabPage1;
    private XtraTabPage tabPage2;
    private MyDataGridView movementsGrid;
    private MyGridView movementsView;
    private TextEdit textEdit9;
    private TextEdit textEdit10;
    private TextEdit textEdit11;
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
    private SimpleButton simpleButton5;
    private GridColumn gridColumn31;
    private GridColumn gridColumn32;
    private TablePanel tablePanel1;
    private TablePanel tablePanel2;
    private LabelControl labelControl2;
    private GroupControl groupControl1;
    private TablePanel tablePanel3;
    private LabelControl labelControl3;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    private LabelControl labelControl11;
    private LabelControl labelControl12;
    private LabelControl labelControl13;
    private LabelControl labelControl14;
    private GridColumn gridColumn33;

    /// <summary>
    /// Rows in the movements grid open their source document automatically, using the opener method
    /// NullableValueHolders.OpenDocument.
    /// </summary>
    public StockCardForm(Brineria.Data.StokKartlari stokKart)
    {
        InitializeComponent();
        stockCard = stokKart;
        movementsGrid.BelgeAcmaOtomatik = true;
        movementsGrid.BelgeAciciMetot = NullableValueHolders.OpenDocument;
    }
    /// <summary>
    /// With id &gt; 0 the card is reloaded from the repository. Otherwise the card passed in the
    /// constructor is redisplayed.
    /// </summary>
    public override void FormYenile(int id = 0)
    {
        if (id > 0)
        {
            // FirstOrDefault gives null when no card has this id. The old card is then replaced by
            // null and no details are loaded.
            stockCard = BrineriaRepo.Stok.FirstOrDefault(x => x.ID == id);
        }

        if (stockCard != null)
        {
            StokBilgileriGetir(stockCard);
        }

        // A null card leaves only the prefix in the title. The form switcher's combo text is
        // updated to match.
        this.Text = Dil.RM.GetString("StokKartiDetayi") + stockCard?.StokAdi;
        FormYonetici.Current?.GuncelleComboMetni(this);
        return;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
