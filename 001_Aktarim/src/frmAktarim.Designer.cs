namespace Aktarim;

partial class frmAktarim
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAktarim));
        this.grpBrineria = new DevExpress.XtraEditors.GroupControl();
        this.gODonem = new DevExpress.XtraEditors.LookUpEdit();
        this.gOFirma = new DevExpress.XtraEditors.LookUpEdit();
        this.lblODonem = new DevExpress.XtraEditors.LabelControl();
        this.lblOFirma = new DevExpress.XtraEditors.LabelControl();
        this.grpKaynak = new DevExpress.XtraEditors.GroupControl();
        this.gCFirma = new DevExpress.XtraEditors.LookUpEdit();
        this.gCVersiyonYear = new DevExpress.XtraEditors.LookUpEdit();
        this.lblCVersiyon = new DevExpress.XtraEditors.LabelControl();
        this.lblCFirma = new DevExpress.XtraEditors.LabelControl();
        this.BtnBaglanti = new DevExpress.XtraEditors.SimpleButton();
        this.tcAktarim = new DevExpress.XtraTab.XtraTabControl();
        this.tpStok = new DevExpress.XtraTab.XtraTabPage();
        this.gcStoklar = new DevExpress.XtraGrid.GridControl();
        this.gvStoklar = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.pnlStok = new DevExpress.XtraEditors.PanelControl();
        this.pbProgress = new DevExpress.XtraEditors.ProgressBarControl();
        this.BtnStokAktar = new DevExpress.XtraEditors.SimpleButton();
        this.BtnStokGetir = new DevExpress.XtraEditors.SimpleButton();
        this.tpCari = new DevExpress.XtraTab.XtraTabPage();
        this.gcCariHesaplar = new DevExpress.XtraGrid.GridControl();
        this.gvCariHesaplar = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colCari1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCari2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCari3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCari4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCari5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCari6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCari7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.pnlCari = new DevExpress.XtraEditors.PanelControl();
        this.pbCari = new DevExpress.XtraEditors.ProgressBarControl();
        this.BtnCariKaydet = new DevExpress.XtraEditors.SimpleButton();
        this.BtnCariGetir = new DevExpress.XtraEditors.SimpleButton();
        this.tpSekme3 = new DevExpress.XtraTab.XtraTabPage();
        this.gcSekme3 = new DevExpress.XtraGrid.GridControl();
        this.gvSekme3 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colSekme3_1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme3_2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme3_3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme3_4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme3_5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.pnlSekme3 = new DevExpress.XtraEditors.PanelControl();
        this.pbSekme3 = new DevExpress.XtraEditors.ProgressBarControl();
        this.BtnSekme3Aktar = new DevExpress.XtraEditors.SimpleButton();
        this.BtnSekme3Getir = new DevExpress.XtraEditors.SimpleButton();
        this.tpSekme4 = new DevExpress.XtraTab.XtraTabPage();
        this.gcSekme4 = new DevExpress.XtraGrid.GridControl();
        this.gvSekme4 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colSekme4_1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme4_2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme4_3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme4_4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme4_5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSekme4_6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.pnlSekme4 = new DevExpress.XtraEditors.PanelControl();
        this.pbSekme4 = new DevExpress.XtraEditors.ProgressBarControl();
        this.BtnSekme4Aktar = new DevExpress.XtraEditors.SimpleButton();
        this.BtnSekme4Getir = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.grpBrineria)).BeginInit();
        this.grpBrineria.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gODonem.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gOFirma.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grpKaynak)).BeginInit();
        this.grpKaynak.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gCFirma.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gCVersiyonYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tcAktarim)).BeginInit();
        this.tcAktarim.SuspendLayout();
        this.tpStok.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcStoklar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvStoklar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlStok)).BeginInit();
        this.pnlStok.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbProgress.Properties)).BeginInit();
        this.tpCari.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcCariHesaplar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvCariHesaplar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlCari)).BeginInit();
        this.pnlCari.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbCari.Properties)).BeginInit();
        this.tpSekme3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcSekme3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvSekme3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlSekme3)).BeginInit();
        this.pnlSekme3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbSekme3.Properties)).BeginInit();
        this.tpSekme4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gcSekme4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvSekme4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlSekme4)).BeginInit();
        this.pnlSekme4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbSekme4.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // grpBrineria
        // 
        this.grpBrineria.Controls.Add(this.gODonem);
        this.grpBrineria.Controls.Add(this.gOFirma);
        this.grpBrineria.Controls.Add(this.lblODonem);
        this.grpBrineria.Controls.Add(this.lblOFirma);
        this.grpBrineria.Location = new System.Drawing.Point(12, 12);
        this.grpBrineria.Name = "grpBrineria";
        this.grpBrineria.Size = new System.Drawing.Size(395, 88);
        this.grpBrineria.TabIndex = 4;
        this.grpBrineria.Text = "";
        // 
        // gODonem
        // 
        this.gODonem.Location = new System.Drawing.Point(68, 57);
        this.gODonem.Name = "gODonem";
        this.gODonem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.gODonem.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DonemAdi", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
        this.gODonem.Properties.DisplayMember = "DonemAdi";
        this.gODonem.Properties.NullText = "";
        this.gODonem.Properties.ValueMember = "ID";
        this.gODonem.Size = new System.Drawing.Size(101, 20);
        this.gODonem.TabIndex = 6;
        // 
        // gOFirma
        // 
        this.gOFirma.Location = new System.Drawing.Point(68, 31);
        this.gOFirma.Name = "gOFirma";
        this.gOFirma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.gOFirma.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ID", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FirmaAdi", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
        this.gOFirma.Properties.DisplayMember = "FirmaAdi";
        this.gOFirma.Properties.NullText = "";
        this.gOFirma.Properties.ValueMember = "ID";
        this.gOFirma.Size = new System.Drawing.Size(312, 20);
        this.gOFirma.TabIndex = 6;
        this.gOFirma.EditValueChanged += new System.EventHandler(this.GOFirma_EditValueChanged);
        // 
        // lblODonem
        // 
        this.lblODonem.Location = new System.Drawing.Point(17, 64);
        this.lblODonem.Name = "lblODonem";
        this.lblODonem.Size = new System.Drawing.Size(33, 13);
        this.lblODonem.TabIndex = 3;
        this.lblODonem.Text = "";
        // 
        // lblOFirma
        // 
        this.lblOFirma.Location = new System.Drawing.Point(18, 38);
        this.lblOFirma.Name = "lblOFirma";
        this.lblOFirma.Size = new System.Drawing.Size(44, 13);
        this.lblOFirma.TabIndex = 3;
        this.lblOFirma.Text = "";
        // 
        // grpKaynak
        // 
        this.grpKaynak.Controls.Add(this.gCFirma);
        this.grpKaynak.Controls.Add(this.gCVersiyonYear);
        this.grpKaynak.Controls.Add(this.lblCVersiyon);
        this.grpKaynak.Controls.Add(this.lblCFirma);
        this.grpKaynak.Location = new System.Drawing.Point(413, 12);
        this.grpKaynak.Name = "grpKaynak";
        this.grpKaynak.Size = new System.Drawing.Size(395, 88);
        this.grpKaynak.TabIndex = 5;
        this.grpKaynak.Text = "";
        // 
        // gCFirma
        // 
        this.gCFirma.Location = new System.Drawing.Point(68, 31);
        this.gCFirma.Name = "gCFirma";
        this.gCFirma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.gCFirma.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FIRMAKODU", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FIRMANO", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FIRMAADI", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
        this.gCFirma.Properties.DisplayMember = "FIRMAADI";
        this.gCFirma.Properties.NullText = "";
        this.gCFirma.Properties.ValueMember = "FIRMAKODU";
        this.gCFirma.Size = new System.Drawing.Size(312, 20);
        this.gCFirma.TabIndex = 6;
        this.gCFirma.EditValueChanged += new System.EventHandler(this.GCFirma_EditValueChanged);
        // 
        // gCVersiyonYear
        // 
        this.gCVersiyonYear.Location = new System.Drawing.Point(68, 57);
        this.gCVersiyonYear.Name = "gCVersiyonYear";
        this.gCVersiyonYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.gCVersiyonYear.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YIL", "", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo("YILADI", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
        this.gCVersiyonYear.Properties.DisplayMember = "YILADI";
        this.gCVersiyonYear.Properties.NullText = "";
        this.gCVersiyonYear.Properties.ValueMember = "YIL";
        this.gCVersiyonYear.Size = new System.Drawing.Size(132, 20);
        this.gCVersiyonYear.TabIndex = 6;
        this.gCVersiyonYear.EditValueChanged += new System.EventHandler(this.GCVersiyonYear_EditValueChanged);
        // 
        // lblCVersiyon
        // 
        this.lblCVersiyon.Location = new System.Drawing.Point(18, 64);
        this.lblCVersiyon.Name = "lblCVersiyon";
        this.lblCVersiyon.Size = new System.Drawing.Size(33, 13);
        this.lblCVersiyon.TabIndex = 3;
        this.lblCVersiyon.Text = "";
        // 
        // lblCFirma
        // 
        this.lblCFirma.Location = new System.Drawing.Point(18, 38);
        this.lblCFirma.Name = "lblCFirma";
        this.lblCFirma.Size = new System.Drawing.Size(44, 13);
        this.lblCFirma.TabIndex = 3;
        this.lblCFirma.Text = "";
        // 
        // BtnBaglanti
        // 
        this.BtnBaglanti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BtnBaglanti.Appearance.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Bold);
        this.BtnBaglanti.Appearance.Options.UseFont = true;
        this.BtnBaglanti.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnBaglanti.ImageOptions.Image")));
        this.BtnBaglanti.Location = new System.Drawing.Point(871, 12);
        this.BtnBaglanti.Name = "BtnBaglanti";
        this.BtnBaglanti.Size = new System.Drawing.Size(111, 88);
        this.BtnBaglanti.TabIndex = 6;
        this.BtnBaglanti.Text = "";
        this.BtnBaglanti.Click += new System.EventHandler(this.BtnBaglanti_Click);
        // 
        // tcAktarim
        // 
        this.tcAktarim.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tcAktarim.Location = new System.Drawing.Point(12, 106);
        this.tcAktarim.Name = "tcAktarim";
        this.tcAktarim.SelectedTabPage = this.tpStok;
        this.tcAktarim.Size = new System.Drawing.Size(970, 507);
        this.tcAktarim.TabIndex = 7;
        this.tcAktarim.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tpStok,
        this.tpCari,
        this.tpSekme3,
        this.tpSekme4});
        // 
        // tpStok
        // 
        this.tpStok.Controls.Add(this.gcStoklar);
        this.tpStok.Controls.Add(this.pnlStok);
        this.tpStok.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tpStok.ImageOptions.Image")));
        this.tpStok.Name = "tpStok";
        this.tpStok.Size = new System.Drawing.Size(968, 479);
        this.tpStok.Text = "";
        // 
        // gcStoklar
        // 
        this.gcStoklar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcStoklar.Location = new System.Drawing.Point(0, 0);
        this.gcStoklar.MainView = this.gvStoklar;
        this.gcStoklar.Name = "gcStoklar";
        this.gcStoklar.Size = new System.Drawing.Size(968, 423);
        this.gcStoklar.TabIndex = 1;
        this.gcStoklar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvStoklar});
        // 
        // gvStoklar
        // 
        this.gvStoklar.GridControl = this.gcStoklar;
        this.gvStoklar.Name = "gvStoklar";
        this.gvStoklar.OptionsView.ShowFooter = true;
        this.gvStoklar.OptionsView.ShowGroupPanel = false;
        // 
        // pnlStok
        // 
        this.pnlStok.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
        this.pnlStok.Appearance.Options.UseBackColor = true;
        this.pnlStok.Controls.Add(this.pbProgress);
        this.pnlStok.Controls.Add(this.BtnStokAktar);
        this.pnlStok.Controls.Add(this.BtnStokGetir);
        this.pnlStok.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlStok.Location = new System.Drawing.Point(0, 423);
        this.pnlStok.Name = "pnlStok";
        this.pnlStok.Size = new System.Drawing.Size(968, 56);
        this.pnlStok.TabIndex = 0;
        // 
        // pbProgress
        // 
        this.pbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pbProgress.Location = new System.Drawing.Point(309, 6);
        this.pbProgress.Name = "pbProgress";
        this.pbProgress.Properties.ShowTitle = true;
        this.pbProgress.Size = new System.Drawing.Size(654, 45);
        this.pbProgress.TabIndex = 2;
        // 
        // BtnStokAktar
        // 
        this.BtnStokAktar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnStokAktar.ImageOptions.Image")));
        this.BtnStokAktar.Location = new System.Drawing.Point(142, 6);
        this.BtnStokAktar.Name = "BtnStokAktar";
        this.BtnStokAktar.Size = new System.Drawing.Size(161, 45);
        this.BtnStokAktar.TabIndex = 1;
        this.BtnStokAktar.Text = "";
        this.BtnStokAktar.Click += new System.EventHandler(this.BtnStokAktar_Click);
        // 
        // BtnStokGetir
        // 
        this.BtnStokGetir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnStokGetir.ImageOptions.Image")));
        this.BtnStokGetir.Location = new System.Drawing.Point(5, 6);
        this.BtnStokGetir.Name = "BtnStokGetir";
        this.BtnStokGetir.Size = new System.Drawing.Size(131, 45);
        this.BtnStokGetir.TabIndex = 0;
        this.BtnStokGetir.Text = "";
        this.BtnStokGetir.Click += new System.EventHandler(this.BtnStokGetir_Click);
        // 
        // tpCari
        // 
        this.tpCari.Controls.Add(this.gcCariHesaplar);
        this.tpCari.Controls.Add(this.pnlCari);
        this.tpCari.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tpCari.ImageOptions.Image")));
        this.tpCari.Name = "tpCari";
        this.tpCari.Size = new System.Drawing.Size(968, 479);
        this.tpCari.Text = "";
        // 
        // gcCariHesaplar
        // 
        this.gcCariHesaplar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcCariHesaplar.Location = new System.Drawing.Point(0, 0);
        this.gcCariHesaplar.MainView = this.gvCariHesaplar;
        this.gcCariHesaplar.Name = "gcCariHesaplar";
        this.gcCariHesaplar.Size = new System.Drawing.Size(968, 423);
        this.gcCariHesaplar.TabIndex = 3;
        this.gcCariHesaplar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvCariHesaplar});
        // 
        // gvCariHesaplar
        // 
        this.gvCariHesaplar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colCari1,
        this.colCari2,
        this.colCari3,
        this.colCari4,
        this.colCari5,
        this.colCari6,
        this.colCari7});
        this.gvCariHesaplar.GridControl = this.gcCariHesaplar;
        this.gvCariHesaplar.Name = "gvCariHesaplar";
        this.gvCariHesaplar.OptionsView.ShowFooter = true;
        this.gvCariHesaplar.OptionsView.ShowGroupPanel = false;
        // 
        // colCari1
        // 
        this.colCari1.Caption = "";
        this.colCari1.FieldName = "CariKodu";
        this.colCari1.Name = "colCari1";
        this.colCari1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "", "")});
        this.colCari1.Visible = true;
        this.colCari1.VisibleIndex = 0;
        // 
        // colCari2
        // 
        this.colCari2.Caption = "";
        this.colCari2.FieldName = "CariAdi";
        this.colCari2.Name = "colCari2";
        this.colCari2.Visible = true;
        this.colCari2.VisibleIndex = 1;
        // 
        // colCari3
        // 
        this.colCari3.Caption = "";
        this.colCari3.FieldName = "VergiDairesi";
        this.colCari3.Name = "colCari3";
        this.colCari3.Visible = true;
        this.colCari3.VisibleIndex = 2;
        // 
        // colCari4
        // 
        this.colCari4.Caption = "";
        this.colCari4.FieldName = "VergiTcNo";
        this.colCari4.Name = "colCari4";
        this.colCari4.Visible = true;
        this.colCari4.VisibleIndex = 3;
        // 
        // colCari5
        // 
        this.colCari5.Caption = "";
        this.colCari5.FieldName = "Il";
        this.colCari5.Name = "colCari5";
        this.colCari5.Visible = true;
        this.colCari5.VisibleIndex = 4;
        // 
        // colCari6
        // 
        this.colCari6.Caption = "";
        this.colCari6.FieldName = "Ilce";
        this.colCari6.Name = "colCari6";
        this.colCari6.Visible = true;
        this.colCari6.VisibleIndex = 5;
        // 
        // colCari7
        // 
        this.colCari7.Caption = "";
        this.colCari7.FieldName = "Bakiye";
        this.colCari7.Name = "colCari7";
        this.colCari7.Visible = true;
        this.colCari7.VisibleIndex = 6;
        // 
        // pnlCari
        // 
        this.pnlCari.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
        this.pnlCari.Appearance.Options.UseBackColor = true;
        this.pnlCari.Controls.Add(this.pbCari);
        this.pnlCari.Controls.Add(this.BtnCariKaydet);
        this.pnlCari.Controls.Add(this.BtnCariGetir);
        this.pnlCari.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlCari.Location = new System.Drawing.Point(0, 423);
        this.pnlCari.Name = "pnlCari";
        this.pnlCari.Size = new System.Drawing.Size(968, 56);
        this.pnlCari.TabIndex = 2;
        // 
        // pbCari
        // 
        this.pbCari.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pbCari.Location = new System.Drawing.Point(309, 6);
        this.pbCari.Name = "pbCari";
        this.pbCari.Properties.ShowTitle = true;
        this.pbCari.Size = new System.Drawing.Size(654, 45);
        this.pbCari.TabIndex = 2;
        // 
        // BtnCariKaydet
        // 
        this.BtnCariKaydet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnCariKaydet.ImageOptions.Image")));
        this.BtnCariKaydet.Location = new System.Drawing.Point(142, 6);
        this.BtnCariKaydet.Name = "BtnCariKaydet";
        this.BtnCariKaydet.Size = new System.Drawing.Size(161, 45);
        this.BtnCariKaydet.TabIndex = 1;
        this.BtnCariKaydet.Text = "";
        this.BtnCariKaydet.Click += new System.EventHandler(this.BtnCariKaydet_Click);
        // 
        // BtnCariGetir
        // 
        this.BtnCariGetir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnCariGetir.ImageOptions.Image")));
        this.BtnCariGetir.Location = new System.Drawing.Point(5, 6);
        this.BtnCariGetir.Name = "BtnCariGetir";
        this.BtnCariGetir.Size = new System.Drawing.Size(131, 45);
        this.BtnCariGetir.TabIndex = 0;
        this.BtnCariGetir.Text = "";
        this.BtnCariGetir.Click += new System.EventHandler(this.BtnCariGetir_Click);
        // 
        // tpSekme3
        // 
        this.tpSekme3.Controls.Add(this.gcSekme3);
        this.tpSekme3.Controls.Add(this.pnlSekme3);
        this.tpSekme3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tpSekme3.ImageOptions.Image")));
        this.tpSekme3.Name = "tpSekme3";
        this.tpSekme3.PageVisible = false;
        this.tpSekme3.Size = new System.Drawing.Size(968, 479);
        this.tpSekme3.Text = "";
        // 
        // gcSekme3
        // 
        this.gcSekme3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcSekme3.Location = new System.Drawing.Point(0, 0);
        this.gcSekme3.MainView = this.gvSekme3;
        this.gcSekme3.Name = "gcSekme3";
        this.gcSekme3.Size = new System.Drawing.Size(968, 423);
        this.gcSekme3.TabIndex = 7;
        this.gcSekme3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvSekme3});
        // 
        // gvSekme3
        // 
        this.gvSekme3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colSekme3_1,
        this.colSekme3_2,
        this.colSekme3_3,
        this.colSekme3_4,
        this.colSekme3_5});
        this.gvSekme3.GridControl = this.gcSekme3;
        this.gvSekme3.Name = "gvSekme3";
        this.gvSekme3.OptionsView.ShowFooter = true;
        this.gvSekme3.OptionsView.ShowGroupPanel = false;
        // 
        // colSekme3_1
        // 
        this.colSekme3_1.Caption = "";
        this.colSekme3_1.FieldName = "";
        this.colSekme3_1.Name = "colSekme3_1";
        this.colSekme3_1.Visible = true;
        this.colSekme3_1.VisibleIndex = 0;
        // 
        // colSekme3_2
        // 
        this.colSekme3_2.Caption = "";
        this.colSekme3_2.FieldName = "";
        this.colSekme3_2.Name = "colSekme3_2";
        this.colSekme3_2.Visible = true;
        this.colSekme3_2.VisibleIndex = 1;
        // 
        // colSekme3_3
        // 
        this.colSekme3_3.Caption = "";
        this.colSekme3_3.FieldName = "";
        this.colSekme3_3.Name = "colSekme3_3";
        this.colSekme3_3.Visible = true;
        this.colSekme3_3.VisibleIndex = 2;
        // 
        // colSekme3_4
        // 
        this.colSekme3_4.Caption = "";
        this.colSekme3_4.FieldName = "";
        this.colSekme3_4.Name = "colSekme3_4";
        this.colSekme3_4.Visible = true;
        this.colSekme3_4.VisibleIndex = 3;
        // 
        // colSekme3_5
        // 
        this.colSekme3_5.Caption = "";
        this.colSekme3_5.FieldName = "";
        this.colSekme3_5.Name = "colSekme3_5";
        this.colSekme3_5.Visible = true;
        this.colSekme3_5.VisibleIndex = 4;
        // 
        // pnlSekme3
        // 
        this.pnlSekme3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
        this.pnlSekme3.Appearance.Options.UseBackColor = true;
        this.pnlSekme3.Controls.Add(this.pbSekme3);
        this.pnlSekme3.Controls.Add(this.BtnSekme3Aktar);
        this.pnlSekme3.Controls.Add(this.BtnSekme3Getir);
        this.pnlSekme3.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlSekme3.Location = new System.Drawing.Point(0, 423);
        this.pnlSekme3.Name = "pnlSekme3";
        this.pnlSekme3.Size = new System.Drawing.Size(968, 56);
        this.pnlSekme3.TabIndex = 6;
        // 
        // pbSekme3
        // 
        this.pbSekme3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pbSekme3.Location = new System.Drawing.Point(309, 6);
        this.pbSekme3.Name = "pbSekme3";
        this.pbSekme3.Properties.ShowTitle = true;
        this.pbSekme3.Size = new System.Drawing.Size(654, 45);
        this.pbSekme3.TabIndex = 2;
        // 
        // BtnSekme3Aktar
        // 
        this.BtnSekme3Aktar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSekme3Aktar.ImageOptions.Image")));
        this.BtnSekme3Aktar.Location = new System.Drawing.Point(142, 6);
        this.BtnSekme3Aktar.Name = "BtnSekme3Aktar";
        this.BtnSekme3Aktar.Size = new System.Drawing.Size(161, 45);
        this.BtnSekme3Aktar.TabIndex = 1;
        this.BtnSekme3Aktar.Text = "";
        // 
        // BtnSekme3Getir
        // 
        this.BtnSekme3Getir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSekme3Getir.ImageOptions.Image")));
        this.BtnSekme3Getir.Location = new System.Drawing.Point(5, 6);
        this.BtnSekme3Getir.Name = "BtnSekme3Getir";
        this.BtnSekme3Getir.Size = new System.Drawing.Size(131, 45);
        this.BtnSekme3Getir.TabIndex = 0;
        this.BtnSekme3Getir.Text = "";
        // 
        // tpSekme4
        // 
        this.tpSekme4.Controls.Add(this.gcSekme4);
        this.tpSekme4.Controls.Add(this.pnlSekme4);
        this.tpSekme4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tpSekme4.ImageOptions.Image")));
        this.tpSekme4.Name = "tpSekme4";
        this.tpSekme4.PageVisible = false;
        this.tpSekme4.Size = new System.Drawing.Size(968, 479);
        this.tpSekme4.Text = "";
        // 
        // gcSekme4
        // 
        this.gcSekme4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gcSekme4.Location = new System.Drawing.Point(0, 0);
        this.gcSekme4.MainView = this.gvSekme4;
        this.gcSekme4.Name = "gcSekme4";
        this.gcSekme4.Size = new System.Drawing.Size(968, 423);
        this.gcSekme4.TabIndex = 5;
        this.gcSekme4.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gvSekme4});
        // 
        // gvSekme4
        // 
        this.gvSekme4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colSekme4_1,
        this.colSekme4_2,
        this.colSekme4_3,
        this.colSekme4_4,
        this.colSekme4_5,
        this.colSekme4_6});
        this.gvSekme4.GridControl = this.gcSekme4;
        this.gvSekme4.Name = "gvSekme4";
        this.gvSekme4.OptionsView.ShowFooter = true;
        this.gvSekme4.OptionsView.ShowGroupPanel = false;
        // 
        // colSekme4_1
        // 
        this.colSekme4_1.Caption = "";
        this.colSekme4_1.FieldName = "";
        this.colSekme4_1.Name = "colSekme4_1";
        this.colSekme4_1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
        new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "", "")});
        this.colSekme4_1.Visible = true;
        this.colSekme4_1.VisibleIndex = 0;
        // 
        // colSekme4_2
        // 
        this.colSekme4_2.Caption = "";
        this.colSekme4_2.FieldName = "";
        this.colSekme4_2.Name = "colSekme4_2";
        this.colSekme4_2.Visible = true;
        this.colSekme4_2.VisibleIndex = 1;
        // 
        // colSekme4_3
        // 
        this.colSekme4_3.Caption = "";
        this.colSekme4_3.FieldName = "";
        this.colSekme4_3.Name = "colSekme4_3";
        this.colSekme4_3.Visible = true;
        this.colSekme4_3.VisibleIndex = 2;
        // 
        // colSekme4_4
        // 
        this.colSekme4_4.Caption = "";
        this.colSekme4_4.FieldName = "";
        this.colSekme4_4.Name = "colSekme4_4";
        this.colSekme4_4.Visible = true;
        this.colSekme4_4.VisibleIndex = 3;
        // 
        // colSekme4_5
        // 
        this.colSekme4_5.Caption = "";
        this.colSekme4_5.FieldName = "";
        this.colSekme4_5.Name = "colSekme4_5";
        this.colSekme4_5.Visible = true;
        this.colSekme4_5.VisibleIndex = 4;
        // 
        // colSekme4_6
        // 
        this.colSekme4_6.Caption = "";
        this.colSekme4_6.FieldName = "";
        this.colSekme4_6.Name = "colSekme4_6";
        this.colSekme4_6.Visible = true;
        this.colSekme4_6.VisibleIndex = 5;
        // 
        // pnlSekme4
        // 
        this.pnlSekme4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
        this.pnlSekme4.Appearance.Options.UseBackColor = true;
        this.pnlSekme4.Controls.Add(this.pbSekme4);
        this.pnlSekme4.Controls.Add(this.BtnSekme4Aktar);
        this.pnlSekme4.Controls.Add(this.BtnSekme4Getir);
        this.pnlSekme4.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlSekme4.Location = new System.Drawing.Point(0, 423);
        this.pnlSekme4.Name = "pnlSekme4";
        this.pnlSekme4.Size = new System.Drawing.Size(968, 56);
        this.pnlSekme4.TabIndex = 4;
        // 
        // pbSekme4
        // 
        this.pbSekme4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pbSekme4.Location = new System.Drawing.Point(309, 6);
        this.pbSekme4.Name = "pbSekme4";
        this.pbSekme4.Properties.ShowTitle = true;
        this.pbSekme4.Size = new System.Drawing.Size(654, 45);
        this.pbSekme4.TabIndex = 2;
        // 
        // BtnSekme4Aktar
        // 
        this.BtnSekme4Aktar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSekme4Aktar.ImageOptions.Image")));
        this.BtnSekme4Aktar.Location = new System.Drawing.Point(142, 6);
        this.BtnSekme4Aktar.Name = "BtnSekme4Aktar";
        this.BtnSekme4Aktar.Size = new System.Drawing.Size(161, 45);
        this.BtnSekme4Aktar.TabIndex = 1;
        this.BtnSekme4Aktar.Text = "";
        // 
        // BtnSekme4Getir
        // 
        this.BtnSekme4Getir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnSekme4Getir.ImageOptions.Image")));
        this.BtnSekme4Getir.Location = new System.Drawing.Point(5, 6);
        this.BtnSekme4Getir.Name = "BtnSekme4Getir";
        this.BtnSekme4Getir.Size = new System.Drawing.Size(131, 45);
        this.BtnSekme4Getir.TabIndex = 0;
        this.BtnSekme4Getir.Text = "";
        // 
        // frmAktarim
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(994, 625);
        this.Controls.Add(this.tcAktarim);
        this.Controls.Add(this.BtnBaglanti);
        this.Controls.Add(this.grpKaynak);
        this.Controls.Add(this.grpBrineria);
        this.Name = "frmAktarim";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "";
        this.Shown += new System.EventHandler(this.FrmAktarim_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.grpBrineria)).EndInit();
        this.grpBrineria.ResumeLayout(false);
        this.grpBrineria.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gODonem.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gOFirma.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grpKaynak)).EndInit();
        this.grpKaynak.ResumeLayout(false);
        this.grpKaynak.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gCFirma.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gCVersiyonYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tcAktarim)).EndInit();
        this.tcAktarim.ResumeLayout(false);
        this.tpStok.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcStoklar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvStoklar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlStok)).EndInit();
        this.pnlStok.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbProgress.Properties)).EndInit();
        this.tpCari.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcCariHesaplar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvCariHesaplar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlCari)).EndInit();
        this.pnlCari.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbCari.Properties)).EndInit();
        this.tpSekme3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcSekme3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvSekme3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlSekme3)).EndInit();
        this.pnlSekme3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbSekme3.Properties)).EndInit();
        this.tpSekme4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gcSekme4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gvSekme4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlSekme4)).EndInit();
        this.pnlSekme4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pbSekme4.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.GroupControl grpBrineria;
    private DevExpress.XtraEditors.LookUpEdit gODonem;
    private DevExpress.XtraEditors.LookUpEdit gOFirma;
    private DevExpress.XtraEditors.LabelControl lblODonem;
    private DevExpress.XtraEditors.LabelControl lblOFirma;
    private DevExpress.XtraEditors.GroupControl grpKaynak;
    private DevExpress.XtraEditors.LookUpEdit gCFirma;
    private DevExpress.XtraEditors.LookUpEdit gCVersiyonYear;
    private DevExpress.XtraEditors.LabelControl lblCVersiyon;
    private DevExpress.XtraEditors.LabelControl lblCFirma;
    private DevExpress.XtraEditors.SimpleButton BtnBaglanti;
    private DevExpress.XtraTab.XtraTabControl tcAktarim;
    private DevExpress.XtraTab.XtraTabPage tpStok;
    private DevExpress.XtraGrid.GridControl gcStoklar;
    private DevExpress.XtraGrid.Views.Grid.GridView gvStoklar;
    private DevExpress.XtraEditors.PanelControl pnlStok;
    private DevExpress.XtraEditors.ProgressBarControl pbProgress;
    private DevExpress.XtraEditors.SimpleButton BtnStokAktar;
    private DevExpress.XtraEditors.SimpleButton BtnStokGetir;
    private DevExpress.XtraTab.XtraTabPage tpCari;
    private DevExpress.XtraGrid.GridControl gcCariHesaplar;
    private DevExpress.XtraGrid.Views.Grid.GridView gvCariHesaplar;
    private DevExpress.XtraGrid.Columns.GridColumn colCari1;
    private DevExpress.XtraGrid.Columns.GridColumn colCari2;
    private DevExpress.XtraGrid.Columns.GridColumn colCari3;
    private DevExpress.XtraGrid.Columns.GridColumn colCari4;
    private DevExpress.XtraGrid.Columns.GridColumn colCari5;
    private DevExpress.XtraGrid.Columns.GridColumn colCari6;
    private DevExpress.XtraEditors.PanelControl pnlCari;
    private DevExpress.XtraEditors.ProgressBarControl pbCari;
    private DevExpress.XtraEditors.SimpleButton BtnCariKaydet;
    private DevExpress.XtraEditors.SimpleButton BtnCariGetir;
    private DevExpress.XtraTab.XtraTabPage tpSekme3;
    private DevExpress.XtraGrid.GridControl gcSekme3;
    private DevExpress.XtraGrid.Views.Grid.GridView gvSekme3;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme3_1;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme3_2;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme3_3;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme3_4;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme3_5;
    private DevExpress.XtraEditors.PanelControl pnlSekme3;
    private DevExpress.XtraEditors.ProgressBarControl pbSekme3;
    private DevExpress.XtraEditors.SimpleButton BtnSekme3Aktar;
    private DevExpress.XtraEditors.SimpleButton BtnSekme3Getir;
    private DevExpress.XtraTab.XtraTabPage tpSekme4;
    private DevExpress.XtraGrid.GridControl gcSekme4;
    private DevExpress.XtraGrid.Views.Grid.GridView gvSekme4;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme4_1;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme4_2;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme4_3;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme4_4;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme4_5;
    private DevExpress.XtraGrid.Columns.GridColumn colSekme4_6;
    private DevExpress.XtraEditors.PanelControl pnlSekme4;
    private DevExpress.XtraEditors.ProgressBarControl pbSekme4;
    private DevExpress.XtraEditors.SimpleButton BtnSekme4Aktar;
    private DevExpress.XtraEditors.SimpleButton BtnSekme4Getir;
    private DevExpress.XtraGrid.Columns.GridColumn colCari7;
}
