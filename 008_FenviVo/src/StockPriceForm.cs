public sealed partial class StockPriceForm : Brineria.Component.Formlar.GenelFormBase {
    /// <summary>
    /// Stock card passed in by the caller. The form keeps it as given.
    /// </summary>
    private Brineria.Data.StokKartlari stockCard;
    /// <summary>
    /// Created before InitializeComponent, so the list already exists while the controls are built.
    /// It starts empty.
    /// </summary>
    private System.Collections.Generic.List<Brineria.Data.StokFiyatlari> prices;
    /// <summary>
    /// Unit name as the caller passed it. The constructor uses it to find unitId.
    /// </summary>
    private string unitName;
    /// <summary>
    /// ID of the Birim row whose BirimAdi matches unitName, or 0 when none does.
    /// </summary>
    private int unitId;
    /// <summary>
    /// Public and not set by the constructor, so it stays 0 unless a caller assigns it.
    /// </summary>
    public decimal BasePrice;
    private System.ComponentModel.IContainer components;
    private Brineria.Component.MyDataGridView priceGrid;
    private Brineria.Component.MyGridView priceView;
    private System.Windows.Forms.BindingSource bindingSource;
    private DevExpress.XtraGrid.Columns.GridColumn column1;
    private DevExpress.XtraGrid.Columns.GridColumn column2;
    private DevExpress.XtraGrid.Columns.GridColumn column3;
    private DevExpress.XtraGrid.Columns.GridColumn column4;
    private DevExpress.XtraGrid.Columns.GridColumn column5;
    private DevExpress.XtraGrid.Columns.GridColumn column6;
    private DevExpress.XtraGrid.Columns.GridColumn column7;
    private DevExpress.XtraGrid.Columns.GridColumn column8;
    private DevExpress.XtraGrid.Columns.GridColumn column9;
    private DevExpress.XtraGrid.Columns.GridColumn column10;
    private DevExpress.XtraEditors.PanelControl bottomPanel;
    private DevExpress.XtraEditors.SimpleButton button1;
    private DevExpress.XtraEditors.SimpleButton button2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit3;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit4;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit5;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit6;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryTextEdit7;
    private DevExpress.XtraGrid.Columns.GridColumn column11;
    /// <summary>
    /// Order matters here: prices is created first, then the controls are built, then the fields
    /// are set. The unit lookup comes last because it reads this.unitName.
    /// </summary>
    public StockPriceForm(Brineria.Data.StokKartlari stockCard, string unitName) {
        prices = new System.Collections.Generic.List<Brineria.Data.StokFiyatlari>();
        InitializeComponent();
        this.stockCard = stockCard;
        this.unitName = unitName;
        // FirstOrDefault runs at once, so it sees the name stored on the line above. If it ran
        // before that assignment it would compare against null. When no unit matches, ?. yields
        // null and ?? turns that into 0; for example, an unknown unit name leaves unitId at 0.
        unitId = BrineriaRepo.Birim.FirstOrDefault(x => x.BirimAdi == this.unitName)?.ID ?? 0;
    }
    /// <summary>
    /// Disposes the designer container only when it exists and disposing is true, then the base
    /// form.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
