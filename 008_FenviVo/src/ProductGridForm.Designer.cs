using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Data;

public sealed partial class ProductGridForm
{
    /// <summary>
    /// Builds the form: one grid of the stock cards; a card opens its detail screen in the main
    /// window.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        myDataGridView1 = new MyDataGridView { Dock = DockStyle.Fill };
        gridView1 = new MyGridView(myDataGridView1);
        SuspendLayout();
        myDataGridView1.MainView = gridView1;
        gridView1.Columns.AddRange(AlanDuzeni.StokAlanlari.Take(25).Select((alan, i) => AlanDuzeni.Kolon(alan, i < 7)).ToArray());
        myDataGridView1.BelgeAcmaOtomatik = true;
        myDataGridView1.BelgeAciciMetot = satir =>
        {
            var kart = new StockCardForm((StokKartlari)satir);
            FormYonetici.Current?.FormAc(kart);
            kart.FormYenile();
        };
        ClientSize = new Size(900, 520);
        Controls.Add(myDataGridView1);
        Name = "ProductGridForm";
        Text = "Stok Kartları";
        Load += (s, e) => myDataGridView1.DataSource = BrineriaRepo.Stok.ToList();
        ResumeLayout(false);
    }
}
