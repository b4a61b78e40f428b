using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Brineria.Component;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using Brineria.Data.Ekstre;

public sealed partial class OrderQuoteForm : StockMovementListener
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tablePanel1 = new TablePanel();
        this.tablePanel2 = new TablePanel();
        this.table_hareket = new MyDataGridView();
        this.LblBaslik = new LabelControl();
        this.TxtBelgeNo = new TextEdit();
        this.CmbSaat = new DateEdit();
        this.TmrSaat = new DateEdit();
        this.TxtCariKodu = new ButtonEdit();
        this.TxtSube = new MyButtonEdit();
        this.TxtKasa = new MyButtonEdit();
        this.TxtDepo = new MyButtonEdit();
        this.txtaciklama = new MemoEdit();
        this.TxtAltIskonto = new TextEdit();
        this.textEdit1 = new TextEdit();
        this.textEdit2 = new TextEdit();
        this.textEdit3 = new TextEdit();
        this.textEdit4 = new TextEdit();
        this.barManager1 = new BarManager(this.components);
        this.popupMenu1 = new PopupMenu(this.barManager1);
        this.barButtonItem1 = new BarButtonItem { Caption = "Kaydet" };
        this.barButtonItem2 = new BarButtonItem { Caption = "Baskı Önizleme" };
        this.barButtonItem3 = new BarButtonItem { Caption = "Faturaya Dönüştür" };
        this.barButtonItem4 = new BarButtonItem { Caption = "Stok Ekle" };
        this.barButtonItem5 = new BarButtonItem { Caption = "Çoklu Barkod Ekle" };
        this.mySimpleButtonDropDown1 = new MySimpleButtonDropDown { Text = "İşlemler", MyMenu = this.popupMenu1 };
        this.simpleButton1 = new SimpleButton { Text = "Kaydet" };
        this.simpleButton2 = new SimpleButton { Text = "Kapat" };
        this.SuspendLayout();
        // 
        // header
        // 
        this.TxtCariKodu.Properties.Buttons.Add(new EditorButton());
        this.TxtCariKodu.ButtonClick += (s, e) => CariKoduAra();
        this.CmbSaat.Format = DateTimePickerFormat.Short;
        this.TmrSaat.Format = DateTimePickerFormat.Time;
        InvoiceForm.Dizilim(tablePanel1, new (string, Control)[]
        {
            ("Belge No", TxtBelgeNo), ("Tarih", CmbSaat), ("Cari", TxtCariKodu), ("Saat", TmrSaat),
            ("Şube", TxtSube), ("Kasa", TxtKasa), ("Depo", TxtDepo), ("Açıklama", txtaciklama)
        }, 4);
        this.LblBaslik.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
        this.LblBaslik.Dock = DockStyle.Top;
        this.LblBaslik.Height = 26;
        this.LblBaslik.TextChanged += (s, e) => Text = LblBaslik.Text;
        this.tablePanel1.Dock = DockStyle.Top;
        // 
        // lines
        // 
        this.gridView_hareket = (MyGridView)this.table_hareket.MainView;
        this.gridView_hareket.OptionsBehavior.Editable = true;
        this.gridView_hareket.OptionsSelection.MultiSelect = true;
        var kolonlar = new (string alan, string baslik, bool duzenlenir)[]
        {
            ("SNo", "Sıra", false), ("StokKodu", "Stok Kodu", false), ("StokAdi", "Stok Adı", true), ("Birim", "Birim", false),
            ("_Miktar", "Miktar", true), ("_BirimFiyat", "Birim Fiyat", true), ("_KDV", "KDV %", true), ("_Isk1", "İsk.1 %", true),
            ("KDVTutari", "KDV Tutarı", false), ("ToplamHaric", "Tutar", false), ("ToplamDahil", "KDV Dahil Tutar", false),
            ("SatisKar", "Kâr %", false), ("Durum", "Onay", false), ("Aciklama", "Açıklama", true)
        };
        var sutunlar = new GridColumn[kolonlar.Length];
        for (int i = 0; i < kolonlar.Length; i++)
        {
            sutunlar[i] = new GridColumn { FieldName = kolonlar[i].alan, Caption = kolonlar[i].baslik, Visible = true };
            sutunlar[i].OptionsColumn.AllowEdit = kolonlar[i].duzenlenir;
            this.gridView_hareket.Columns.Add(sutunlar[i]);
        }
        this.gridColumn10 = sutunlar[4];
        this.gridColumn12 = sutunlar[11];
        this.table_hareket.Dock = DockStyle.Fill;
        // 
        // totals and buttons
        // 
        foreach (var t in new[] { textEdit1, textEdit2, textEdit3, textEdit4 })
            t.ReadOnly = true;
        this.TxtAltIskonto.Text = "0";
        this.TxtAltIskonto.Leave += (s, e) => IskontoHesapla(siparis.siparis?.ID ?? 0);
        InvoiceForm.Dizilim(tablePanel2, new (string, Control)[]
        {
            ("Tutar", textEdit1), ("Alt İskonto %", TxtAltIskonto), ("KDV", textEdit2), ("Genel Toplam", textEdit3),
            ("İndirim", textEdit4), ("", mySimpleButtonDropDown1), ("", simpleButton1), ("", simpleButton2)
        }, 6);
        this.tablePanel2.Dock = DockStyle.Bottom;
        this.popupMenu1.AddItems(new BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4, barButtonItem5 });
        this.barButtonItem4.ItemClick += (s, e) => (stockMovementForm = new StockMovementForm(0, this)).ShowDialog(this);
        this.barButtonItem5.ItemClick += (s, e) =>
        {
            using var secici = new BarcodeForm(true);
            if (secici.ShowDialog(this) == DialogResult.OK)
                secici.StockCards.ForEach(kart => StokEkle(kart, 1));
        };
        this.barButtonItem1.ItemClick += (s, e) => Kaydet();
        this.barButtonItem2.ItemClick += (s, e) => Onizle();
        this.barButtonItem3.ItemClick += (s, e) => FaturayaDonustur();
        this.simpleButton1.Click += (s, e) => Kaydet();
        this.simpleButton2.Click += (s, e) => Close();
        // 
        // OrderQuoteForm
        // 
        this.ClientSize = new Size(1000, 600);
        this.Controls.Add(this.table_hareket);
        this.Controls.Add(this.tablePanel2);
        this.Controls.Add(this.tablePanel1);
        this.Controls.Add(this.LblBaslik);
        this.Name = "OrderQuoteForm";
        this.ResumeLayout(false);
    }

    #region Açılış
    /// <summary>
    /// The number series of this document type.
    /// </summary>
    private void FormAc(string belgeTuru)
    {
        siparis.siparisParametre = BrineriaRepo.Parametre.FirstOrDefault(p => p.FirmaID == Genel.Firma.ID && p.Durum == 1 && p.Tur == belgeTuru);
    }

    /// <summary>
    /// Loads the stored order or quote with its lines, account, warehouse and till: 1 loaded,
    /// 0 not found, 2 a cancelled one (Durum 0). A line's quantity is its Giren plus its Cikan,
    /// since the save keeps it on one side only.
    /// </summary>
    private int FormAc(int id)
    {
        var belge = BrineriaRepo.SiparisTeklif.FirstOrDefault(s => s.ID == id);
        if (belge == null)
            return 0;
        if (belge.Durum == 0)
            return 2;
        siparis.siparis = belge;
        siparis.siparisHareket = BrineriaRepo.SiparisTeklifHareket.Where(h => h.BelgeID == id).OrderBy(h => h.SNo).ToList();
        siparis.siparisHareket.ForEach(MiktarGeri);
        siparis.cariHesap = BrineriaRepo.Cari.FirstOrDefault(c => c.ID == belge.CariID);
        siparis.depoTanim = BrineriaRepo.Depo.FirstOrDefault(d => d.ID == belge.DepoID) ?? Genel.Depo;
        siparis.kasaTanim = BrineriaRepo.Kasa.FirstOrDefault(k => k.KasaTanimi == belge.Kasa) ?? Genel.Kasa;
        FormAc(belge.BelgeTuru);
        return 1;
    }

    private static void MiktarGeri(SiparisTeklifHareketleri h)
    {
        h.Cikan += h.Giren;
        h.Init();
    }

    /// <summary>
    /// A new document's account (the firm's first), warehouse and till from the session.
    /// </summary>
    private void YeniKayit()
    {
        siparis.cariHesap = BrineriaRepo.Cari.Where(c => c.Durum == 1).OrderBy(c => c.ID).First();
        siparis.depoTanim = Genel.Depo;
        siparis.kasaTanim = Genel.Kasa;
    }

    /// <summary>
    /// The scale's code definitions, which weighed stock barcodes are read by.
    /// </summary>
    private void TeraziKodlariGetir() => scaleCodes = BrineriaRepo.Gramaj.ToList();

    /// <summary>
    /// The header's account, branch, till and warehouse.
    /// </summary>
    private void IslemDetaylariGetir()
    {
        TxtCariKodu.Text = siparis.cariHesap.CariAdi;
        TxtSube.Text = Genel.Sube.SubeTanimi;
        TxtKasa.Text = siparis.kasaTanim.KasaTanimi;
        TxtDepo.Text = siparis.depoTanim.DepoTanimi;
    }

    /// <summary>
    /// The margin column is shown for sales documents only.
    /// </summary>
    private void KategoriTuruAyarla() => gridColumn12.Visible = belgeTuruClass.Kategori == "SATIS";

    /// <summary>
    /// Gives every line the bottom discount and sums the lines into the header.
    /// </summary>
    private void IskontoHesapla(int id)
    {
        var s = siparis.siparis;
        if (s == null || siparis.siparisHareket == null)
            return;
        s.AltIskonto = decimal.TryParse(TxtAltIskonto.Text, out var altIsk) ? altIsk : s.AltIskonto;
        TxtAltIskonto.Text = s.AltIskonto.ToString("0.##");
        siparis.siparisHareket.ForEach(h => h._AltIsk = s.AltIskonto);
        s.Tutar = siparis.siparisHareket.Sum(h => h.ToplamHaric);
        s.AltIskontoTutar = siparis.siparisHareket.Sum(h => h.AltIskTutar);
        s.IndirimTutar = siparis.siparisHareket.Sum(h => h._IskToplam);
        s.AraTutar = s.Tutar - s.IndirimTutar;
        s.KDVTutar = Math.Round(siparis.siparisHareket.Sum(h => h.KDVTutari), 2, MidpointRounding.AwayFromZero);
        s.GenelToplam = s.AraTutar + s.KDVTutar;
        textEdit1.Text = s.Tutar.ToString("N2");
        textEdit2.Text = s.KDVTutar.ToString("N2");
        textEdit3.Text = s.GenelToplam.ToString("N2");
        textEdit4.Text = s.IndirimTutar.ToString("N2");
        table_hareket.RefreshDataSource();
    }

    /// <summary>
    /// The account with the code (or name) typed in the account field.
    /// </summary>
    private void CariKoduAra()
    {
        var cari = BrineriaRepo.Cari.FirstOrDefault(c => c.CariKodu == TxtCariKodu.Text) ?? BrineriaRepo.Cari.FirstOrDefault(c => c.CariAdi == TxtCariKodu.Text);
        if (cari == null)
            return;
        siparis.cariHesap = cari;
        siparis.siparis.CariID = cari.ID;
        siparis.siparis.CariKodu = cari.CariKodu;
        siparis.siparis.CariAdi = TxtCariKodu.Text = cari.CariAdi;
    }
    #endregion

    #region Satır menüsü
    private IEnumerable<SiparisTeklifHareketleri> SeciliSatirlar() =>
        gridView_hareket.GetSelectedRows().Select(gridView_hareket.GetRow).OfType<SiparisTeklifHareketleri>().ToList();

    /// <summary>Menu "Münferit Onay Durumu": the selected lines are approved one by one (Durum 2).</summary>
    private void MunferitOnay(object sender, EventArgs e) => Onay(2);

    /// <summary>Menu "Münferit Onay Kaldır": the selected lines lose their approval (Durum 1).</summary>
    private void MunferitOnayKaldir(object sender, EventArgs e) => Onay(1);

    private void Onay(int durum)
    {
        foreach (var h in SeciliSatirlar())
            h.Durum = durum;
        table_hareket.RefreshDataSource();
    }

    /// <summary>Menu "Sezon Belirle".</summary>
    private void SezonBelirle(object sender, EventArgs e) => Etiketle("Sezon");

    /// <summary>Menu "Cins Belirle".</summary>
    private void CinsBelirle(object sender, EventArgs e) => Etiketle("Cins");

    /// <summary>Menu "Cinsiyet Belirle".</summary>
    private void CinsiyetBelirle(object sender, EventArgs e) => Etiketle("Cinsiyet");

    /// <summary>Menu "Kat Seç".</summary>
    private void KatSec(object sender, EventArgs e) => Etiketle("Kat");

    /// <summary>Menu "Şube Seç": the selected lines go to the branch with the name given.</summary>
    private void SubeSec(object sender, EventArgs e)
    {
        var ad = Etiketle("Şube");
        var sube = ad == null ? null : BrineriaRepo.Sube.FirstOrDefault(b => b.SubeTanimi == ad);
        if (sube != null)
            foreach (var h in SeciliSatirlar())
                h.SubeID = sube.ID;
    }

    /// <summary>
    /// Asks for the value and writes "ad: value" into the selected lines' descriptions, in place
    /// of an earlier value of the same name; gives the value, or null when cancelled.
    /// </summary>
    private string Etiketle(string ad)
    {
        using var sor = new XtraForm { Text = ad, ClientSize = new Size(300, 70), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog };
        var deger = new TextEdit { Location = new Point(10, 10), Width = 280 };
        var tamam = new SimpleButton { Text = "Tamam", DialogResult = DialogResult.OK, Location = new Point(210, 38) };
        sor.Controls.AddRange(new Control[] { deger, tamam });
        sor.AcceptButton = tamam;
        if (sor.ShowDialog(this) != DialogResult.OK)
            return null;
        foreach (var h in SeciliSatirlar())
            h.Aciklama = string.Join("; ", (h.Aciklama ?? "").Split(new[] { "; " }, StringSplitOptions.RemoveEmptyEntries)
                .Where(p => !p.StartsWith(ad + ": ")).Concat(new[] { ad + ": " + deger.Text }));
        table_hareket.RefreshDataSource();
        return deger.Text;
    }
    #endregion

    #region Satırlar, kaydetme, yazdırma
    /// <summary>
    /// Adds a line for the stock card at its price for this document type.
    /// </summary>
    internal void StokEkle(StokKartlari stok, decimal miktar)
    {
        siparis.siparis.Tarih = CmbSaat.DateTime.Date;
        var h = NesneDonusturme.StokKartSipTekHareket(stok, siparis, Genel, belgeTuruClass, miktar);
        h.SNo = siparis.siparisHareket.Count + 1;
        h.PropertyChanged += (s, e) => IskontoHesapla(siparis.siparis.ID);
        siparis.siparisHareket.Add(h);
        IskontoHesapla(siparis.siparis.ID);
    }

    /// <summary>
    /// The line given in the stock movement screen: its card and quantity at the price given there,
    /// the kind of price StokFiyati offered (gross for a VAT-inclusive card).
    /// </summary>
    public void StokHareketiEklendi(StokHareketleri hareket)
    {
        var stok = BrineriaRepo.Stok.FirstOrDefault(s => s.ID == hareket.StokID);
        StokEkle(stok, hareket.Miktar);
        if (stok.KDVDahil == 1)
            siparis.siparisHareket.Last()._BirimFiyatDahil = hareket.Fiyat;
        else
            siparis.siparisHareket.Last()._BirimFiyat = hareket.Fiyat;
    }

    /// <summary>
    /// The price the stock movement screen offers for the card: its line price on this document,
    /// gross for a VAT-inclusive card.
    /// </summary>
    public decimal StokFiyati(StokKartlari stok)
    {
        var h = NesneDonusturme.StokKartSipTekHareket(stok, siparis, Genel, belgeTuruClass, 1);
        return stok.KDVDahil == 1 ? h._BirimFiyatDahil : h._BirimFiyat;
    }

    /// <summary>
    /// Saves the document and its lines through SiparisTeklifService; a new document takes the
    /// next number of its series.
    /// </summary>
    internal bool Kaydet()
    {
        var s = siparis.siparis;
        s.Tarih = CmbSaat.DateTime.Date;
        s.Saat = TmrSaat.DateTime.ToString("HH:mm:ss");
        s.VadeTarih = s.VadeTarih == default ? s.Tarih : s.VadeTarih;
        s.Aciklama = txtaciklama.Text;
        IskontoHesapla(s.ID);
        if (string.IsNullOrEmpty(s.FaturaNumarasi))
            s.FaturaNumarasi = TxtBelgeNo.Text.Length > 0 ? TxtBelgeNo.Text : BelgeNoUretici.Uret(Genel, belgeTuruClass, "Siparis", "SiparisTeklif").Numara;
        foreach (var h in siparis.siparisHareket)
        {
            // Each line carries the document's header fields.
            h.BelgeID = s.ID;
            h.FaturaNumarasi = s.FaturaNumarasi; h.CariID = s.CariID; h.CariKodu = s.CariKodu; h.CariAdi = s.CariAdi; h.DepoID = s.DepoID;
        }
        if (!SiparisTeklifService.Current.Kaydet(siparis))
        {
            HataGoster($"{belgeTuruClass.Ad} kaydedilemedi!");
            return false;
        }
        siparis.siparisHareket.ForEach(MiktarGeri);
        TxtBelgeNo.Text = s.FaturaNumarasi;
        LblBaslik.Text = belgeTuruClass.Ad + " | No: " + s.FaturaNumarasi;
        FormYonetici.Current?.GuncelleComboMetni(this);
        return true;
    }

    private void Onizle()
    {
        var rapor = new FastReport.Report();
        DocumentInfoForm.RaporDoldur(rapor, new BelgeBilgi { fatura = siparis.siparis, faturaHareket = siparis.siparisHareket.Cast<FaturaHareketleri>().ToList(), cariHesap = siparis.cariHesap }, false, false);
        reportDesignForm = new ReportDesignForm(rapor);
        if (FormYonetici.Current != null)
            FormYonetici.Current.FormAc(reportDesignForm);
        else
            reportDesignForm.Show();
    }

    /// <summary>
    /// Opens a new invoice made from this saved order or quote: a sale for a sales document, a
    /// purchase otherwise.
    /// </summary>
    internal InvoiceForm FaturayaDonustur()
    {
        if (siparis.siparis.ID == 0 && !Kaydet())
            return null;
        var fatura = new InvoiceForm(siparis.cariHesap.CariKodu, belgeTuruClass.Kategori == "SATIS" ? TanimTurleri.SATIS_FATURASI : TanimTurleri.ALIS_FATURASI, 0, siparis.siparis.ID);
        if (FormYonetici.Current != null)
            FormYonetici.Current.FormAc(fatura);
        else
            fatura.Show();
        return fatura;
    }
    #endregion
}
