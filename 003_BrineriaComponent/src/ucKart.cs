using System.Windows.Forms;

namespace Brineria.Component
{
    /// <summary>
    /// Rapor listesinin kart filtresi; yalnızca alan olarak tanımlıdır, üyesi kullanılmaz.
    /// </summary>
    public class ucKart : UserControl
    {
    }
}
