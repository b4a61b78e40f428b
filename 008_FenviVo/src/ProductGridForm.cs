/*
 * Form that hosts one MyDataGridView with a grid view of twenty-five columns. The constructor only
 * calls InitializeComponent, so the grid's layout and columns come from that setup.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brineria.Component.Formlar;
using Brineria.Data;
using System.Windows.Forms;

public  sealed partial class ProductGridForm : GenelFormBase
{
    /// <summary>
    /// Holds designer-created components and may be null, which Dispose checks before using it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Grid host control; gridView1 and its columns are attached to it during InitializeComponent.
    /// </summary>
    private Brineria.Component.MyDataGridView myDataGridView1;
    private GridView gridView1;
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

    public ProductGridForm()
    {
        // Creates the grid, its view and all columns before the form is shown.
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is released only when disposing explicitly; base.Dispose always runs
        // afterwards.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
