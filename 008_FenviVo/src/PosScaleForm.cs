using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Brineria;
using System;
using System.ComponentModel;
using static Brineria.Component.Formlar.GenelFormBase;


public sealed partial class PosScaleForm : GenelFormBase
{
    /// <summary>
    /// Holds the id of the record being edited; its use is outside this constructor.
    /// </summary>
    private int recordId;
    private IContainer components;
    public SimpleButton addScaleButton;
    private MyDataGridView scalesGrid;
    private MyGridView scalesView;
    private MyLookUpEdit lookUpEdit1;
    private MyLookUpEdit lookUpEdit2;
    private TextEdit textEdit1;
    private ComboBoxEdit comboBoxEdit1;
    private TextEdit textEdit2;
    private TextEdit textEdit3;
    private TextEdit textEdit4;
    private PanelControl panelControl1;
    private LabelControl labelControl1;
    private PanelControl panelControl2;
    private SimpleButton simpleButton1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private ToggleSwitch toggleSwitch1;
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
    private LabelControl labelControl9;
    private MyLookUpEdit lookUpEdit3;
    private PanelControl panelControl3;
    private LabelControl labelControl10;

    public PosScaleForm()
    {
        InitializeComponent();
        // Adds a save entry to the grid's own context menu. It calls the same handler as the
        // add-scale button, so both routes save the same way.
        scalesGrid.contextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(Dil.RM.GetString("Kaydet"), null, new EventHandler(OnAddScale)));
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
