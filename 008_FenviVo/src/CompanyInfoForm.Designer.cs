using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brineria.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class CompanyInfoForm
{
    /// <summary>
    /// The firms the grid shows and edits.
    /// </summary>
    private BindingList<FirmaTanimlari> firmalar;

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panel1 = new Panel { Dock = DockStyle.Top, Height = 40 };
        this.panel2 = new Panel { Dock = DockStyle.Fill };
        this.panel3 = new Panel { Dock = DockStyle.Bottom, Height = 36 };
        this.lblBaslik = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Tahoma", 12F, FontStyle.Bold) };
        this.groupControl1 = new GroupControl { Text = "Firmalar", Dock = DockStyle.Fill };
        this.gridControl1 = new GridControl { Dock = DockStyle.Fill };
        this.gridView1 = new GridView();
        this.addButton = new SimpleButton { Text = "Yeni", Dock = DockStyle.Left, Width = 100 };
        this.editButton = new SimpleButton { Text = "Kaydet", Dock = DockStyle.Left, Width = 100 };
        this.deleteButton = new SimpleButton { Text = "Sil", Dock = DockStyle.Left, Width = 100 };
        this.SuspendLayout();
        // 
        // gridView1: one column to a field of the firm
        // 
        var kolonlar = new (GridColumn kolon, string alan, string baslik)[]
        {
            (gridColumn1 = new GridColumn(), "FirmaAdi", "Firma Adı"), (gridColumn2 = new GridColumn(), "YetkiliAdi", "Yetkili"),
            (gridColumn3 = new GridColumn(), "VergiDairesi", "Vergi Dairesi"), (gridColumn4 = new GridColumn(), "VergiNo", "Vergi No"),
            (gridColumn5 = new GridColumn(), "Telefon", "Telefon"), (gridColumn6 = new GridColumn(), "Mail", "E-Posta"),
            (gridColumn7 = new GridColumn(), "Adres", "Adres")
        };
        foreach (var k in kolonlar)
        {
            k.kolon.FieldName = k.alan;
            k.kolon.Caption = k.baslik;
            this.gridView1.Columns.Add(k.kolon);
            k.kolon.Visible = true;
        }
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridControl1.MainView = this.gridView1;
        this.groupControl1.Controls.Add(this.gridControl1);
        this.panel2.Controls.Add(this.groupControl1);
        this.panel1.Controls.Add(this.lblBaslik);
        // 
        // panel3: the buttons, left to right
        // 
        this.addButton.Click += new EventHandler(this.addButton_Click);
        this.editButton.Click += new EventHandler(this.editButton_Click);
        this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
        this.panel3.Controls.AddRange(new Control[] { this.deleteButton, this.editButton, this.addButton });
        // 
        // CompanyInfoForm
        // 
        this.ClientSize = new Size(800, 480);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panel3);
        this.Controls.Add(this.panel1);
        this.Name = "CompanyInfoForm";
        this.Load += new EventHandler(this.CompanyInfoForm_Load);
        this.ResumeLayout(false);
    }

    private void CompanyInfoForm_Load(object sender, EventArgs e)
    {
        firmalar = new BindingList<FirmaTanimlari>(BrineriaRepo.Firma.ToList());
        gridControl1.DataSource = firmalar;
    }

    /// <summary>
    /// A new, empty firm row to fill in and save.
    /// </summary>
    private void addButton_Click(object sender, EventArgs e)
    {
        firmalar.Add(new FirmaTanimlari { Durum = 1 });
        gridView1.FocusedRowHandle = firmalar.Count - 1;
    }

    /// <summary>
    /// Saves the focused firm: a new one is added, an old one updated.
    /// </summary>
    private void editButton_Click(object sender, EventArgs e)
    {
        if (!(gridView1.GetFocusedRow() is FirmaTanimlari firma))
            return;
        int id = firma.ID;
        if (id == 0)
            firma.ID = BrineriaRepo.Firma.Insert(firma);
        else
            BrineriaRepo.Firma.Update(firma, x => x.ID == id);
        XtraMessageBox.Show("Kaydedildi!");
    }

    /// <summary>
    /// Deletes the focused firm.
    /// </summary>
    private void deleteButton_Click(object sender, EventArgs e)
    {
        if (!(gridView1.GetFocusedRow() is FirmaTanimlari firma))
            return;
        if (firma.ID > 0)
            BrineriaRepo.Firma.Delete(firma.ID);
        firmalar.Remove(firma);
    }
}
