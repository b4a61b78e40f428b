/*
 * Shows one user control at a time in a shared static panel, either stretched to fill it or
 * centred at its own size.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.EDonusum.Yardimcilar;

namespace Brineria.EDonusum.YardimciAraclar;

public static class ucAcici
{
    /// <summary>
    /// Must be set before ViewYukle is called.
    /// </summary>
    public static PanelControl panelGoster;
    public static void ViewYukle(UserControl userControl, bool ortala = false)
    {
        panelGoster.Controls.Clear();
        panelGoster.Controls.Add(userControl);
        if (ortala)
        {
            userControl.Anchor = AnchorStyles.None;
            // Example: a panel 800 wide and a control 300 wide give Left (800 - 300) / 2 = 250.
            userControl.Left = (panelGoster.Width - userControl.Width) / 2;
            userControl.Top = (panelGoster.Height - userControl.Height) / 2;
        }
        else userControl.Dock = DockStyle.Fill;
        userControl.BringToFront();
    }
}
