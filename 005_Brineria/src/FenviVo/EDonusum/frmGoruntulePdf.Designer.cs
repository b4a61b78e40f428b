namespace FenviVo.EDonusum
{
    partial class frmGoruntulePdf
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGoruntulePdf));
            btnYazdir = new DevExpress.XtraEditors.SimpleButton();
            btnKapat = new Brineria.Component.MySimpleButtonDropDown();
            btnPdfKaydet = new DevExpress.XtraEditors.SimpleButton();
            tablePanel1 = new DevExpress.Utils.Layout.TablePanel();
            btnAltBelgeler = new DevExpress.XtraEditors.SimpleButton();
            pdfViewer1 = new DevExpress.XtraPdfViewer.PdfViewer();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnYazdir
            // 
            tablePanel1.SetColumn(btnYazdir, 1);
            btnYazdir.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            btnYazdir.Appearance.Options.UseFont = true;
            btnYazdir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnYazdir.ImageOptions.SvgImage");
            btnYazdir.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            btnYazdir.Location = new System.Drawing.Point(88, 1);
            btnYazdir.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            btnYazdir.Name = "btnYazdir";
            btnYazdir.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            tablePanel1.SetRow(btnYazdir, 0);
            btnYazdir.Size = new System.Drawing.Size(144, 38);
            btnYazdir.TabIndex = 2;
            btnYazdir.Text = "Belgeyi &Yazdır";
            btnYazdir.Click += btnYazdir_Click;
            // 
            // btnKapat
            // 
            btnKapat.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
            btnKapat.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(btnKapat, 0);
            btnKapat.Dock = DockStyle.Fill;
            btnKapat.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnKapat.ImageOptions.SvgImage");
            btnKapat.Location = new System.Drawing.Point(1, 1);
            btnKapat.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            btnKapat.MyMenu = null;
            btnKapat.Name = "btnKapat";
            btnKapat.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            tablePanel1.SetRow(btnKapat, 0);
            btnKapat.Size = new System.Drawing.Size(77, 38);
            btnKapat.TabIndex = 1;
            btnKapat.Text = "&Kapat";
            btnKapat.Click += btnKapat_Click;
            // 
            // btnPdfKaydet
            // 
            btnPdfKaydet.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            btnPdfKaydet.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(btnPdfKaydet, 2);
            btnPdfKaydet.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnPdfKaydet.ImageOptions.SvgImage");
            btnPdfKaydet.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            btnPdfKaydet.Location = new System.Drawing.Point(244, 3);
            btnPdfKaydet.Name = "btnPdfKaydet";
            btnPdfKaydet.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            tablePanel1.SetRow(btnPdfKaydet, 0);
            btnPdfKaydet.Size = new System.Drawing.Size(106, 34);
            btnPdfKaydet.TabIndex = 0;
            btnPdfKaydet.Text = "PDF &Kaydet";
            btnPdfKaydet.Click += btnPdfKaydet_Click;
            // 
            // tablePanel1
            // 
            tablePanel1.Appearance.BackColor = System.Drawing.Color.SlateGray;
            tablePanel1.Appearance.Options.UseBackColor = true;
            tablePanel1.Columns.AddRange(new DevExpress.Utils.Layout.TablePanelColumn[] { new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 86.53F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 153.97F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 110.25F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.AutoSize, 104.05F), new DevExpress.Utils.Layout.TablePanelColumn(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 121.2F) });
            tablePanel1.Controls.Add(btnAltBelgeler);
            tablePanel1.Controls.Add(btnYazdir);
            tablePanel1.Controls.Add(btnPdfKaydet);
            tablePanel1.Controls.Add(btnKapat);
            tablePanel1.Dock = DockStyle.Bottom;
            tablePanel1.Location = new System.Drawing.Point(0, 654);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Padding = new System.Windows.Forms.Padding(1);
            tablePanel1.Rows.AddRange(new DevExpress.Utils.Layout.TablePanelRow[] { new DevExpress.Utils.Layout.TablePanelRow(DevExpress.Utils.Layout.TablePanelEntityStyle.Relative, 26F) });
            tablePanel1.Size = new System.Drawing.Size(836, 40);
            tablePanel1.TabIndex = 764;
            tablePanel1.UseSkinIndents = true;
            // 
            // btnAltBelgeler
            // 
            btnAltBelgeler.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            btnAltBelgeler.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(btnAltBelgeler, 4);
            btnAltBelgeler.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnAltBelgeler.ImageOptions.SvgImage");
            btnAltBelgeler.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            btnAltBelgeler.Location = new System.Drawing.Point(716, 3);
            btnAltBelgeler.Name = "btnAltBelgeler";
            btnAltBelgeler.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            tablePanel1.SetRow(btnAltBelgeler, 0);
            btnAltBelgeler.Size = new System.Drawing.Size(117, 34);
            btnAltBelgeler.TabIndex = 765;
            btnAltBelgeler.Text = "Alt Belgeler";
            btnAltBelgeler.Click += btnAltBelgeler_Click;
            // 
            // pdfViewer1
            // 
            pdfViewer1.Dock = DockStyle.Fill;
            pdfViewer1.Location = new System.Drawing.Point(0, 0);
            pdfViewer1.Name = "pdfViewer1";
            pdfViewer1.Size = new System.Drawing.Size(836, 654);
            pdfViewer1.TabIndex = 765;
            // 
            // frmGoruntulePdf
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnKapat;
            ClientSize = new System.Drawing.Size(836, 694);
            Controls.Add(pdfViewer1);
            Controls.Add(tablePanel1);
            IconOptions.Image = (System.Drawing.Image)resources.GetObject("frmGoruntulePdf.IconOptions.Image");
            Name = "frmGoruntulePdf";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "EFatura Önizleme";
            KeyDown += frmGoruntulePdf_KeyDown;
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        private DevExpress.XtraEditors.SimpleButton btnYazdir;
        private Brineria.Component.MySimpleButtonDropDown btnKapat;
        private DevExpress.XtraEditors.SimpleButton btnPdfKaydet;
        private DevExpress.Utils.Layout.TablePanel tablePanel1;
        private DevExpress.XtraEditors.SimpleButton btnAltBelgeler;
        private DevExpress.XtraPdfViewer.PdfViewer pdfViewer1;

        #endregion
    }
}
