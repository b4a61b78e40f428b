/*
 * Holds one dispatch note's id and owns a FastReport report object for the whole life of the form.
 * The constructor builds the designer controls, then stores the id and creates the report. Dispose
 * releases the designer container and that report, then hands off to the base form. The other
 * fields are the designer's grid, its many columns and in-cell text editors, and slots for the
 * note, a CariHesaplar record and the lines. The note and account slots have no initializer, so
 * they start out null.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class InvoiceForm2 : GenelFormBase
{
    /// <summary>
    /// Id passed to the constructor and stored as given. Nothing here checks it, so zero or
    /// negative values are kept unchanged.
    /// </summary>
    int _irsaliyeId;
    /// <summary>
    /// Report owned by this form: it is created in the constructor and disposed in Dispose, so it
    /// lives exactly as long as the form.
    /// </summary>
    FastReport.Report rapor;
    /// <summary>
    /// The dispatch note's lines, as the grid shows them.
    /// </summary>
    List<FaturaHareketleri> satirlar;

    /// <summary>
    /// Takes only the note id. The note itself, its account and its lines are not loaded here.
    /// </summary>
    public InvoiceForm2(int irsaliyeId)
    {
        // Must run first so the designer-built controls exist before any later step in the form
        // touches them.
        InitializeComponent();
        // The id is only stored here; no lookup happens in the constructor.
        _irsaliyeId = irsaliyeId;
        // Created even if the form is never shown, so every constructed form has to be disposed
        // for this report to be released.
        rapor = new FastReport.Report();
    }

    /// <summary>
    /// Starts null because it has no initializer, so any code reading it before it is assigned must
    /// allow for null.
    /// </summary>
    Fatura irsaliye;
    /// <summary>
    /// Also starts null, like irsaliye above.
    /// </summary>
    CariHesaplar cari;

    /// <summary>
    /// Frees the designer components and the report only on an explicit dispose; on the finalizer
    /// path managed objects may already be gone, so only the base cleanup runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // The null check lets Dispose run even when the container was never filled.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Same explicit-dispose-only rule as the container. The null-conditional call keeps
        // Dispose working if rapor is null.
        if (disposing)
            rapor?.Dispose();

        // Runs last and on both paths, so the base form's cleanup always happens, after this
        // form's own resources.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Container of designer components, released as a whole in Dispose.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Grid for the note's lines. The column fields that follow belong to its view, gridView1.
    /// </summary>
    private MyDataGridView table_hareket;
    private MyGridView gridView1;
    private PanelControl panelControl1;
    private MySimpleButtonDropDown mySimpleButtonDropDown1;
    private SimpleButton simpleButton1;
    private GroupControl groupControl1;
    private TextEdit textEdit1;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private DateEdit dateEdit1;
    private TextEdit textEdit2;
    private LabelControl labelControl3;
    private GroupControl groupControl2;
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
    private TextEdit textEdit3;
    private LabelControl labelControl4;
    /// <summary>
    /// In-cell editors for grid columns; the designer settings decide which column uses which
    /// editor.
    /// </summary>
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
    private RepositoryItemTextEdit repositoryItemTextEdit25;
    private RepositoryItemTextEdit repositoryItemTextEdit26;
    private RepositoryItemTextEdit repositoryItemTextEdit27;
    private RepositoryItemTextEdit repositoryItemTextEdit28;
    private RepositoryItemTextEdit repositoryItemTextEdit29;
    private RepositoryItemTextEdit repositoryItemTextEdit30;
    private RepositoryItemTextEdit repositoryItemTextEdit31;
    private RepositoryItemTextEdit repositoryItemTextEdit32;
    private RepositoryItemTextEdit repositoryItemTextEdit33;
    private RepositoryItemTextEdit repositoryItemTextEdit34;
    private RepositoryItemTextEdit repositoryItemTextEdit35;
    private RepositoryItemTextEdit repositoryItemTextEdit36;
    private RepositoryItemTextEdit repositoryItemTextEdit37;
    private RepositoryItemTextEdit repositoryItemTextEdit38;
    private RepositoryItemTextEdit repositoryItemTextEdit39;
    private RepositoryItemTextEdit repositoryItemTextEdit40;
    private RepositoryItemTextEdit repositoryItemTextEdit41;
    private RepositoryItemTextEdit repositoryItemTextEdit42;
    private RepositoryItemTextEdit repositoryItemTextEdit43;
}
