using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brineria.Component;
using Brineria.Data;

public sealed partial class BarcodeForm
{
    /// <summary>
    /// Builds the form: the barcode search box, the stock cards and the choose and cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
        grdAnaGrid = new MyDataGridView { Dock = DockStyle.Fill };
        grid = new MyGridView(grdAnaGrid);
        simpleButton1 = new SimpleButton();
        simpleButton2 = new SimpleButton();
        SuspendLayout();
        buttonEdit1.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Search));
        buttonEdit1.ButtonClick += (s, e) => BarkodAra();
        buttonEdit1.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) BarkodAra(); };
        tablePanel1 = AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 1, ("Barkod", buttonEdit1));
        grdAnaGrid.MainView = grid;
        grid.Columns.AddRange(AlanDuzeni.StokAlanlari.Select((alan, i) => AlanDuzeni.Kolon(alan, i < 7)).ToArray());
        simpleButton1.Click += simpleButton1_Click;
        simpleButton2.Click += (s, e) => DialogResult = DialogResult.Cancel;
        ClientSize = new Size(900, 520);
        Controls.Add(grdAnaGrid);
        Controls.Add(tablePanel1);
        Controls.Add(AlanDuzeni.Dugmeler((simpleButton2, "Vazgeç"), (simpleButton1, "Seç")));
        Name = "BarcodeForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Stok Seçimi";
        Load += (s, e) => Listele();
        ResumeLayout(false);
    }

    private void Listele() => grdAnaGrid.DataSource = BrineriaRepo.Stok.ToList();

    /// <summary>
    /// Finds the barcode typed in the box and focuses its card; the card then carries the barcode
    /// (and so its unit) it was found by.
    /// </summary>
    private void BarkodAra()
    {
        Barcode = BrineriaRepo.Barkod.FirstOrDefault(x => x.Barkod == buttonEdit1.Text);
        if (Barcode != null && Odakla(Barcode.StokID) >= 0)
            ((StokKartlari)grid.GetFocusedRow())._ArananBirim = Barcode;
    }

    private int Odakla(int stokId)
    {
        for (int i = 0; i < grid.RowCount; i++)
            if (((StokKartlari)grid.GetRow(i)).ID == stokId)
                return grid.FocusedRowHandle = i;
        return -1;
    }

    /// <summary>
    /// The selected cards (one, or several with coklu) and the focused row are the result.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        SelectedRowIndex = grid.FocusedRowHandle;
        StockCards = grid.GetSelectedRows().Select(i => (StokKartlari)grid.GetRow(i)).ToList();
        DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Opens a new stock card; once it is saved the list is reloaded with the new card focused.
    /// </summary>
    private void Yenistokekle_ItemClick(object sender, EventArgs e)
    {
        using var kart = new StockCardForm2(new StokKartlari());
        if (kart.ShowDialog() != DialogResult.OK)
            return;
        Listele();
        Odakla(kart.EditedStockCard.ID);
    }
}
