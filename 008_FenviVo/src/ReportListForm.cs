/*
 * Builds a form around one ItemDraft report definition. The constructor lays out the controls,
 * stores the report, and then sets up the filters in that order. The form declares buttons, a
 * DevExpress grid with forty columns and eleven text-edit repository items, five ucKart filter
 * cards and a check box. Dispose releases the component container before handing off to the base
 * form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Brineria.Component;
using Brineria.Component.Formlar;

public sealed partial class ReportListForm : GenelFormBase
{
    /// <summary>
    /// Starts at 0, the default for int.
    /// </summary>
    private int selectedIndex = default;
    /// <summary>
    /// default! leaves the field null while suppressing nullable warnings, which is why Dispose
    /// still checks it for null.
    /// </summary>
    private IContainer components = default!;
    private GroupBox groupBox = default!;
    private Panel headerPanel = default!;
    private PictureBox headerPicture = default!;
    private Label headerLabel = default!;
    private Panel titlePanel = default!;
    private Label titleLabel = default!;
    /// <summary>
    /// These four buttons are public, so code outside the form can reach them. simpleButton1 to
    /// simpleButton6 are private.
    /// </summary>
    public SimpleButton ExportButton = default!;
    public SimpleButton PrintButton = default!;
    public SimpleButton RefreshButton = default!;
    public SimpleButton CloseButton = default!;
    private Panel footerPanel = default!;
    private PictureBox footerPicture = default!;
    private Label footerLabel = default!;
    private Panel infoPanel = default!;
    private Label infoLabel = default!;
    private GroupControl groupControl = default!;
    private MyDataGridView grid = default!;
    private MyGridView gridView = default!;
    private PanelControl topPanel = default!;
    private PanelControl buttonPanel = default!;
    private SimpleButton simpleButton1 = default!;
    private SimpleButton simpleButton2 = default!;
    private SimpleButton simpleButton3 = default!;
    private SimpleButton simpleButton4 = default!;
    private SimpleButton simpleButton5 = default!;
    private SimpleButton simpleButton6 = default!;
    private LabelControl labelControl = default!;
    /// <summary>
    /// Five filter cards. Together with filtreler, they are the form's filter inputs.
    /// </summary>
    private ucKart cardFilter1 = default!;
    private ucKart cardFilter2 = default!;
    private ucKart cardFilter3 = default!;
    private ucKart cardFilter4 = default!;
    private ucKart cardFilter5 = default!;
    private CheckEdit checkEdit = default!;
    /// <summary>
    /// gridColumn1 to gridColumn40 have no initializer and start null.
    /// </summary>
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
    private GridColumn gridColumn38;
    private GridColumn gridColumn39;
    private GridColumn gridColumn40;
    /// <summary>
    /// Eleven text-edit repository items, each starting null.
    /// </summary>
    private RepositoryItemTextEdit repositoryItemTextEdit1 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit2 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit3 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit4 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit5 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit6 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit7 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit8 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit9 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit10 = default!;
    private RepositoryItemTextEdit repositoryItemTextEdit11 = default!;

    /// <summary>
    /// Readonly and assigned only in the constructor, between InitializeComponent and
    /// FiltreleriKur, so FiltreleriKur already sees the report.
    /// </summary>
    private readonly ItemDraft rapor;
    /// <summary>
    /// The report's shown fields, each with the value of its filter (null while empty).
    /// </summary>
    private readonly List<(FieldDefinition Alan, Func<object> Deger)> filtreler = new();

    /// <summary>
    /// Every control is created and laid out by InitializeComponent. No field may be used before
    /// that call. The cards then take the report's filters.
    /// </summary>
    public ReportListForm(ItemDraft rapor)
    {
        // Must run first, because it creates the controls that the later steps use.
        InitializeComponent();
        this.rapor = rapor;
        // Runs last, once both the controls and rapor are set.
        FiltreleriKur();
    }

    protected override void Dispose(bool disposing)
    {
        // When disposing is false the call comes from finalization, and the managed components are
        // left alone.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        // Runs on both paths, so the base form always releases its own resources.
        base.Dispose(disposing);
    }
}
