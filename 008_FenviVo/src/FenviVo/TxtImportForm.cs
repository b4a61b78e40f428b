namespace FenviVo
{
    public sealed partial class TxtImportForm : global::Brineria.Component.Formlar.GenelFormBase
    {
        public System.Collections.Generic.List<FenviVo.Ortak.DosyaTxtUrun> importedProducts = new System.Collections.Generic.List<FenviVo.Ortak.DosyaTxtUrun>();
        private string adresGiris;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.GroupControl UsbVeriAlZiyan;
        private Brineria.Component.MyDataGridView TeraziVeri;
        private Brineria.Component.MyGridView gridView8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn77;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn78;
        private DevExpress.XtraEditors.LabelControl labelControl235;
        private Brineria.Component.MyButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl236;
        private DevExpress.XtraEditors.TextEdit textEdit148;
        private DevExpress.XtraEditors.RadioGroup comboBoxEdit13;
        private DevExpress.XtraEditors.LabelControl labelControl237;
        private DevExpress.XtraEditors.TextEdit textEdit150;
        private DevExpress.XtraEditors.SimpleButton simpleButton75;
        private DevExpress.XtraEditors.LabelControl labelControl240;
        private DevExpress.XtraEditors.TextEdit textEdit175;
        private DevExpress.XtraEditors.PanelControl CommandButtonPanel;
        private DevExpress.XtraEditors.SimpleButton uygunal;

        #region Windows Form Designer generated code
        /// <summary>
        /// Constructor
        /// </summary>
        public TxtImportForm(string SirketAdresi)
        {
            InitializeComponent();
            this.adresGiris = SirketAdresi;
            this.buttonEdit1.Text = this.adresGiris;


        }
        #endregion

   
    }
}
