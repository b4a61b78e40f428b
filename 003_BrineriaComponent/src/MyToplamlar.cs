using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Brineria.Component
{
    /// <summary>
    /// Toplam paneli: biçimlendirilmiş bir tutarı sağa yaslı gösterir.
    /// </summary>
    public class MyToplamlar : UserControl
    {
        private LabelControl labelTutar;

        public MyToplamlar()
        {
            labelTutar = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None, TextAlign = ContentAlignment.MiddleRight };
            labelTutar.Font = new Font("Calibri", 12, FontStyle.Bold);
            Controls.Add(labelTutar);
        }

        public string panelTutar
        {
            get { return labelTutar.Text; }
            set { labelTutar.Text = value; }
        }
    }
}
