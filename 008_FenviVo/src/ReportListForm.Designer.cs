using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component;

public sealed partial class ReportListForm
{
    /// <summary>
    /// Builds the form: heading and title, the card filters, the report grid, and the footer with
    /// the four action buttons. The close button closes the screen; the others are left to the
    /// code that opens it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.headerPanel = new Panel { Dock = DockStyle.Top, Height = 48, BackColor = Color.SteelBlue };
        this.headerPicture = new PictureBox { Dock = DockStyle.Left, Width = 48, SizeMode = PictureBoxSizeMode.Zoom };
        this.headerLabel = new Label { Dock = DockStyle.Fill, Text = "Rapor", ForeColor = Color.White, Font = new Font("Tahoma", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        this.titlePanel = new Panel { Dock = DockStyle.Top, Height = 26 };
        this.titleLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        this.topPanel = new PanelControl { Dock = DockStyle.Top, Height = 90 };
        this.groupBox = new GroupBox { Dock = DockStyle.Fill, Text = "Filtreler" };
        this.checkEdit = new CheckEdit { Text = "Tümü", Location = new Point(10, 60) };
        this.groupControl = new GroupControl { Dock = DockStyle.Fill, Text = "Rapor" };
        this.grid = new MyDataGridView { Dock = DockStyle.Fill };
        this.gridView = new MyGridView();
        this.footerPanel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        this.footerPicture = new PictureBox { Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.Zoom };
        this.footerLabel = new Label { Dock = DockStyle.Left, Width = 160, TextAlign = ContentAlignment.MiddleLeft };
        this.infoPanel = new Panel { Dock = DockStyle.Fill };
        this.infoLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        this.buttonPanel = new PanelControl { Dock = DockStyle.Right, Width = 360 };
        this.SuspendLayout();
        this.headerPanel.Controls.Add(this.headerLabel);
        this.headerPanel.Controls.Add(this.headerPicture);
        this.titlePanel.Controls.Add(this.titleLabel);
        // the five card filters side by side, the check under them
        var filtreler = new[] { this.cardFilter1 = new ucKart(), this.cardFilter2 = new ucKart(), this.cardFilter3 = new ucKart(), this.cardFilter4 = new ucKart(), this.cardFilter5 = new ucKart() };
        for (int i = 0; i < filtreler.Length; i++)
        {
            filtreler[i].Location = new Point(10 + i * 190, 20);
            filtreler[i].Size = new Size(180, 34);
            this.groupBox.Controls.Add(filtreler[i]);
        }
        this.groupBox.Controls.Add(this.checkEdit);
        this.topPanel.Controls.Add(this.groupBox);
        this.grid.MainView = this.gridView;
        this.groupControl.Controls.Add(this.grid);
        // the action buttons, right to left in the footer
        var dugmeler = new[] { (this.ExportButton = new SimpleButton(), "Dışa Aktar"), (this.PrintButton = new SimpleButton(), "Yazdır"), (this.RefreshButton = new SimpleButton(), "Yenile"), (this.CloseButton = new SimpleButton(), "Kapat") };
        for (int i = 0; i < dugmeler.Length; i++)
        {
            dugmeler[i].Item1.Text = dugmeler[i].Item2;
            dugmeler[i].Item1.Location = new Point(6 + i * 88, 6);
            dugmeler[i].Item1.Size = new Size(84, 28);
            this.buttonPanel.Controls.Add(dugmeler[i].Item1);
        }
        this.CloseButton.Click += new EventHandler((s, e) => this.Close());
        this.infoPanel.Controls.Add(this.infoLabel);
        this.footerPanel.Controls.Add(this.infoPanel);
        this.footerPanel.Controls.Add(this.buttonPanel);
        this.footerPanel.Controls.Add(this.footerLabel);
        this.footerPanel.Controls.Add(this.footerPicture);
        this.ClientSize = new Size(1000, 640);
        this.Controls.Add(this.groupControl);
        this.Controls.Add(this.topPanel);
        this.Controls.Add(this.titlePanel);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.footerPanel);
        this.Name = "ReportListForm";
        this.Text = "Rapor";
        this.TextChanged += (s, e) => this.titleLabel.Text = this.Text;
        this.ResumeLayout(false);
    }
}
