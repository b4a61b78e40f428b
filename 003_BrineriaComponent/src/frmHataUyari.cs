using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Brineria.Component
{
    /// <summary>
    /// Hata veya uyarı mesajını gösteren pencere; Tamam ile kapanır.
    /// </summary>
    public class frmHataUyari : XtraForm
    {
        public MemoEdit txtmesaj;
        private SimpleButton btnTamam;

        public frmHataUyari(string mesaj, string baslik)
        {
            txtmesaj = new MemoEdit { Dock = DockStyle.Fill, ReadOnly = true, TabStop = false, Text = mesaj };
            btnTamam = new SimpleButton { Dock = DockStyle.Bottom, Height = 30, Text = "Tamam", DialogResult = DialogResult.OK };
            Controls.Add(txtmesaj);
            Controls.Add(btnTamam);
            AcceptButton = btnTamam;
            CancelButton = btnTamam;
            Text = baslik;
            ClientSize = new System.Drawing.Size(400, 180);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
        }
    }
}
