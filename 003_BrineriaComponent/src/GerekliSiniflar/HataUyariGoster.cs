/*
 * Displays an error message in a modal dialog and disposes it once closed.
 */
using System.Windows.Forms;

namespace Brineria.Component.GerekliSiniflar
{
    /// <summary>
    /// Hata veya Uyarı göstermek içindir.
    /// </summary>
    public static class HataUyariGoster
    {
        public static void HataGoster(string mesaj, string baslik="")
        {
            using(frmHataUyari f = new frmHataUyari(mesaj, baslik))
            {
                // Blocks until the user closes the form.
                f.ShowDialog();
            }
        }

    }
}
