public sealed partial class DualGridForm : Brineria.Component.Formlar.GenelFormBase {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel;
    /// <summary>
    /// Public, unlike the grids and the close button, so code outside the form can reach the save
    /// button directly.
    /// </summary>
    public DevExpress.XtraEditors.SimpleButton SaveButton;
    private DevExpress.XtraEditors.GroupControl firstGroup;
    private Brineria.Component.MyDataGridView firstGrid;
    private DevExpress.XtraEditors.GroupControl secondGroup;
    private Brineria.Component.MyGridView firstView;
    private Brineria.Component.MyDataGridView secondGrid;
    private Brineria.Component.MyGridView secondView;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    /// <summary>
    /// Only builds the designer controls. Neither grid is given data here.
    /// </summary>
    public DualGridForm() {
        InitializeComponent();
    }
    /// <summary>
    /// Frees the container only on an explicit dispose, then passes on to the base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
