/*
 * Provides the window for one stock movement record, built on GenelFormBase. The constructor first
 * builds the designer controls. It then stores the record id, the optional quantity and price and
 * the given listener, and gives the form an empty stock card. The controls are tab pages, grids,
 * table panels, labels, text and calc editors and two buttons. They are held in private fields and
 * released through the components container in Dispose. StockMovement is the only public field.
 */
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System.ComponentModel;
using System.Windows.Forms;
using Brineria.Data;
using Brineria.Component.Formlar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

public sealed partial class StockMovementForm : GenelFormBase
{
    /// <summary>
    /// Set to a new, empty StokKartlari in the constructor, so it is not null once the form exists.
    /// </summary>
    Brineria.Data.StokKartlari stockCard;
    /// <summary>
    /// The constructor never assigns this field, so it is null until some caller sets it.
    /// </summary>
    public Brineria.Data.StokHareketleri StockMovement;
    /// <summary>
    /// Holds the id passed as the first constructor argument, unchanged.
    /// </summary>
    int recordId;
    decimal quantity;
    /// <summary>
    /// The quantity and price come from the optional constructor arguments and default to
    /// zero.
    /// </summary>
    decimal price;
    bool stateFlag = false;
    /// <summary>
    /// Stored exactly as passed; the constructor does not check it for null.
    /// </summary>
    StockMovementListener listener;

    /// <summary>
    /// Container for designer components; Dispose releases it only when disposing is true and it
    /// was created.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Designer-created controls: three tab pages, 38 grid columns, 24 text repository items, four
    /// table panels, four labels, three text edits, one calc edit and two buttons.
    /// </summary>
    private XtraTabControl xtraTabControl1;
    private XtraTabPage xtraTabPage1;
    private XtraTabPage xtraTabPage2;
    private GroupControl groupControl1;
    private GridControl gridControl1;
    private GridView gridView1;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private XtraTabPage xtraTabPage3;
    private TablePanel tablePanel1;
    private GroupControl groupControl2;
    private Brineria.Component.MyDataGridView myDataGridView1;
    private Brineria.Component.MyGridView myGridView1;
    private Brineria.Component.MyGridView myGridView2;
    private TablePanel tablePanel2;
    private SimpleButton simpleButton1;
    private TextEdit textEdit1;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private TextEdit textEdit2;
    private TextEdit textEdit3;
    private LabelControl labelControl4;
    private CalcEdit calcEdit1;
    private TablePanel tablePanel3;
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
    private GridColumn gridColumn38;
    private RepositoryItemTextEdit repositoryItemTextEdit1;
    private RepositoryItemTextEdit repositoryItemTextEdit2;
    private RepositoryItemTextEdit repositoryItemTextEdit3;
    private RepositoryItemTextEdit repositoryItemTextEdit4;
    private RepositoryItemTextEdit repositoryItemTextEdit5;
    private RepositoryItemTextEdit repositoryItemTextEdit6;
    private RepositoryItemTextEdit repositoryItemTextEdit7;
    private RepositoryItemTextEdit repositoryItemTextEdit8;
    private RepositoryItemTextEdit repositoryItemTextEdit9;
    private RepositoryItemTextEdit repositoryItemTextEdit10;
    private RepositoryItemTextEdit repositoryItemTextEdit11;
    private RepositoryItemTextEdit repositoryItemTextEdit12;
    private RepositoryItemTextEdit repositoryItemTextEdit13;
    private RepositoryItemTextEdit repositoryItemTextEdit14;
    private RepositoryItemTextEdit repositoryItemTextEdit15;
    private RepositoryItemTextEdit repositoryItemTextEdit16;
    private RepositoryItemTextEdit repositoryItemTextEdit17;
    private RepositoryItemTextEdit repositoryItemTextEdit18;
    private RepositoryItemTextEdit repositoryItemTextEdit19;
    private RepositoryItemTextEdit repositoryItemTextEdit20;
    private RepositoryItemTextEdit repositoryItemTextEdit21;
    private RepositoryItemTextEdit repositoryItemTextEdit22;
    private RepositoryItemTextEdit repositoryItemTextEdit23;
    private RepositoryItemTextEdit repositoryItemTextEdit24;
    private TablePanel tablePanel4;
    private SimpleButton simpleButton2;

    /// <summary>
    /// Stores the record id, the two optional values and the listener. InitializeComponent runs
    /// before these assignments.
    /// </summary>
    public StockMovementForm(int id, StockMovementListener movementListener, decimal quantity = 0, decimal price = 0)
    {
        this.InitializeComponent();
        recordId = id;
        this.quantity = quantity;
        this.price = price;
        listener = movementListener;
        stockCard = new StokKartlari();
    }

    /// <summary>
    /// On the finalizer path, where disposing is false, the components container is left alone; the
    /// base Dispose runs in every case so the form's own resources are still freed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
