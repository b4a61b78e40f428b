using System;
using System.Linq;
using System.Windows.Forms;
using Brineria.Component;
using Brineria.Data;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed partial class AccountDetailForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tablePanel1 = new TablePanel { Dock = DockStyle.Fill };
        this.tablePanel2 = new TablePanel { Dock = DockStyle.Fill };
        this.tablePanel3 = new TablePanel { Dock = DockStyle.Fill };
        this.groupControl = new GroupControl { Text = "Cari Bilgileri", Dock = DockStyle.Fill };
        this.titleLabel = new LabelControl { Dock = DockStyle.Fill };
        this.titleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        this.accountEdit = new ButtonEdit { Dock = DockStyle.Fill };
        this.button1 = new SimpleButton { Text = "Düzenle", Dock = DockStyle.Fill };
        this.button2 = new SimpleButton { Text = "Yenile", Dock = DockStyle.Fill };
        this.infoLabel = new LabelControl { Dock = DockStyle.Fill };
        this.tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        this.tabPage1 = new XtraTabPage { Text = "Hesap Hareketleri" };
        this.tabPage2 = new XtraTabPage { Text = "Stok Hareketleri" };
        this.documentGrid = new MyDataGridView { Dock = DockStyle.Fill };
        this.stockMovementsGrid = new MyDataGridView { Dock = DockStyle.Fill };
        this.SuspendLayout();
        // 
        // tablePanel2: the account's name, the code to go to another account, the buttons
        // 
        this.accountEdit.Properties.NullValuePrompt = "Cari Kodu";
        this.accountEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Search));
        this.accountEdit.ButtonClick += new ButtonPressedEventHandler(this.accountEdit_ButtonClick);
        this.button1.Click += new EventHandler(this.button1_Click);
        this.button2.Click += (s, e) => FormYenile(account?.ID ?? 0);
        this.tablePanel2.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Relative, 1), new TablePanelColumn(TablePanelEntityStyle.Absolute, 200), new TablePanelColumn(TablePanelEntityStyle.Absolute, 90), new TablePanelColumn(TablePanelEntityStyle.Absolute, 90) });
        this.tablePanel2.Controls.Add(this.titleLabel, 0, 0);
        this.tablePanel2.Controls.Add(this.accountEdit, 1, 0);
        this.tablePanel2.Controls.Add(this.button1, 2, 0);
        this.tablePanel2.Controls.Add(this.button2, 3, 0);
        // 
        // tablePanel3: the account's fields, two to a row
        // 
        var satirlar = new (LabelControl etiket, string metin, Control alan)[]
        {
            (label1 = new LabelControl(), "Cari Kodu", textEdit1 = new TextEdit()), (label2 = new LabelControl(), "Cari Adı", textEdit2 = new TextEdit()),
            (label3 = new LabelControl(), "Firma Tipi", textEdit3 = new TextEdit()), (label4 = new LabelControl(), "Vergi Dairesi", textEdit4 = new TextEdit()),
            (label5 = new LabelControl(), "Vergi/TC No", textEdit5 = new TextEdit()), (label6 = new LabelControl(), "Telefon", textEdit6 = new TextEdit()),
            (label7 = new LabelControl(), "GSM", textEdit7 = new TextEdit()), (label8 = new LabelControl(), "E-Posta", textEdit8 = new TextEdit()),
            (label9 = new LabelControl(), "İl", textEdit9 = new TextEdit()), (label10 = new LabelControl(), "İlçe", textEdit10 = new TextEdit()),
            (label11 = new LabelControl(), "Adres", textEdit11 = new TextEdit()), (label12 = new LabelControl(), "Risk Limiti", textEdit12 = new TextEdit()),
            (label13 = new LabelControl(), "Açıklama", textEdit13 = new TextEdit()), (label14 = new LabelControl(), "Bakiye", infoLabel)
        };
        this.tablePanel3.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 90), new TablePanelColumn(TablePanelEntityStyle.Relative, 1), new TablePanelColumn(TablePanelEntityStyle.Absolute, 90), new TablePanelColumn(TablePanelEntityStyle.Relative, 1) });
        for (int i = 0; i < satirlar.Length; i++)
        {
            satirlar[i].etiket.Text = satirlar[i].metin;
            satirlar[i].alan.Dock = DockStyle.Fill;
            if (satirlar[i].alan is TextEdit metin)
                metin.Properties.ReadOnly = true;
            this.tablePanel3.Controls.Add(satirlar[i].etiket, i % 2 * 2, i / 2);
            this.tablePanel3.Controls.Add(satirlar[i].alan, i % 2 * 2 + 1, i / 2);
        }
        this.tablePanel3.Rows.AddRange(Enumerable.Range(0, 7).Select(i => new TablePanelRow(TablePanelEntityStyle.Absolute, 26)).ToArray());
        this.groupControl.Controls.Add(this.tablePanel3);
        // 
        // the grids: the account's movements, which open their documents, and its stock movements
        // 
        this.documentView = (GridView)this.documentGrid.MainView;
        this.stockMovementsView = (GridView)this.stockMovementsGrid.MainView;
        Kolonlar(this.documentView, "Tarih:Tarih", "BelgeTuru:Belge Türü", "FaturaNumarasi:Belge No", "Aciklama:Açıklama", "Borc:Borç", "Alacak:Alacak");
        Kolonlar(this.stockMovementsView, "Tarih:Tarih", "BelgeTuru:Belge Türü", "FaturaNumarasi:Belge No", "StokKodu:Stok Kodu", "StokAdi:Stok Adı", "EvrakMiktar:Miktar", "Fiyat:Fiyat", "ToplamDahil:Tutar");
        this.tabPage1.Controls.Add(this.documentGrid);
        this.tabPage2.Controls.Add(this.stockMovementsGrid);
        this.tabControl.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2 });
        // 
        // tablePanel1: the header, the fields, the grids
        // 
        this.tablePanel1.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 34), new TablePanelRow(TablePanelEntityStyle.Absolute, 210), new TablePanelRow(TablePanelEntityStyle.Relative, 1) });
        this.tablePanel1.Controls.Add(this.tablePanel2, 0, 0);
        this.tablePanel1.Controls.Add(this.groupControl, 0, 1);
        this.tablePanel1.Controls.Add(this.tabControl, 0, 2);
        // 
        // AccountDetailForm
        // 
        this.ClientSize = new System.Drawing.Size(900, 600);
        this.Controls.Add(this.tablePanel1);
        this.Name = "AccountDetailForm";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The grid shows these fields ("Alan:Başlık"), in this order.
    /// </summary>
    private static void Kolonlar(GridView gorunum, params string[] alanlar)
    {
        foreach (var alan in alanlar.Select(a => a.Split(':')))
            gorunum.Columns.AddVisible(alan[0], alan[1]);
    }

    /// <summary>
    /// Shows the account: its fields, its movements and stock movements and its balance.
    /// </summary>
    private void LoadAccount(Brineria.Data.CariHesaplar cari)
    {
        var degerler = new object[] { cari.CariKodu, cari.CariAdi, cari.CariFirmaTipi, cari.VergiDairesi, cari.VergiTcNo, cari.Telefon, cari.GSM, cari.Mail, cari.Il, cari.Ilce, cari.Adres, cari.RiskLimiti.ToString("N2"), cari.Aciklama };
        var alanlar = new[] { textEdit1, textEdit2, textEdit3, textEdit4, textEdit5, textEdit6, textEdit7, textEdit8, textEdit9, textEdit10, textEdit11, textEdit12, textEdit13 };
        for (int i = 0; i < alanlar.Length; i++)
            alanlar[i].Text = Convert.ToString(degerler[i]);
        int id = cari.ID;
        var hareketler = BrineriaRepo.CariHareket.Where(x => x.CariID == id).OrderBy(x => x.Tarih).ToList();
        documentGrid.DataSource = hareketler;
        stockMovementsGrid.DataSource = BrineriaRepo.StokHareket.Where(x => x.CariID == id).OrderBy(x => x.Tarih).ToList();
        infoLabel.Text = hareketler.Sum(x => x.Borc - x.Alacak).ToString("N2");
        titleLabel.Text = cari.CariAdi;
    }

    /// <summary>
    /// The context menu's entry opens the focused row's document.
    /// </summary>
    private void MenuItem_Click(object sender, EventArgs e) => NullableValueHolders.OpenDocument(documentView.GetFocusedRow());

    /// <summary>
    /// Goes to the account with the code typed.
    /// </summary>
    private void accountEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        string kod = accountEdit.Text.Trim();
        var cari = BrineriaRepo.Cari.FirstOrDefault(x => x.CariKodu == kod);
        if (cari == null)
        {
            HataGoster("Cari bulunamadı: " + kod);
            return;
        }
        FormYenile(cari.ID);
    }

    /// <summary>
    /// Edits the account in its own screen; a save shows it again here.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        if (account == null)
            return;
        var duzenle = new AccountEditForm(account);
        duzenle.FormClosed += (s, a) =>
        {
            if (duzenle.OnayliCikis)
                FormYenile(duzenle.Account.ID);
        };
        FormYonetici.Current?.FormAc(duzenle);
    }
}
