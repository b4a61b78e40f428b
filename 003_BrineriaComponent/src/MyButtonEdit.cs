/*
 * ButtonEdit that treats an F4 key press as a click on its first button.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Brineria.Component
{
    public class MyButtonEdit: ButtonEdit
    {
        public MyButtonEdit()
        {
            this.KeyDown += new KeyEventHandler(MyButtonEdit_KeyDown);
        }

        private void MyButtonEdit_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4)
            {
                // Needs at least one button, since index 0 is read.
                this.PerformClick(this.Properties.Buttons[0]);
            }
        }
    }
}
