using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brineria.Component.Formlar;
using Brineria.EDonusum;
using Brineria.EDonusum.ucFormlar;
using Brineria.EDonusum.YardimciAraclar;

/// <summary>
/// The main window. It opens the program's screens inside itself, holds the open ones and lists
/// them by title in its combo; choosing one there brings it to the front.
/// </summary>
public sealed class FormYonetici : XtraForm
{
    public static FormYonetici Current { get; private set; }

    private readonly List<GenelFormBase> formlar = new List<GenelFormBase>();
    private readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Fill };
    private readonly ComboBoxEdit cmbFormlar = new ComboBoxEdit { Dock = DockStyle.Right, Width = 320 };
    private readonly PanelControl pnlUst = new PanelControl { Dock = DockStyle.Top, Height = 28 };
    private readonly PanelControl pnlEkranlar = new PanelControl { Dock = DockStyle.Fill };

    /// <summary>
    /// Where the e-invoice screens (005) show: ucAcici.panelGoster is this panel.
    /// </summary>
    public readonly PanelControl panelGoster = new PanelControl { Dock = DockStyle.Fill };

    public FormYonetici()
    {
        Current = this;
        Text = "FenviVo - " + GenelFormBase.Genel?.Firma?.FirmaAdi;
        Size = new System.Drawing.Size(1100, 720);
        StartPosition = FormStartPosition.CenterScreen;
        cmbFormlar.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        cmbFormlar.SelectedIndexChanged += (s, e) => Sec(cmbFormlar.SelectedIndex);
        // The program's top-level screens.
        var ekranlar = new ToolStripMenuItem("Ekranlar");
        MenuEkle(ekranlar, "Bağlantı Ayarları", () => new ConnectionSettingsForm());
        MenuEkle(ekranlar, "Lisans Kayıt", () => new AddressRegistrationForm());
        // The e-invoice screens load into panelGoster in front of the open screens and list their invoices.
        ucAcici.panelGoster = panelGoster;
        ekranlar.DropDownItems.Add("Gelen E-Faturalar", null, (s, e) => { var uc = new ucGelenFaturalar(new EDonusumIstemci()); ucAcici.ViewYukle(uc); panelGoster.BringToFront(); uc.GelenFaturalariListele(); });
        ekranlar.DropDownItems.Add("Giden E-Faturalar", null, (s, e) => { var uc = new ucGidenFaturalar(new EDonusumIstemci()); ucAcici.ViewYukle(uc); panelGoster.BringToFront(); uc.GidenFaturalariListele(); });
        MenuEkle(ekranlar, "Cari Raporları", () => new TileMenuForm(EntityKind.Cari));
        MenuEkle(ekranlar, "Stok Raporları", () => new TileMenuForm(EntityKind.Stok));
        MenuEkle(ekranlar, "Tanımlar", () => new FenviVo.DefinitionsForm());
        MenuEkle(ekranlar, "Sipariş Aktarımı", () => new ExcelImportForm());
        MenuEkle(ekranlar, "TXT Ürün Aktarımı", () => new FenviVo.TxtImportForm(GenelFormBase.Genel.Firma.Adres));
        MenuEkle(ekranlar, "Yeni Satış Faturası", () => new InvoiceForm("", Brineria.Data.TanimTurleri.SATIS_FATURASI));
        MenuEkle(ekranlar, "Yeni Alış Faturası", () => new InvoiceForm("", Brineria.Data.TanimTurleri.ALIS_FATURASI));
        MenuEkle(ekranlar, "Yeni Satıştan İade Faturası", () => new InvoiceForm("", Brineria.Data.TanimTurleri.SATISTAN_IADE_FATURASI));
        MenuEkle(ekranlar, "Yeni Sipariş", () => new OrderQuoteForm(Brineria.Data.TanimTurleri.ALINAN_SIPARIS.Ad, Brineria.Data.TanimTurleri.ALINAN_SIPARIS));
        MenuEkle(ekranlar, "Yeni Teklif", () => new OrderQuoteForm(Brineria.Data.TanimTurleri.VERILEN_TEKLIF.Ad, Brineria.Data.TanimTurleri.VERILEN_TEKLIF));
        MenuEkle(ekranlar, "Fatura Hareketleri", () => new InvoiceMovementsForm());
        MenuEkle(ekranlar, "Notlar", () => new NoteEditorForm());
        MenuEkle(ekranlar, "Firma Bilgileri", () => new CompanyInfoForm());
        MenuEkle(ekranlar, "Yeni Cari", () => new AccountEditForm(new Brineria.Data.CariHesaplar()));
        MenuEkle(ekranlar, "Stok Kartları", () => new ProductGridForm());
        MenuEkle(ekranlar, "Yeni Stok Kartı", () => new StockCardForm2(new Brineria.Data.StokKartlari()));
        MenuEkle(ekranlar, "ÖKC / Terazi Tanımları", () => new PosScaleForm());
        MenuEkle(ekranlar, "Ödeme Hareketleri", () => new PaymentMovementsForm());
        menu.Items.Add(ekranlar);
        pnlUst.Controls.Add(menu);
        pnlUst.Controls.Add(cmbFormlar);
        pnlEkranlar.Controls.Add(panelGoster);
        Controls.Add(pnlEkranlar);
        Controls.Add(pnlUst);
        // The first screen, which stays open (Kapanabilir false).
        FormAc(new AccountsForm());
    }

    private void MenuEkle(ToolStripMenuItem ust, string baslik, Func<GenelFormBase> yeni) => ust.DropDownItems.Add(baslik, null, (s, e) => FormAc(yeni()));

    /// <summary>
    /// Opens the screen inside the main window, lists it in the combo and brings it to the front.
    /// A closed screen leaves the list.
    /// </summary>
    public void FormAc(GenelFormBase form)
    {
        form.TopLevel = false;
        form.FormBorderStyle = FormBorderStyle.None;
        form.Dock = DockStyle.Fill;
        form.FormClosed += (s, e) =>
        {
            int i = formlar.IndexOf(form);
            formlar.RemoveAt(i);
            cmbFormlar.Properties.Items.RemoveAt(i);
            Sec(formlar.Count - 1);
        };
        formlar.Add(form);
        cmbFormlar.Properties.Items.Add(form.Text);
        pnlEkranlar.Controls.Add(form);
        form.Show();
        Sec(formlar.Count - 1);
    }

    /// <summary>
    /// Shows the screen's current title in the combo.
    /// </summary>
    public void GuncelleComboMetni(GenelFormBase form)
    {
        int i = formlar.IndexOf(form);
        if (i < 0)
            return;
        int secili = cmbFormlar.SelectedIndex;
        cmbFormlar.Properties.Items[i] = form.Text;
        cmbFormlar.SelectedIndex = secili;
    }

    private void Sec(int i)
    {
        if (cmbFormlar.SelectedIndex != i)
            cmbFormlar.SelectedIndex = i;
        if (i >= 0)
            formlar[i].BringToFront();
    }
}
