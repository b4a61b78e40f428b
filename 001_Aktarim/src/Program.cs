using System.Windows.Forms;

namespace Aktarim;

static class Program
{
    [STAThread]
    static void Main() => Application.Run(new frmAktarim());
}
