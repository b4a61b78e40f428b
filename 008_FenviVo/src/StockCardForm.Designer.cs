using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Data;

public sealed partial class StockCardForm
{
    /// <summary>
    /// Builds the form: the card's name, the code to go to another card and the edit and refresh
    /// buttons; the card's fields and totals; its movements, which open their documents.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        labelControl1 = new LabelControl { Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None };
        labelControl1.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
        buttonEdit1 = new ButtonEdit { Dock = DockStyle.Fill };
        simpleButton1 = new SimpleButton { Text = "Düzenle", Dock = DockStyle.Fill };
        simpleButton2 = new SimpleButton { Text = "Yenile", Dock = DockStyle.Fill };
        textEdit1 = new TextEdit(); textEdit2 = new TextEdit(); textEdit3 = new TextEdit(); textEdit4 = new TextEdit();
        textEdit5 = new TextEdit(); textEdit6 = new TextEdit(); textEdit7 = new TextEdit(); textEdit8 = new TextEdit();
        textEdit9 = new TextEdit(); textEdit10 = new TextEdit(); textEdit11 = new TextEdit();
        groupControl1 = new GroupControl { Text = "Stok Bilgileri", Dock = DockStyle.Top, Height = 200 };
        tablePanel1 = new TablePanel { Dock = DockStyle.Top, Height = 34 };
        tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        tabPage1 = new XtraTabPage { Text = "Stok Hareketleri" };
        movementsGrid = new MyDataGridView { Dock = DockStyle.Fill };
        movementsView = new MyGridView(movementsGrid);
        SuspendLayout();
        buttonEdit1.Properties.NullValuePrompt = "Stok Kodu";
        buttonEdit1.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Search));
        buttonEdit1.ButtonClick += buttonEdit1_ButtonClick;
        simpleButton1.Click += simpleButton1_Click;
        simpleButton2.Click += (s, e) => FormYenile(stockCard?.ID ?? 0);
        tablePanel1.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Relative, 1), new TablePanelColumn(TablePanelEntityStyle.Absolute, 200), new TablePanelColumn(TablePanelEntityStyle.Absolute, 90), new TablePanelColumn(TablePanelEntityStyle.Absolute, 90) });
        tablePanel1.Controls.Add(labelControl1, 0, 0);
        tablePanel1.Controls.Add(buttonEdit1, 1, 0);
        tablePanel1.Controls.Add(simpleButton1, 2, 0);
        tablePanel1.Controls.Add(simpleButton2, 3, 0);
        groupControl1.Controls.Add(tablePanel3 = AlanDuzeni.Yerlestir(new TablePanel(), 3,
            ("Stok Kodu", textEdit1), ("Stok Adı", textEdit2), ("Barkod", textEdit3), ("Birim", textEdit4), ("Stok Grubu", textEdit5),
            ("Satış Fiyatı", textEdit6), ("Alış Fiyatı", textEdit7), ("KDV %", textEdit8), ("Giren", textEdit9), ("Çıkan", textEdit10), ("Kalan", textEdit11)));
        foreach (var kutu in tablePanel3.Controls.OfType<TextEdit>())
            kutu.Properties.ReadOnly = true;
        movementsGrid.MainView = movementsView;
        movementsView.Columns.AddRange(AlanDuzeni.HareketAlanlari.Take(33).Select((alan, i) => AlanDuzeni.Kolon(alan, i < 10)).ToArray());
        tabPage1.Controls.Add(movementsGrid);
        tabControl.TabPages.Add(tabPage1);
        ClientSize = new Size(1000, 620);
        Controls.Add(tabControl);
        Controls.Add(groupControl1);
        Controls.Add(tablePanel1);
        Name = "StockCardForm";
        Text = "Stok Kartı Detayı";
        ResumeLayout(false);
    }

    /// <summary>
    /// Shows the card: its fields, what came in and went out and what is left, and its movements.
    /// </summary>
    private void StokBilgileriGetir(StokKartlari kart)
    {
        int id = kart.ID;
        var hareketler = BrineriaRepo.StokHareket.Where(x => x.StokID == id).OrderBy(x => x.Tarih).ToList();
        decimal giren = hareketler.Sum(x => x.Giren), cikan = hareketler.Sum(x => x.Cikan);
        var degerler = new[] { kart.StokKodu, kart.StokAdi, kart.Barkod, kart.Birim, kart.StokGrubu, kart.SatisFiyati.ToString("N2"), kart.AlisFiyati.ToString("N2"),
            kart.KDV.ToString(), giren.ToString("N2"), cikan.ToString("N2"), (giren - cikan).ToString("N2") };
        var alanlar = new[] { textEdit1, textEdit2, textEdit3, textEdit4, textEdit5, textEdit6, textEdit7, textEdit8, textEdit9, textEdit10, textEdit11 };
        for (int i = 0; i < alanlar.Length; i++)
            alanlar[i].Text = degerler[i];
        labelControl1.Text = kart.StokAdi;
        movementsGrid.DataSource = hareketler;
    }

    /// <summary>
    /// Goes to the card with the code typed.
    /// </summary>
    private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        string kod = buttonEdit1.Text.Trim();
        var kart = BrineriaRepo.Stok.FirstOrDefault(x => x.StokKodu == kod);
        if (kart == null)
        {
            HataGoster("Stok bulunamadı: " + kod);
            return;
        }
        FormYenile(kart.ID);
    }

    /// <summary>
    /// Edits the card; a save shows it again here.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        if (stockCard == null)
            return;
        using var duzenle = new StockCardForm2(stockCard);
        if (duzenle.ShowDialog() == DialogResult.OK)
            FormYenile(duzenle.EditedStockCard.ID);
    }
}
