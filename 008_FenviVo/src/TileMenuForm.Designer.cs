using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

public sealed partial class TileMenuForm
{
    /// <summary>
    /// Builds the form: the heading with its close button over one tab page that holds the tiles.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panelControl1 = new PanelControl { Dock = DockStyle.Top, Height = 44 };
        this.lblExpandedGroupBoxText = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Fill, Padding = new Padding(8, 12, 0, 0) };
        this.lblExpandedGroupBoxText.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
        this.panelControl2 = new PanelControl { Dock = DockStyle.Right, Width = 200 };
        this.labelControl1 = new LabelControl { Text = "Raporlar", Location = new Point(8, 14) };
        this.simpleButton1 = new SimpleButton { Text = "Kapat", Location = new Point(110, 8), Size = new Size(80, 28) };
        this.xtraTabControl1 = new XtraTabControl { Dock = DockStyle.Fill };
        this.reportsPage = new XtraTabPage();
        this.tileControl1 = new TileControl { Dock = DockStyle.Fill };
        this.SuspendLayout();
        this.simpleButton1.Click += new EventHandler((s, e) => this.Close());
        this.panelControl2.Controls.Add(this.labelControl1);
        this.panelControl2.Controls.Add(this.simpleButton1);
        this.panelControl1.Controls.Add(this.lblExpandedGroupBoxText);
        this.panelControl1.Controls.Add(this.panelControl2);
        this.reportsPage.Controls.Add(this.tileControl1);
        this.xtraTabControl1.TabPages.Add(this.reportsPage);
        this.ClientSize = new Size(1000, 640);
        this.Controls.Add(this.xtraTabControl1);
        this.Controls.Add(this.panelControl1);
        this.Name = "TileMenuForm";
        this.Text = "Raporlar";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// A tile opens the chosen report's list screen in the main window under its title.
    /// </summary>
    private void Tile_ItemClick(object sender, TileItemEventArgs e)
    {
        var rapor = (ItemDraft)e.Item.Tag;
        FormYonetici.Current.FormAc(new ReportListForm(rapor) { Text = rapor.GetTitle() });
    }
}
