// Stand-in for WinForms' TaskDialog (.NET 5+, not in Mono's WinForms): the members 006's inpWrapper
// uses. ShowDialog shows a real modal window with the page's heading, text, icon and buttons and
// returns the button that was clicked.
using System.Drawing;

namespace System.Windows.Forms;

public enum TaskDialogStartupLocation { CenterScreen, CenterOwner }

public sealed class TaskDialogIcon
{
    public static TaskDialogIcon Warning { get; } = new(SystemIcons.Warning);
    public TaskDialogIcon(Icon icon) => Icon = icon;
    public Icon Icon { get; }
}

public sealed class TaskDialogButton
{
    public TaskDialogButton(string text, bool enabled = true, bool allowCloseDialog = true) =>
        (Text, Enabled, AllowCloseDialog) = (text, enabled, allowCloseDialog);
    public string Text { get; set; }
    public bool Enabled { get; set; }
    public bool AllowCloseDialog { get; set; }
}

public sealed class TaskDialogPage
{
    public string Caption { get; set; }
    public string Heading { get; set; }
    public string Text { get; set; }
    public TaskDialogIcon Icon { get; set; }
    public List<TaskDialogButton> Buttons { get; } = new();
}

public static class TaskDialog
{
    /// <summary>
    /// The window can only be left through one of the page's buttons that closes the dialog.
    /// </summary>
    public static TaskDialogButton ShowDialog(TaskDialogPage page,
        TaskDialogStartupLocation startupLocation = TaskDialogStartupLocation.CenterOwner)
    {
        TaskDialogButton secilen = null;
        using var form = new Form
        {
            Text = page.Caption, ControlBox = false, FormBorderStyle = FormBorderStyle.FixedDialog,
            AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, ShowInTaskbar = false,
            StartPosition = startupLocation == TaskDialogStartupLocation.CenterOwner
                ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen
        };
        var duzen = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(12) };
        if (page.Icon != null)
            duzen.Controls.Add(new PictureBox { Image = page.Icon.Icon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
        var yazilar = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
        yazilar.Controls.Add(new Label { Text = page.Heading, AutoSize = true, Font = new Font(form.Font.FontFamily, 11f, FontStyle.Bold) });
        yazilar.Controls.Add(new Label { Text = page.Text, AutoSize = true, MaximumSize = new Size(420, 0) });
        duzen.Controls.Add(yazilar, 1, 0);
        var dugmeler = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
        foreach (var b in Enumerable.Reverse(page.Buttons))
        {
            var dugme = new Button { Text = b.Text, Enabled = b.Enabled, AutoSize = true };
            dugme.Click += (_, _) =>
            {
                secilen = b;
                if (b.AllowCloseDialog) form.Close();
            };
            dugmeler.Controls.Add(dugme);
        }
        duzen.Controls.Add(dugmeler, 0, 1);
        duzen.SetColumnSpan(dugmeler, 2);
        form.Controls.Add(duzen);
        form.FormClosing += (_, e) => e.Cancel = secilen == null;
        form.ShowDialog();
        return secilen;
    }
}
