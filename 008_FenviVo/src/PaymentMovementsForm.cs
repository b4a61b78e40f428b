public sealed partial class PaymentMovementsForm : global::Brineria.Component.Formlar.GenelFormBase
{
    /// <summary>
    /// Row handle that FormYenile moves the grid's focus back to after each reload. Only values
    /// above zero are applied, so zero or a negative handle leaves the grid's own focused row in
    /// place.
    /// </summary>
    private int focusedRow;

    private global::System.ComponentModel.IContainer components = null;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel1;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton1;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton2;

    private global::DevExpress.XtraEditors.LabelControl labelControl1;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton3;

    private global::DevExpress.XtraEditors.LabelControl labelControl2;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel2;

    private global::DevExpress.XtraEditors.LabelControl labelControl3;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton4;

    private global::DevExpress.XtraEditors.ComboBoxEdit cmbIslem;

    private global::DevExpress.XtraEditors.DateEdit dtBitis;

    private global::DevExpress.XtraEditors.LabelControl labelControl4;

    private global::DevExpress.XtraEditors.DateEdit dtBaslangic;

    private global::DevExpress.XtraEditors.LabelControl labelControl5;

    private global::Brineria.Component.MyDataGridView grdHareketler;

    private global::Brineria.Component.MyGridView gvHareketler;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;

    private global::System.Windows.Forms.BindingSource bindingSource1;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn5;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn6;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn7;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn10;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn12;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn14;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn15;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn16;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn17;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn19;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn20;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn22;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn23;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit15;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit16;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit17;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit18;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit19;

    private global::DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn24;

    /// <summary>
    /// Durum value the listing filters on: 1 for active and 0 for cancelled movements. It starts at
    /// 1, so the listing run by the Load event shows active movements. The two bottom buttons set
    /// it before calling Listele, which also reads it for the caption.
    /// </summary>
    private int durum = 1;

    /// <summary>
    /// InitializeComponent also hooks Load to Listele, so the first query runs when the form loads,
    /// not here in the constructor.
    /// </summary>
    public PaymentMovementsForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reloads the grid from the current filter controls. Listele calls it and catches whatever it
    /// throws, so a failing query stops before DataSource is assigned and the previous rows stay on
    /// screen.
    /// </summary>
    public override void FormYenile(int id = 0)
    {
        // The left join keeps a movement even when no Odeme row matches its OdemeID. The operation
        // filter applies only when the combo shows something other than its first, all-operations
        // entry, and then matches by substring. Durum must equal the current state, Tarih must lie
        // between both date editors inclusive, and FirmaID must be the current firm's. Ordering
        // and projection are given as strings, and ToList runs the query once. With the default
        // filters the list covers all operations, active only, from the first of this month
        // through today.
        this.grdHareketler.DataSource = BrineriaRepo.OdemeHareket.Queryable
            .LeftJoin<global::Brineria.Data.Odeme>((h, o) => o.ID == h.OdemeID)
            .WhereIF(this.cmbIslem.Text != StringTable.eot(-684773000), h => h.Islem.Contains(this.cmbIslem.Text))
            .Where(h => h.Durum == this.durum)
            .Where(h => h.Tarih >= this.dtBaslangic.DateTime && h.Tarih <= this.dtBitis.DateTime)
            .Where(h => h.FirmaID == Genel.Firma.ID)
            .OrderBy(StringTable.eot(-684773009))
            .Select(StringTable.eot(-684772964))
            .ToList();
        // Runs after the new DataSource is set, so the handle refers to a row of the freshly
        // loaded list.
        if (this.focusedRow > 0)
        {
            this.gvHareketler.FocusedRowHandle = this.focusedRow;
        }

        // Gives the grid keyboard focus after every reload, including reloads started by the
        // filter and state buttons.
        this.gvHareketler.Focus();
    }

    /// <summary>
    /// Disposes the container only when called with disposing true, not from a finalizer, then lets
    /// the base form release its own resources.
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
