using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component;
using Brineria.Data;

public sealed partial class StockPriceForm
{
    /// <summary>
    /// Builds the form: the card's prices in the unit, one row a price definition, and the choose
    /// and cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        bindingSource = new BindingSource(components);
        priceGrid = new MyDataGridView { Dock = DockStyle.Fill };
        priceView = new MyGridView(priceGrid);
        button1 = new SimpleButton();
        button2 = new SimpleButton();
        SuspendLayout();
        priceGrid.MainView = priceView;
        priceView.Columns.AddRange(new[]
        {
            column1 = AlanDuzeni.Kolon("FiyatTanim"), column2 = AlanDuzeni.Kolon("Birim"), column3 = AlanDuzeni.Kolon("SatisFiyati"),
            column4 = AlanDuzeni.Kolon("EskiSatisFiyati"), column5 = AlanDuzeni.Kolon("DegistirmeTarihi"), column6 = AlanDuzeni.Kolon("FiyatTanimID", false),
            column7 = AlanDuzeni.Kolon("StokID", false), column8 = AlanDuzeni.Kolon("FirmaID", false), column9 = AlanDuzeni.Kolon("ID", false),
            column10 = AlanDuzeni.Kolon("Durum", false), column11 = AlanDuzeni.Kolon("OlusturmaTarihi", false),
        });
        button1.Click += button1_Click;
        button2.Click += (s, e) => DialogResult = DialogResult.Cancel;
        bottomPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
        bottomPanel.Controls.Add(AlanDuzeni.Dugmeler((button2, "Vazgeç"), (button1, "Seç")));
        ClientSize = new Size(560, 360);
        Controls.Add(priceGrid);
        Controls.Add(bottomPanel);
        Name = "StockPriceForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Stok Fiyatları";
        Load += StockPriceForm_Load;
        ResumeLayout(false);
    }

    private void StockPriceForm_Load(object sender, EventArgs e)
    {
        Text = stockCard.StokAdi + " - " + unitName + " Fiyatları";
        prices = BrineriaRepo.StokFiyat.ToList(x => x.StokID == stockCard.ID && x.Birim == unitName);
        bindingSource.DataSource = prices;
        priceGrid.DataSource = bindingSource;
    }

    /// <summary>
    /// The focused price is the result.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        if (priceView.GetFocusedRow() is StokFiyatlari fiyat)
        {
            BasePrice = fiyat.SatisFiyati;
            DialogResult = DialogResult.OK;
        }
    }
}
