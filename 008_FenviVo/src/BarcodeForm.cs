/*
 * Partial form class, built on GenelFormBase, that shows a DevExpress grid and carries selection
 * results in public fields. The constructor first runs InitializeComponent, then applies the
 * caller's single- or multi-row choice to the grid view and appends one extra entry, wired to
 * Yenistokekle_ItemClick, to the data grid's context menu. SelectedRowIndex, Barcode and
 * StockCards are public, so code holding the form instance can set or read them before and after
 * showing it. Dispose releases the component container before the base class disposes the form
 * itself.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;
using Brineria.Component;
using Brineria.Component.Formlar;
using DevExpress.XtraGrid;
using Brineria.Data;

public sealed partial class BarcodeForm : GenelFormBase
{
    /// <summary>
    /// Has no initializer, so it reads 0, the same value as the first row's index, until something
    /// assigns it.
    /// </summary>
    public int SelectedRowIndex;
    /// <summary>
    /// Stays null until some code assigns it.
    /// </summary>
    public Barkodlar Barcode;
    /// <summary>
    /// Created empty along with the form, so readers get an empty list rather than null unless
    /// something replaces it.
    /// </summary>
    public List<StokKartlari> StockCards = new List<StokKartlari>();

    /// <summary>
    /// Container for designer components; it may stay null, which is why Dispose checks it before
    /// use.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    private DevExpress.XtraEditors.SimpleButton simpleButton3;
    private DevExpress.XtraEditors.SimpleButton simpleButton4;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
    private Brineria.Component.MyDataGridView grdAnaGrid;
    private Brineria.Component.MyGridView grid;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn46;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn47;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn48;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn49;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private DevExpress.Utils.Layout.TablePanel tablePanel2;
    private DevExpress.Utils.Layout.TablePanel tablePanel3;
    private DevExpress.XtraEditors.SimpleButton simpleButton5;

    /// <summary>
    /// Passing true for coklu lets the grid select several rows at once; false limits the grid to
    /// one row.
    /// </summary>
    public BarcodeForm(bool coklu)
    {
        InitializeComponent();
        // The grid fields have no initializers, so this line and the next rely on
        // InitializeComponent having assigned them; placed before that call, they would be null.
        grid.OptionsSelection.MultiSelect = coklu;
        // Add appends, so the new item appears after any items the context menu already holds, and
        // each constructed form adds exactly one.
        grdAnaGrid.contextMenu.Items.Add(new ToolStripMenuItem("Yeni Stok Ekle", null, Yenistokekle_ItemClick));

    }

    /// <summary>
    /// In this dispose pattern, disposing is true for an explicit Dispose call and false when
    /// called from a finalizer, where managed members must not be touched.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components may never have been created, so the null check avoids a
        // NullReferenceException.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Runs on both paths, so the base form always gets to release its own resources.
        base.Dispose(disposing);
    }

}
