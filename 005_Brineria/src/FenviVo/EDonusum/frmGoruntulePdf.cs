/*
 * Shows a PDF in a viewer with buttons to print, save a copy and close. PdfGoster must be called
 * after construction to load the file and set the invoice number used in the title and the default
 * save name.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace FenviVo.EDonusum
{
    public partial class frmGoruntulePdf : XtraForm
    {
        /// <summary>
        /// Set only by PdfGoster and empty until then, so saving earlier would suggest ".pdf" as
        /// the file name.
        /// </summary>
        string faturaNo;
        public frmGoruntulePdf()
        {
            InitializeComponent();
            // Ctrl+P reaches the form's KeyDown whichever control has the focus.
            KeyPreview = true;
        }
        /// <summary>
        /// Loads the file at pdfyol and fits the page to the viewer's width.
        /// </summary>
        public void PdfGoster(string pdfyol,string fno)
        {
            faturaNo = fno;
            this.Text = "EFatura Önizleme " + faturaNo;
            pdfViewer1.LoadDocument(pdfyol);
            pdfViewer1.Dock = DockStyle.Fill;
            pdfViewer1.Padding = new Padding(0);
            pdfViewer1.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToWidth;
        }
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            pdfViewer1.Print();
        }
        private void frmGoruntulePdf_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P goes through the button, so it behaves exactly like clicking Print.
            if (e.Control && e.KeyCode == Keys.P)
            {
                btnYazdir.PerformClick();
            }
        }
        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnPdfKaydet_Click(object sender, EventArgs e)
        {
            using SaveFileDialog sf = new SaveFileDialog()
            {
                Filter = "Adobe PDF Dosyası(*.pdf)| *.pdf",
                FileName = faturaNo + ".pdf"
            };
            // Cancelling the dialog saves nothing and shows no message.
            if (sf.ShowDialog() == DialogResult.OK)
            {
                pdfViewer1.SaveDocument(sf.FileName);
                XtraMessageBox.Show("EFatura PDF Dosyası Kaydedildi");
            }

        }

        private void btnAltBelgeler_Click(object sender, EventArgs e)
        {

        }
    }
}
