using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component;
using SqlSugar;

public sealed partial class ReportListForm
{
    /// <summary>
    /// Builds the form: heading and title, the card filters, the report grid, and the footer with
    /// the four action buttons: export, print, refresh (runs the report) and close.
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
        this.RefreshButton.Click += Yenile;
        this.PrintButton.Click += Yazdir;
        this.ExportButton.Click += this.grid.OnDisaAktar_Click;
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

    /// <summary>
    /// One card per shown field of the report, five to a row: its caption over a date box, or over
    /// a box whose list (read as it opens) is the column of the field's table.
    /// </summary>
    private void FiltreleriKur()
    {
        var kartlar = new List<ucKart> { this.cardFilter1, this.cardFilter2, this.cardFilter3, this.cardFilter4, this.cardFilter5 };
        foreach (var alan in this.rapor.GetFields().Where(a => a.Gorunurmu))
        {
            int i = this.filtreler.Count;
            if (i == kartlar.Count)
            {
                kartlar.Add(new ucKart { Location = new Point(10 + i % 5 * 190, 20 + i / 5 * 40), Size = new Size(180, 34) });
                this.groupBox.Controls.Add(kartlar[i]);
            }
            Control kutu;
            if (alan.VeriTuru == typeof(DateTime))
            {
                var tarih = new DateEdit { EditValue = null };
                this.filtreler.Add((alan, () => tarih.EditValue == null ? null : (object)tarih.DateTime.Date));
                kutu = tarih;
            }
            else
            {
                var liste = new ComboBoxEdit();
                if (alan.ListedenSecmeli)
                    liste.QueryPopUp += (s, e) => ListeDoldur(liste, alan);
                this.filtreler.Add((alan, () => liste.Text.Length > 0 ? liste.Text : null));
                kutu = liste;
            }
            kutu.Dock = DockStyle.Bottom;
            kartlar[i].Controls.Add(kutu);
            kartlar[i].Controls.Add(new LabelControl { Text = alan.AlanAdi, Dock = DockStyle.Top });
        }
        this.topPanel.Height = 50 + (this.filtreler.Count + 4) / 5 * 40;
        this.checkEdit.Top = this.topPanel.Height - 30;
    }

    /// <summary>
    /// A filter's list: the values of its column in its table; a failing query shows its message.
    /// </summary>
    private void ListeDoldur(ComboBoxEdit liste, FieldDefinition alan)
    {
        try
        {
            var tablo = BrineriaRepo.Ado.GetDataTable($"SELECT DISTINCT \"{alan.KolonAdi}\" FROM \"{alan.TabloAdi}\"");
            liste.Properties.Items.Clear();
            liste.Properties.Items.AddRange(tablo.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
        }
        catch (Exception ex)
        {
            HataGoster(ex.Message);
        }
    }

    /// <summary>
    /// "Yenile": refused while a required filter is empty; else runs the report (its query, or a
    /// select of its table) with the filled filters as parameters and shows its rows. A failing
    /// query shows its message.
    /// </summary>
    private void Yenile(object sender, EventArgs e)
    {
        var bos = this.filtreler.FirstOrDefault(f => f.Alan.ZorunluMu && f.Deger() == null);
        if (bos.Alan != null)
        {
            HataGoster(bos.Alan.AlanAdi + " boş olamaz.");
            return;
        }
        var dolu = this.filtreler.Where(f => f.Deger() != null).ToList();
        var kosullar = dolu.Select((f, i) => (string.IsNullOrEmpty(f.Alan.TabloOnEki) ? "" : $"\"{f.Alan.TabloOnEki}\".") + $"\"{f.Alan.KolonAdi}\" = @p{i}");
        var sql = (this.rapor.GetQuery() ?? $"SELECT * FROM \"{this.rapor.GetTableName()}\"") + (dolu.Count > 0 ? " WHERE " + string.Join(" AND ", kosullar) : "");
        try
        {
            this.grid.DataSource = BrineriaRepo.Ado.GetDataTable(sql, dolu.Select((f, i) => new SugarParameter("@p" + i, f.Deger())).ToArray());
        }
        catch (Exception ex)
        {
            HataGoster(ex.Message);
        }
    }

    /// <summary>
    /// "Yazdır": prints the report's rows under its title, as an invoice prints.
    /// </summary>
    private void Yazdir(object sender, EventArgs e)
    {
        using (var yazici = new FastReport.Report { Name = this.Text })
        {
            yazici.RegisterData(this.grid.DataSource as DataTable ?? new DataTable(), "Satırlar");
            yazici.Print();
        }
    }
}
