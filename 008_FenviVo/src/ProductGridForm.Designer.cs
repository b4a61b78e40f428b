using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brineria.Component;

public sealed partial class ProductGridForm
{
    /// <summary>
    /// Builds the form: one grid of stock card fields.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        myDataGridView1 = new MyDataGridView { Dock = DockStyle.Fill };
        gridView1 = new MyGridView(myDataGridView1);
        SuspendLayout();
        myDataGridView1.MainView = gridView1;
        gridView1.Columns.AddRange(AlanDuzeni.StokAlanlari.Take(25).Select((alan, i) => AlanDuzeni.Kolon(alan, i < 7)).ToArray());
        ClientSize = new Size(900, 520);
        Controls.Add(myDataGridView1);
        Name = "ProductGridForm";
        Text = "Ürünler";
        ResumeLayout(false);
    }
}
