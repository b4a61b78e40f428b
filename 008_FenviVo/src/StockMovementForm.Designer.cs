using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Data;

public sealed partial class StockMovementForm
{
    /// <summary>
    /// Builds the form: the stock, price and quantity of the line on the first tab, the card's
    /// barcodes and movements on the others, and the add and close buttons.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        textEdit1 = new TextEdit(); textEdit2 = new TextEdit { ReadOnly = true }; textEdit3 = new TextEdit(); calcEdit1 = new CalcEdit();
        simpleButton1 = new SimpleButton(); simpleButton2 = new SimpleButton();
        xtraTabControl1 = new XtraTabControl { Dock = DockStyle.Fill };
        xtraTabPage1 = new XtraTabPage { Text = "Stok" };
        xtraTabPage2 = new XtraTabPage { Text = "Barkodlar" };
        xtraTabPage3 = new XtraTabPage { Text = "Hareketler" };
        groupControl1 = new GroupControl { Dock = DockStyle.Fill, Text = "Barkodlar" };
        groupControl2 = new GroupControl { Dock = DockStyle.Fill, Text = "Stok Hareketleri" };
        gridControl1 = new GridControl { Dock = DockStyle.Fill };
        gridView1 = new GridView(gridControl1);
        myDataGridView1 = new MyDataGridView { Dock = DockStyle.Fill };
        myGridView1 = new MyGridView(myDataGridView1);
        SuspendLayout();
        textEdit3.Properties.Mask.MaskType = MaskType.Numeric;
        textEdit1.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) StokAra(); };
        xtraTabPage1.Controls.Add(tablePanel1 = AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 1,
            ("Stok Kodu / Barkod", textEdit1), ("Stok Adı", textEdit2), ("Fiyat", textEdit3), ("Miktar", calcEdit1)));
        gridControl1.MainView = gridView1;
        gridView1.OptionsBehavior.Editable = false;
        gridView1.Columns.AddRange(new[] { gridColumn1 = AlanDuzeni.Kolon("Barkod"), gridColumn2 = AlanDuzeni.Kolon("Birim") });
        groupControl1.Controls.Add(gridControl1);
        xtraTabPage2.Controls.Add(groupControl1);
        myDataGridView1.MainView = myGridView1;
        myGridView1.Columns.AddRange(AlanDuzeni.HareketAlanlari.Select((alan, i) => AlanDuzeni.Kolon(alan, i < 10)).ToArray());
        groupControl2.Controls.Add(myDataGridView1);
        xtraTabPage3.Controls.Add(groupControl2);
        xtraTabControl1.TabPages.AddRange(new TabPage[] { xtraTabPage1, xtraTabPage2, xtraTabPage3 });
        simpleButton1.Click += simpleButton1_Click;
        simpleButton2.Click += (s, e) => Close();
        ClientSize = new Size(760, 460);
        Controls.Add(xtraTabControl1);
        Controls.Add(AlanDuzeni.Dugmeler((simpleButton2, "Kapat"), (simpleButton1, "Ekle")));
        Name = "StockMovementForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Stok Hareketi";
        Load += (s, e) => Goster(recordId > 0 ? BrineriaRepo.Stok.FirstOrDefault(x => x.ID == recordId) : null);
        ResumeLayout(false);
    }

    /// <summary>
    /// Finds the card by barcode, else by stock code.
    /// </summary>
    private void StokAra()
    {
        var barkod = BrineriaRepo.Barkod.FirstOrDefault(x => x.Barkod == textEdit1.Text);
        Goster(barkod != null ? BrineriaRepo.Stok.FirstOrDefault(x => x.ID == barkod.StokID) : BrineriaRepo.Stok.FirstOrDefault(x => x.StokKodu == textEdit1.Text));
    }

    /// <summary>
    /// Shows the card with its barcodes and movements. The quantity and price given to the form
    /// win over the card's quantity and the price the listener's document takes for the card.
    /// </summary>
    private void Goster(StokKartlari kart)
    {
        if (kart == null)
            return;
        stockCard = kart;
        textEdit1.Text = kart.StokKodu;
        textEdit2.Text = kart.StokAdi;
        textEdit3.EditValue = price != 0 ? price : listener?.StokFiyati(kart) ?? kart.SatisFiyati;
        calcEdit1.EditValue = quantity != 0 ? quantity : kart.Miktar;
        gridControl1.DataSource = BrineriaRepo.Barkod.ToList(x => x.StokID == kart.ID);
        myDataGridView1.DataSource = BrineriaRepo.StokHareket.ToList(x => x.StokID == kart.ID);
    }

    /// <summary>
    /// The line becomes StockMovement and goes to the listener.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        StockMovement = new StokHareketleri
        {
            StokID = stockCard.ID, StokKodu = stockCard.StokKodu, StokAdi = stockCard.StokAdi, Birim = stockCard.Birim, Barkod = stockCard.Barkod,
            KDV = stockCard.KDV, Miktar = Convert.ToDecimal(calcEdit1.EditValue), Fiyat = Convert.ToDecimal(textEdit3.EditValue), Tarih = DateTime.Now,
        };
        listener?.StokHareketiEklendi(StockMovement);
        DialogResult = DialogResult.OK;
    }
}
