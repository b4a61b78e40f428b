/*
 * Declares the controls of a form built around a list of FaturaHareketleri records. These are the
 * txtCariKod button edit, a date editor, two MyDataGridView grids with their MyGridView views, two
 * group controls, a binding source, sixty-one grid columns and four buttons. The only logic here
 * is construction and disposal. The invoiceMovements list is public, so callers may assign or read
 * it directly.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Brineria.Component.Formlar;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class InvoiceMovementsForm : GenelFormBase
{
    /// <summary>
    /// Not initialised here, so it stays null until a caller assigns it; code that reads it must
    /// handle null.
    /// </summary>
    public List<Brineria.Data.FaturaHareketleri> invoiceMovements;
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private Label label1;
    private PanelControl panelControl1;
    private LabelControl labelControl1;
    private PanelControl panelControl2;
    private SimpleButton simpleButton1;
    private LabelControl labelControl2;
    private ButtonEdit txtCariKod;
    private GroupControl groupControl1;
    private SimpleButton simpleButton2;
    private DateEdit dateEdit1;
    private LabelControl labelControl3;
    private Brineria.Component.MyDataGridView myDataGridView1;
    private Brineria.Component.MyGridView myGridView1;
    private GroupControl groupControl2;
    private Brineria.Component.MyDataGridView myDataGridView2;
    private Brineria.Component.MyGridView myGridView2;
    /// <summary>
    /// The columns run from gridColumn1 to gridColumn61 in declaration order; these declarations
    /// alone do not say which view each column belongs to.
    /// </summary>
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private SimpleButton simpleButton3;
    private BindingSource bindingSource1;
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
    private GridColumn gridColumn59;
    private GridColumn gridColumn60;
    private GridColumn gridColumn61;
    private SimpleButton simpleButton4;

    public InvoiceMovementsForm()
    {
        // Only lays out controls; nothing in the constructor fills invoiceMovements or binds it to
        // a grid.
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // On the finalizer path (disposing false), managed objects are left alone and only
        // base.Dispose runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
