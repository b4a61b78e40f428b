using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// Uzun süren işlemlerde gösterilen bekleme penceresi. Tek bir pencere vardır: Goster açar,
/// MesajDegistir açık pencerenin yazısını değiştirir, Kapat kapatır.
/// </summary>
public class BeklemeForm : XtraForm
{
    private static BeklemeForm acik;
    private Label lblMesaj;

    private BeklemeForm()
    {
        lblMesaj = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Lütfen bekleyiniz..." };
        Controls.Add(lblMesaj);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        ClientSize = new Size(320, 90);
        StartPosition = FormStartPosition.CenterScreen;
        ShowInTaskbar = false;
        TopMost = true;
    }

    public static void Goster()
    {
        if (acik == null || acik.IsDisposed)
            acik = new BeklemeForm();
        acik.Show();
        // The caller keeps the UI thread busy, so the window is painted now.
        acik.Refresh();
    }

    public static void MesajDegistir(string mesaj)
    {
        if (acik == null || acik.IsDisposed)
            return;
        acik.lblMesaj.Text = mesaj;
        acik.Refresh();
    }

    public static void Kapat()
    {
        acik?.Close();
        acik = null;
    }
}
