using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component;

public sealed partial class DualGridForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        this.SaveButton = new SimpleButton { Text = "Kaydet", Dock = DockStyle.Right, Width = 90 };
        this.closeButton = new SimpleButton { Text = "Kapat", Dock = DockStyle.Right, Width = 90 };
        this.firstGroup = new GroupControl { Dock = DockStyle.Top, Height = 260 };
        this.secondGroup = new GroupControl { Dock = DockStyle.Fill };
        this.firstGrid = new MyDataGridView { Dock = DockStyle.Fill };
        this.secondGrid = new MyDataGridView { Dock = DockStyle.Fill };
        this.firstView = (MyGridView)this.firstGrid.MainView;
        this.secondView = (MyGridView)this.secondGrid.MainView;
        this.closeButton.Click += (s, e) => Close();
        this.firstGroup.Controls.Add(this.firstGrid);
        this.secondGroup.Controls.Add(this.secondGrid);
        this.panel.Controls.Add(this.SaveButton);
        this.panel.Controls.Add(this.closeButton);
        this.ClientSize = new Size(800, 560);
        this.Controls.Add(this.secondGroup);
        this.Controls.Add(this.firstGroup);
        this.Controls.Add(this.panel);
        this.Name = "DualGridForm";
    }
}
