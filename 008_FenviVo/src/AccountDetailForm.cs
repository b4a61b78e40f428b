public sealed partial class AccountDetailForm : Brineria.Component.Formlar.GenelFormBase {
    /// <summary>
    /// Record whose details the form shows. The constructor sets it, and FormYenile replaces it
    /// when given a positive id. It becomes null if that lookup finds no row.
    /// </summary>
    private Brineria.Data.CariHesaplar account;
    private int currentId;
    /// <summary>
    /// Container the Dispose override releases. It is released only when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl titleLabel;
    private DevExpress.XtraEditors.SimpleButton button1;
    private DevExpress.XtraEditors.SimpleButton button2;
    private DevExpress.XtraEditors.TextEdit textEdit1;
    private DevExpress.XtraEditors.TextEdit textEdit2;
    private DevExpress.XtraEditors.TextEdit textEdit3;
    private DevExpress.XtraEditors.TextEdit textEdit4;
    private DevExpress.XtraEditors.TextEdit textEdit5;
    private DevExpress.XtraEditors.TextEdit textEdit6;
    private DevExpress.XtraEditors.TextEdit textEdit7;
    private DevExpress.XtraEditors.TextEdit textEdit8;
    private DevExpress.XtraEditors.TextEdit textEdit9;
    private DevExpress.XtraEditors.TextEdit textEdit10;
    private DevExpress.XtraEditors.TextEdit textEdit11;
    private DevExpress.XtraEditors.TextEdit textEdit12;
    private DevExpress.XtraEditors.TextEdit textEdit13;
    /// <summary>
    /// Document grid. The constructor sets it to open documents automatically through
    /// NullableValueHolders.OpenDocument and adds an entry to its context menu.
    /// </summary>
    private Brineria.Component.MyDataGridView documentGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView documentView;
    private DevExpress.XtraEditors.ButtonEdit accountEdit;
    private DevExpress.XtraEditors.SimpleButton button3;
    private Brineria.Component.MySimpleButtonDropDown dropDownButton;
    private DevExpress.XtraEditors.LabelControl infoLabel;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabPage1;
    private DevExpress.XtraTab.XtraTabPage tabPage2;
    private DevExpress.XtraTab.XtraTabPage tabPage3;
    private Brineria.Component.MyDataGridView stockMovementsGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView stockMovementsView;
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
    private DevExpress.XtraGrid.Columns.GridColumn column11;
    private DevExpress.XtraGrid.Columns.GridColumn column12;
    private DevExpress.XtraGrid.Columns.GridColumn column13;
    private DevExpress.XtraGrid.Columns.GridColumn column14;
    private DevExpress.XtraGrid.Columns.GridColumn column15;
    private DevExpress.XtraGrid.Columns.GridColumn column16;
    private DevExpress.XtraGrid.Columns.GridColumn column17;
    private DevExpress.XtraGrid.Columns.GridColumn column18;
    private DevExpress.XtraGrid.Columns.GridColumn column19;
    private DevExpress.XtraGrid.Columns.GridColumn column20;
    private DevExpress.XtraGrid.Columns.GridColumn column21;
    private DevExpress.XtraGrid.Columns.GridColumn column22;
    private DevExpress.XtraGrid.Columns.GridColumn column23;
    private DevExpress.XtraGrid.Columns.GridColumn column24;
    private DevExpress.XtraGrid.Columns.GridColumn column25;
    private DevExpress.XtraGrid.Columns.GridColumn column26;
    private DevExpress.XtraGrid.Columns.GridColumn column27;
    private DevExpress.XtraGrid.Columns.GridColumn column28;
    private DevExpress.XtraGrid.Columns.GridColumn column29;
    private DevExpress.XtraGrid.Columns.GridColumn column30;
    private DevExpress.XtraGrid.Columns.GridColumn column31;
    private DevExpress.XtraGrid.Columns.GridColumn column32;
    private DevExpress.XtraGrid.Columns.GridColumn column33;
    private DevExpress.XtraGrid.Columns.GridColumn column34;
    private DevExpress.XtraGrid.Columns.GridColumn column35;
    private DevExpress.XtraGrid.Columns.GridColumn column36;
    private DevExpress.XtraGrid.Columns.GridColumn column37;
    private DevExpress.XtraGrid.Columns.GridColumn column38;
    private DevExpress.XtraGrid.Columns.GridColumn column39;
    private DevExpress.XtraGrid.Columns.GridColumn column40;
    private DevExpress.XtraGrid.Columns.GridColumn column41;
    private DevExpress.XtraGrid.Columns.GridColumn column42;
    private DevExpress.XtraGrid.Columns.GridColumn column43;
    private DevExpress.XtraGrid.Columns.GridColumn column44;
    private DevExpress.XtraGrid.Columns.GridColumn column45;
    private DevExpress.XtraGrid.Columns.GridColumn column46;
    private DevExpress.XtraGrid.Columns.GridColumn column47;
    private DevExpress.XtraGrid.Columns.GridColumn column48;
    private DevExpress.XtraGrid.Columns.GridColumn column49;
    private DevExpress.XtraGrid.Columns.GridColumn column50;
    private DevExpress.XtraGrid.Columns.GridColumn column51;
    private DevExpress.XtraGrid.Columns.GridColumn column52;
    private DevExpress.XtraGrid.Columns.GridColumn column53;
    private DevExpress.XtraGrid.Columns.GridColumn column54;
    private DevExpress.XtraGrid.Columns.GridColumn column55;
    private DevExpress.XtraGrid.Columns.GridColumn column56;
    private DevExpress.XtraGrid.Columns.GridColumn column57;
    private DevExpress.XtraGrid.Columns.GridColumn column58;
    private DevExpress.XtraGrid.Columns.GridColumn column59;
    private DevExpress.XtraGrid.Columns.GridColumn column60;
    private DevExpress.XtraGrid.Columns.GridColumn column61;
    private DevExpress.XtraGrid.Columns.GridColumn column62;
    private DevExpress.XtraGrid.Columns.GridColumn column63;
    private DevExpress.XtraGrid.Columns.GridColumn column64;
    private DevExpress.XtraGrid.Columns.GridColumn column65;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private DevExpress.Utils.Layout.TablePanel tablePanel2;
    private DevExpress.XtraEditors.GroupControl groupControl;
    private DevExpress.Utils.Layout.TablePanel tablePanel3;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraEditors.LabelControl label2;
    private DevExpress.XtraEditors.LabelControl label3;
    private DevExpress.XtraEditors.LabelControl label4;
    private DevExpress.XtraEditors.LabelControl label5;
    private DevExpress.XtraEditors.LabelControl label6;
    private DevExpress.XtraEditors.LabelControl label7;
    private DevExpress.XtraEditors.LabelControl label8;
    private DevExpress.XtraEditors.LabelControl label9;
    private DevExpress.XtraEditors.LabelControl label10;
    private DevExpress.XtraEditors.LabelControl label11;
    private DevExpress.XtraEditors.LabelControl label12;
    private DevExpress.XtraEditors.LabelControl label13;
    private DevExpress.XtraEditors.LabelControl label14;
    /// <summary>
    /// Keeps the record but does not fill the editors from it; that happens only when FormYenile
    /// runs and calls LoadAccount.
    /// </summary>
    public AccountDetailForm(Brineria.Data.CariHesaplar account) {
        // Must come first, because the lines below dereference documentGrid and its contextMenu,
        // so those controls have to exist already.
        InitializeComponent();
        this.account = account;
        // BelgeAcmaOtomatik is switched on here, and BelgeAciciMetot on the next line names the
        // method that does the opening. Both are set once per form instance.
        documentGrid.BelgeAcmaOtomatik = true;
        // Assigns a method group, not a call, so OpenDocument runs only when the grid asks for it.
        documentGrid.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        // The separator goes in before the new item, so the item shows apart from the entries the
        // grid's menu already has. Swapping the two lines would put the separator below it.
        documentGrid.contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
        // Appends a menu item with a caption from StringTable.eot and no image. Clicking it runs
        // MenuItem_Click on this form.
        documentGrid.contextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(StringTable.eot(-684833209), null, new System.EventHandler(MenuItem_Click)));
    }
    /// <summary>
    /// An id of 0 (the default) or a negative id keeps the current record and only redraws it. A
    /// positive id first reloads the record from BrineriaRepo.Cari by ID. For example,
    /// FormYenile(42) with no row 42 sets account to null, skips LoadAccount so the editors keep
    /// their old values, and leaves the title as the caption alone.
    /// </summary>
    public override void FormYenile(int id = 0) {
        // Guards the lookup, so a plain refresh does not go back to the repository.
        if (id > 0) {
            account = BrineriaRepo.Cari.FirstOrDefault(x => x.ID == id);
        }
        // LoadAccount is reached only with a record, so it is never handed null from here.
        if (account != null) {
            LoadAccount(account);
        }
        // Runs even when account is null. The ?. then yields null, which string.Concat treats as
        // empty, so the title falls back to the caption text alone instead of throwing.
        this.Text = string.Concat(StringTable.eot(-684833148), account?.CariAdi);
        // Called after Text is set, so the form it passes already carries its new title. When
        // FormYonetici.Current is null, the ?. skips the call.
        FormYonetici.Current?.GuncelleComboMetni(this);
    }
    /// <summary>
    /// With disposing true, the designer container is released first, then the base form. A call
    /// with disposing false touches only the base.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
