using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Ekstre;
using static Izgara;

public sealed partial class PaymentForm3
{
    /// <summary>
    /// Builds the form: the account line, the slip's header fields, the payment type buttons, the
    /// tabs of payment lines and account statement, and the balance and button bar.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        accountLabel = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6), Font = new Font(Font, FontStyle.Bold) };
        // header: three label/editor pairs a row
        tablePanel2 = new TablePanel { Dock = DockStyle.Top, Height = 128 };
        textEdit1 = new TextEdit { Dock = DockStyle.Fill };
        textEdit1.Properties.ReadOnly = true;
        dateEdit1 = new DateEdit { Dock = DockStyle.Fill };
        dateEdit2 = new DateEdit { Dock = DockStyle.Fill };
        buttonEdit1 = new MyButtonEdit { Dock = DockStyle.Fill };
        buttonEdit2 = new MyButtonEdit { Dock = DockStyle.Fill };
        buttonEdit1.Properties.ReadOnly = buttonEdit2.Properties.ReadOnly = true;
        textEdit2 = new TextEdit { Dock = DockStyle.Fill };
        buttonEdit3 = new MyButtonEdit { Dock = DockStyle.Fill };
        buttonEdit4 = new MyButtonEdit { Dock = DockStyle.Fill };
        buttonEdit5 = new MyButtonEdit { Dock = DockStyle.Fill };
        buttonEdit6 = new MyButtonEdit { Dock = DockStyle.Fill };
        memoEdit = new MemoEdit { Dock = DockStyle.Fill };
        var etiketler = new[] { "Belge No", "Tarih", "Vade Tarihi", "Şube", "Kasa", "Döviz Birimi", "Özel Kod 1", "Özel Kod 2", "Özel Kod 3", "Proje Kodu", "Açıklama" }
            .Select(t => new LabelControl { Text = t, Dock = DockStyle.Fill }).ToArray();
        labelControl2 = etiketler[0]; labelControl3 = etiketler[1]; labelControl4 = etiketler[2]; labelControl5 = etiketler[3];
        labelControl6 = etiketler[4]; labelControl7 = etiketler[5]; labelControl8 = etiketler[6]; labelControl9 = etiketler[7];
        labelControl10 = etiketler[8]; labelControl11 = etiketler[9]; labelControl12 = etiketler[10];
        tablePanel2.BeginInit();
        for (int i = 0; i < 3; i++)
            tablePanel2.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 85F), new TablePanelColumn(TablePanelEntityStyle.Relative, 33F) });
        for (int i = 0; i < 4; i++)
            tablePanel2.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 30F));
        var alanlar = new Control[] { textEdit1, dateEdit1, dateEdit2, buttonEdit1, buttonEdit2, textEdit2, buttonEdit3, buttonEdit4, buttonEdit5, buttonEdit6, memoEdit };
        for (int i = 0; i < alanlar.Length; i++)
        {
            tablePanel2.Controls.Add(etiketler[i], i % 3 * 2, i / 3);
            tablePanel2.Controls.Add(alanlar[i], i % 3 * 2 + 1, i / 3);
        }
        tablePanel2.SetColumnSpan(memoEdit, 3);
        tablePanel2.EndInit();
        // payment types: column 1 is shown for a payment, column 2 for any other operation
        groupControl = new GroupControl { Text = "Ödeme Türü", Dock = DockStyle.Top, Height = 64 };
        paymentTypePanel = new TablePanel { Dock = DockStyle.Fill };
        var turler = new (string baslik, OdemeTurleriInfo tur)[]
        {
            ("Nakit", OdemeTurleri.NAKIT), ("Kredi Kartı ile Ödeme", OdemeTurleri.VISA), ("Kredi Kartı ile Tahsilat", OdemeTurleri.VISA),
            ("EFT/Havale", OdemeTurleri.HAVALE), ("Çek", OdemeTurleri.CEK), ("Senet", OdemeTurleri.SENET)
        };
        var dugmeler = turler.Select(t => new SimpleButton { Text = t.baslik, Dock = DockStyle.Fill, Tag = t.tur }).ToArray();
        simpleButton3 = dugmeler[0]; simpleButton4 = dugmeler[1]; simpleButton5 = dugmeler[2];
        simpleButton6 = dugmeler[3]; simpleButton7 = dugmeler[4]; simpleButton8 = dugmeler[5];
        paymentTypePanel.BeginInit();
        paymentTypePanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        for (int i = 0; i < dugmeler.Length; i++)
        {
            paymentTypePanel.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 16F));
            paymentTypePanel.Controls.Add(dugmeler[i], i, 0);
            dugmeler[i].Click += (s, e) => OdemeTuruEkle((OdemeTurleriInfo)((Control)s).Tag);
        }
        paymentTypePanel.EndInit();
        groupControl.Controls.Add(paymentTypePanel);
        // lines and statement
        paymentLinesGrid = new MyDataGridView { Dock = DockStyle.Fill };
        paymentLinesView = new MyGridView();
        gridColumn1 = Sutun("OdemeTuru", "Ödeme Türü");
        gridColumn2 = Sutun("Vade", "Vade", "d");
        gridColumn3 = Sutun("BankaAdi", "Banka / POS");
        gridColumn4 = Sutun("IslemDetay", "Belge/Seri No");
        gridColumn5 = Sutun("Giren", "Giren", "N2");
        gridColumn6 = Sutun("Cikan", "Çıkan", "N2");
        gridColumn7 = Sutun("Aciklama", "Açıklama");
        Bagla(paymentLinesGrid, paymentLinesView, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7);
        paymentLinesView.OptionsBehavior.Editable = false;
        dataGridView1 = new MyDataGridView { Dock = DockStyle.Fill };
        gridView1 = new MyGridView();
        gridColumn8 = Sutun("Tarih", "Tarih", "d");
        gridColumn9 = Sutun("BelgeTuru", "Belge Türü");
        gridColumn10 = Sutun("FaturaNumarasi", "Belge No");
        gridColumn11 = Sutun("IslemTuru", "İşlem");
        gridColumn12 = Sutun("Aciklama", "Açıklama");
        gridColumn13 = Sutun("Borc", "Borç", "N2");
        gridColumn14 = Sutun("Alacak", "Alacak", "N2");
        Bagla(dataGridView1, gridView1, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn14);
        gridView1.OptionsBehavior.Editable = false;
        tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        tabPage1 = new XtraTabPage { Text = "Ödeme Hareketleri" };
        tabPage2 = new XtraTabPage { Text = "Hesap Ekstresi" };
        tabPage1.Controls.Add(paymentLinesGrid);
        tabPage2.Controls.Add(dataGridView1);
        tabControl.TabPages.AddRange(new TabPage[] { tabPage1, tabPage2 });
        // balance, total and buttons
        tablePanel3 = new TablePanel { Dock = DockStyle.Bottom, Height = 36 };
        previousBalanceLabel = new LabelControl { Dock = DockStyle.Fill };
        labelControl1 = new LabelControl { Text = "Bakiye:", Dock = DockStyle.Fill };
        balanceLabel = new LabelControl { Dock = DockStyle.Fill, Font = new Font(Font, FontStyle.Bold) };
        tablePanel7 = new TablePanel { Dock = DockStyle.Fill };
        labelControl13 = new LabelControl { Text = "Toplam", Dock = DockStyle.Fill };
        textEdit3 = new TextEdit { Dock = DockStyle.Fill };
        textEdit3.Properties.ReadOnly = true;
        tablePanel7.BeginInit();
        tablePanel7.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 50F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
        tablePanel7.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        tablePanel7.Controls.Add(labelControl13, 0, 0);
        tablePanel7.Controls.Add(textEdit3, 1, 0);
        tablePanel7.EndInit();
        simpleButton9 = new SimpleButton { Text = "Satırı Sil", Dock = DockStyle.Fill };
        simpleButton1 = new SimpleButton { Text = "Kaydet", Dock = DockStyle.Fill };
        simpleButton2 = new SimpleButton { Text = "Kapat", Dock = DockStyle.Fill };
        barManager = new BarManager(components) { Form = this };
        barButtonItem1 = new BarButtonItem { Caption = "Ödeme Hareketlerini Temizle" };
        barButtonItem2 = new BarButtonItem { Caption = "Hesap Ekstresini Yenile" };
        popupMenu = new PopupMenu(barManager);
        popupMenu.AddItems(new BarItem[] { barButtonItem1, barButtonItem2 });
        dropDownButton = new MySimpleButtonDropDown { Text = "Diğer", Dock = DockStyle.Fill, MyMenu = popupMenu };
        tablePanel3.BeginInit();
        var alt = new Control[] { previousBalanceLabel, labelControl1, balanceLabel, tablePanel7, simpleButton9, dropDownButton, simpleButton1, simpleButton2 };
        var genislik = new[] { 250F, 50F, 130F, 160F, 90F, 80F, 90F, 90F };
        tablePanel3.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        for (int i = 0; i < alt.Length; i++)
        {
            tablePanel3.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Absolute, genislik[i]));
            tablePanel3.Controls.Add(alt[i], i, 0);
        }
        tablePanel3.EndInit();
        simpleButton9.Click += (s, e) =>
        {
            if (paymentLinesView.GetFocusedRow() is OdemeHareket satir)
                paymentInfo.odemeHareket.Remove(satir);
            Toplamlar();
        };
        simpleButton1.Click += Kaydet;
        simpleButton2.Click += (s, e) => Close();
        barButtonItem1.ItemClick += (s, e) => HareketleriTemizle(s, e);
        barButtonItem2.ItemClick += (s, e) => EkstreYukle();
        // 
        // PaymentForm3
        // 
        SuspendLayout();
        ClientSize = new Size(1000, 620);
        Controls.Add(tabControl);
        Controls.Add(tablePanel3);
        Controls.Add(groupControl);
        Controls.Add(tablePanel2);
        Controls.Add(accountLabel);
        Name = "PaymentForm3";
        Text = "Finans Fişi";
        ResumeLayout(false);
    }

    /// <summary>
    /// Loads a stored slip: its header, account, lines and operation, and the account's balance
    /// without this slip. A stored slip is only shown; it is not saved again.
    /// </summary>
    private void FisYukle(int paymentId)
    {
        var odeme = paymentInfo.odeme = BrineriaRepo.Odeme.FirstOrDefault(o => o.ID == paymentId);
        paymentInfo.cariHesap = BrineriaRepo.Cari.FirstOrDefault(c => c.ID == odeme.CariID);
        paymentInfo.odemeHareket = new BindingList<OdemeHareket>(BrineriaRepo.OdemeHareket.ToList(h => h.OdemeID == paymentId));
        currentOperation = IslemTurleri.GetByAd(odeme.Islem);
        paymentInfo.cariHesap.Bakiye = BrineriaRepo.CariHareket.Where(t => t.CariID == odeme.CariID && t.FirmaID == Genel.Firma.ID && (t.BelgeID != paymentId || t.BelgeTuru != odeme.BelgeTuru)).Sum(t => t.Borc - t.Alacak);
        BaslikGoster();
        simpleButton1.Enabled = false;
    }

    /// <summary>
    /// The clear-lines menu item: empties the slip's payment lines.
    /// </summary>
    private void HareketleriTemizle(object sender, EventArgs e)
    {
        paymentInfo.odemeHareket.Clear();
        Toplamlar();
    }

    /// <summary>
    /// Shows the slip's header in the header fields and its type and operation in the title.
    /// </summary>
    private void BaslikGoster()
    {
        var odeme = paymentInfo.odeme;
        textEdit1.Text = odeme.FaturaNumarasi;
        dateEdit1.DateTime = odeme.Tarih;
        dateEdit2.DateTime = odeme.VadeTarih == default ? odeme.Tarih : odeme.VadeTarih;
        buttonEdit1.Text = odeme.Sube;
        buttonEdit2.Text = odeme.Kasa;
        textEdit2.Text = odeme.DovizBirimi;
        buttonEdit3.Text = odeme.OdemeKod1;
        buttonEdit4.Text = odeme.OdemeKod2;
        buttonEdit5.Text = odeme.OdemeKod3;
        buttonEdit6.Text = odeme.ProjeKodu;
        memoEdit.Text = odeme.Aciklama;
        Text = odeme.BelgeTuru + " - " + currentOperation?.Ad;
    }

    /// <summary>
    /// Loads the account statement (the account's movements in this firm) and the totals.
    /// </summary>
    private void EkstreYukle()
    {
        dataGridView1.DataSource = BrineriaRepo.CariHareket.Where(t => t.CariID == paymentInfo.cariHesap.ID && t.FirmaID == Genel.Firma.ID).OrderBy(t => t.Tarih).ToList();
        Toplamlar();
    }

    /// <summary>
    /// A new opening-balance slip takes the amount of its one line in the grid: the incoming
    /// column for a collection, the outgoing one for a payment.
    /// </summary>
    private void DevirSatiriDuzenle()
    {
        groupControl.Visible = false;
        paymentLinesView.OptionsBehavior.Editable = true;
        string tutar = currentOperation == IslemTurleri.ODEME ? "Cikan" : "Giren";
        foreach (DevExpress.XtraGrid.Columns.GridColumn sutun in paymentLinesView.Columns)
            sutun.OptionsColumn.AllowEdit = sutun.FieldName == tutar;
        paymentLinesView.FocusedColumn = paymentLinesView.Columns[tutar];
    }

    /// <summary>
    /// The lines' total and the account's balance after them (incoming amounts post as credit,
    /// outgoing ones as debit, as FinansServis books them).
    /// </summary>
    private void Toplamlar()
    {
        var satirlar = paymentInfo.odemeHareket;
        textEdit3.Text = satirlar.Sum(h => h.Giren + h.Cikan).ToString("N2");
        balanceLabel.Text = (paymentInfo.cariHesap.Bakiye + satirlar.Sum(h => h.Cikan - h.Giren)).ToString("N2") + " ₺";
    }

    /// <summary>
    /// A payment type button: the lines entered on that type's payment screen join the slip.
    /// </summary>
    private void OdemeTuruEkle(OdemeTurleriInfo tur)
    {
        using var form = new PaymentForm(paymentInfo, tur);
        if (form.ShowDialog(this) != DialogResult.OK)
            return;
        foreach (var satir in form.Movements)
            paymentInfo.odemeHareket.Add(satir);
        Toplamlar();
    }

    /// <summary>
    /// Saves the slip through FinansServis: header fields, a new number of the slip's document
    /// type, the lines; then the statement shows the new movement.
    /// </summary>
    private void Kaydet(object sender, EventArgs e)
    {
        var odeme = paymentInfo.odeme;
        odeme.Tarih = dateEdit1.DateTime.Date;
        odeme.VadeTarih = dateEdit2.DateTime.Date;
        odeme.DovizBirimi = textEdit2.Text;
        odeme.OdemeKod1 = buttonEdit3.Text;
        odeme.OdemeKod2 = buttonEdit4.Text;
        odeme.OdemeKod3 = buttonEdit5.Text;
        odeme.ProjeKodu = buttonEdit6.Text;
        odeme.Aciklama = memoEdit.Text;
        odeme.GenelToplam = paymentInfo.odemeHareket.Sum(h => h.Giren + h.Cikan);
        odeme.FaturaNumarasi = BelgeNoUretici.Uret(Genel, TanimTurleri.GetByAd(odeme.BelgeTuru), "FINANS", nameof(Odeme)).Numara;
        foreach (var satir in paymentInfo.odemeHareket)
        {
            satir.FaturaNumarasi = odeme.FaturaNumarasi;
            satir.Tarih = odeme.Tarih;
        }
        var (islem, mesaj) = FinansServis.Current.Kaydet(paymentInfo);
        if (!islem)
        {
            HataGoster(mesaj);
            return;
        }
        textEdit1.Text = odeme.FaturaNumarasi;
        simpleButton1.Enabled = false;
        EkstreYukle();
    }
}
