/*
 * Shows the current company's details: the constructor copies the company name from
 * GenelFormBase.Genel.Firma into both the window caption and the header label, and builds a
 * NumericSetting keyed by that company's ID. The other fields hold the grid, its seven columns and
 * the add, edit and delete buttons.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brineria.Component.Formlar;
using System.Windows.Forms;

public sealed partial class CompanyInfoForm : GenelFormBase
{
    /// <summary>
    /// Assigned in the constructor from the company ID current when the form is created.
    /// </summary>
    private NumericSetting numericSetting;
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private Label lblBaslik;
    private GridColumn gridColumn1;
    private Panel panel2;
    private GroupControl groupControl1;
    private GridControl gridControl1;
    private GridView gridView1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    private GridColumn gridColumn6;
    private Panel panel3;
    public SimpleButton addButton;
    public SimpleButton editButton;
    public SimpleButton deleteButton;
    private GridColumn gridColumn7;

    public CompanyInfoForm()
    {
        // Runs before the caption and lblBaslik are set, so the company name overrides whatever
        // the layout gives them.
        InitializeComponent();
        this.Text = Brineria.Component.Formlar.GenelFormBase.Genel.Firma.FirmaAdi;
        lblBaslik.Text = Brineria.Component.Formlar.GenelFormBase.Genel.Firma.FirmaAdi;
        // The company's ID, as text, scopes the numeric settings.
        numericSetting = new NumericSetting(Brineria.Component.Formlar.GenelFormBase.Genel.Firma.ID.ToString());
    }

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose call and only if it was created;
        // base.Dispose runs in every case.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
