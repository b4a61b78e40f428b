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

public sealed partial class InvoiceForm : StockMovementListener
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tablePanel1 = new TablePanel();
        this.tablePanel2 = new TablePanel();
        this.linesGrid = new MyDataGridView();
        this.titleLabel = new LabelControl();
        this.invoiceNumberEdit = new TextEdit();
        this.invoiceDateEdit = new DateEdit();
        this.timeEdit = new DateEdit();
        this.customerEdit = new ButtonEdit();
        this.branchEdit = new MyButtonEdit();
        this.cashRegisterEdit = new MyButtonEdit();
        this.warehouseEdit = new MyButtonEdit();
        this.descriptionMemo = new MemoEdit();
        this.textEdit1 = new TextEdit();
        this.textEdit2 = new TextEdit();
        this.textEdit3 = new TextEdit();
        this.textEdit4 = new TextEdit();
        this.textEdit5 = new TextEdit();
        this.textEdit6 = new TextEdit();
        this.discountEdit = new TextEdit();
        this.labelControl27 = new LabelControl();
        this.barManager1 = new BarManager(this.components);
        this.popupMenu1 = new PopupMenu(this.barManager1);
        this.popupMenu2 = new PopupMenu(this.barManager1);
        this.barButtonItem1 = new BarButtonItem { Caption = "Kaydet" };
        this.barButtonItem2 = new BarButtonItem { Caption = "Yazdır" };
        this.barButtonItem3 = new BarButtonItem { Caption = "Baskı Önizleme" };
        this.barButtonItem4 = new BarButtonItem { Caption = "Yazdırma Ayarları" };
        this.barButtonItem5 = new BarButtonItem { Caption = "Stok Ekle" };
        this.barButtonItem6 = new BarButtonItem { Caption = "Satırları Temizle" };
        this.dropDownButton1 = new MySimpleButtonDropDown { Text = "Kaydet / Yazdır", MyMenu = this.popupMenu1 };
        this.dropDownButton2 = new MySimpleButtonDropDown { Text = "İşlemler", MyMenu = this.popupMenu2 };
        this.simpleButton1 = new SimpleButton { Text = "Kaydet" };
        this.simpleButton2 = new SimpleButton { Text = "Kapat" };
        this.SuspendLayout();
        // 
        // header: label and editor pairs, two to a row
        // 
        this.customerEdit.Properties.Buttons.Add(new EditorButton());
        this.customerEdit.ButtonClick += (s, e) => CariSec(customerEdit.Text);
        this.invoiceDateEdit.Format = DateTimePickerFormat.Short;
        this.timeEdit.Format = DateTimePickerFormat.Time;
        var basliklar = new (string metin, Control alan)[]
        {
            ("Fatura No", invoiceNumberEdit), ("Tarih", invoiceDateEdit), ("Cari", customerEdit), ("Saat", timeEdit),
            ("Şube", branchEdit), ("Kasa", cashRegisterEdit), ("Depo", warehouseEdit), ("Açıklama", descriptionMemo)
        };
        Dizilim(tablePanel1, basliklar, 4);
        this.titleLabel.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
        this.titleLabel.Dock = DockStyle.Top;
        this.titleLabel.Height = 26;
        this.titleLabel.TextChanged += (s, e) => Text = titleLabel.Text;
        this.tablePanel1.Dock = DockStyle.Top;
        // 
        // lines: the editable columns write through the line's calculating properties
        // 
        this.linesView = (MyGridView)this.linesGrid.MainView;
        this.linesView.OptionsBehavior.Editable = true;
        var kolonlar = new (string alan, string baslik, bool duzenlenir)[]
        {
            ("SNo", "Sıra", false), ("StokKodu", "Stok Kodu", false), ("StokAdi", "Stok Adı", true), ("Barkod", "Barkod", false),
            ("Birim", "Birim", false), ("_Miktar", "Miktar", true), ("_BirimFiyat", "Birim Fiyat", true), ("_BirimFiyatDahil", "KDV Dahil Fiyat", true),
            ("_KDV", "KDV %", true), ("_Isk1", "İsk.1 %", true), ("_Isk2", "İsk.2 %", true), ("KDVTutari", "KDV Tutarı", false),
            ("ToplamHaric", "Tutar", false), ("ToplamDahil", "KDV Dahil Tutar", false), ("Aciklama", "Açıklama", true)
        };
        var sutunlar = new GridColumn[kolonlar.Length];
        for (int i = 0; i < kolonlar.Length; i++)
        {
            sutunlar[i] = new GridColumn { FieldName = kolonlar[i].alan, Caption = kolonlar[i].baslik, Visible = true };
            sutunlar[i].OptionsColumn.AllowEdit = kolonlar[i].duzenlenir;
            this.linesView.Columns.Add(sutunlar[i]);
        }
        this.gridColumn10 = sutunlar[5];
        this.linesGrid.Dock = DockStyle.Fill;
        // 
        // totals and buttons
        // 
        foreach (var t in new[] { textEdit1, textEdit2, textEdit3, textEdit4, textEdit5, textEdit6 })
            t.ReadOnly = true;
        this.discountEdit.Text = "0";
        this.discountEdit.Leave += (s, e) => RefreshTotals();
        Dizilim(tablePanel2, new (string, Control)[]
        {
            ("Tutar", textEdit1), ("İndirim", textEdit2), ("Alt İskonto %", discountEdit), ("Ara Toplam", textEdit3),
            ("KDV", textEdit4), ("Genel Toplam", textEdit5), ("Tahsilat", textEdit6), ("", labelControl27),
            ("", dropDownButton2), ("", dropDownButton1), ("", simpleButton1), ("", simpleButton2)
        }, 6);
        this.tablePanel2.Dock = DockStyle.Bottom;
        this.popupMenu1.AddItems(new BarItem[] { barButtonItem1, barButtonItem2, barButtonItem3, barButtonItem4 });
        this.popupMenu2.AddItems(new BarItem[] { barButtonItem5, barButtonItem6 });
        this.barButtonItem1.ItemClick += (s, e) => SaveInvoice();
        this.barButtonItem2.ItemClick += (s, e) => PrintInvoice();
        this.barButtonItem3.ItemClick += (s, e) => PrintPreview();
        this.barButtonItem4.ItemClick += (s, e) => (documentInfoForm ??= new DocumentInfoForm(documentInfo)).ShowDialog(this);
        this.barButtonItem5.ItemClick += (s, e) => (stockMovementForm = new StockMovementForm(0, this)).ShowDialog(this);
        this.barButtonItem6.ItemClick += (s, e) => ClearLines();
        this.simpleButton1.Click += (s, e) => SaveInvoice();
        this.simpleButton2.Click += (s, e) => Close();
        // 
        // InvoiceForm
        // 
        this.ClientSize = new Size(1000, 620);
        this.Controls.Add(this.linesGrid);
        this.Controls.Add(this.tablePanel2);
        this.Controls.Add(this.tablePanel1);
        this.Controls.Add(this.titleLabel);
        this.Name = "InvoiceForm";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Puts label and editor pairs into the panel, the given number of cells to a row.
    /// </summary>
    internal static void Dizilim(TablePanel panel, (string metin, Control alan)[] ciftler, int sutun)
    {
        for (int i = 0; i < sutun; i++)
            panel.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, i % 2 == 0 ? 1 : 2));
        int satir = (ciftler.Length * 2 + sutun - 1) / sutun;
        for (int i = 0; i < satir; i++)
            panel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 30));
        panel.Height = satir * 30 + 4;
        panel.EndInit();
        for (int i = 0; i < ciftler.Length; i++)
        {
            panel.Controls.Add(new LabelControl { Text = ciftler[i].metin, Dock = DockStyle.Fill }, (i * 2) % sutun, i * 2 / sutun);
            ciftler[i].alan.Dock = DockStyle.Fill;
            panel.Controls.Add(ciftler[i].alan, (i * 2 + 1) % sutun, i * 2 / sutun);
        }
    }

    #region Fatura yükleme
    /// <summary>
    /// The account the new invoice is opened for, by its code; an empty code loads none.
    /// </summary>
    private void CariGetir(string cariKodu)
    {
        if (!string.IsNullOrEmpty(cariKodu))
            documentInfo.cariHesap = BrineriaRepo.Cari.FirstOrDefault(c => c.CariKodu == cariKodu);
    }

    /// <summary>
    /// The session's warehouse and till for a new invoice, and the firm's first account when none
    /// was named.
    /// </summary>
    private void YeniKayit()
    {
        documentInfo.depoTanim = Genel.Depo;
        documentInfo.kasaTanim = Genel.Kasa;
        documentInfo.cariHesap ??= BrineriaRepo.Cari.Where(c => c.Durum == 1).OrderBy(c => c.ID).First();
    }

    /// <summary>
    /// Loads the stored invoice with its lines, account, account movement, warehouse and till:
    /// 1 loaded, 0 not found, 2 a cancelled invoice (Durum 0).
    /// </summary>
    private int LoadInvoice(int id)
    {
        var fatura = BrineriaRepo.Fatura.FirstOrDefault(f => f.ID == id);
        if (fatura == null)
            return 0;
        if (fatura.Durum == 0)
            return 2;
        documentInfo.fatura = fatura;
        documentInfo.faturaHareket = BrineriaRepo.FaturaHareket.Where(h => h.BelgeID == id && h.BelgeTuru == fatura.BelgeTuru).OrderBy(h => h.SNo).ToList();
        documentInfo.faturaHareket.ForEach(h => h.Init());
        documentInfo.faturaHareket.ForEach(h => h.PropertyChanged += (s, e) => RefreshTotals());
        documentInfo.cariHesap = BrineriaRepo.Cari.FirstOrDefault(c => c.ID == fatura.CariID);
        documentInfo.cariHareket = BrineriaRepo.CariHareket.FirstOrDefault(c => c.BelgeID == id && c.BelgeTuru == fatura.BelgeTuru);
        documentInfo.depoTanim = BrineriaRepo.Depo.FirstOrDefault(d => d.ID == fatura.DepoID) ?? Genel.Depo;
        documentInfo.kasaTanim = BrineriaRepo.Kasa.FirstOrDefault(k => k.KasaTanimi == fatura.Kasa) ?? Genel.Kasa;
        return 1;
    }

    /// <summary>
    /// Menu "Antet Sil": the printout leaves out the firm's letterhead.
    /// </summary>
    private void AntetSil(object sender, EventArgs e) => antetli = false;
    #endregion

    /// <summary>
    /// Sums the lines into the header: amount, line discounts, the bottom discount (given to every
    /// line as AltIsk), subtotal, VAT and grand total; shows them with the VAT per rate.
    /// </summary>
    private void RefreshTotals()
    {
        var f = documentInfo.fatura;
        if (f == null || documentInfo.faturaHareket == null)
            return;
        f.AltIskonto = decimal.TryParse(discountEdit.Text, out var altIsk) ? altIsk : 0;
        documentInfo.faturaHareket.ForEach(h => h._AltIsk = f.AltIskonto);
        f.Tutar = documentInfo.faturaHareket.Sum(h => h.ToplamHaric);
        f.AltIskontoTutar = documentInfo.faturaHareket.Sum(h => h.AltIskTutar);
        f.IndirimTutar = documentInfo.faturaHareket.Sum(h => h._IskToplam);
        f.AraTutar = f.Tutar - f.IndirimTutar;
        f.KDVTutar = Math.Round(documentInfo.faturaHareket.Sum(h => h.KDVTutari), 2, MidpointRounding.AwayFromZero);
        f.GenelToplam = f.AraTutar + f.KDVTutar;
        textEdit1.Text = f.Tutar.ToString("N2");
        textEdit2.Text = f.IndirimTutar.ToString("N2");
        textEdit3.Text = f.AraTutar.ToString("N2");
        textEdit4.Text = f.KDVTutar.ToString("N2");
        textEdit5.Text = f.GenelToplam.ToString("N2");
        labelControl27.Text = string.Join("  ", documentInfo.faturaHareket.GroupBy(h => h.KDV).OrderBy(g => g.Key)
            .Select(g => $"KDV %{g.Key:0.##}: {g.Sum(h => h.KDVTutari):N2}"));
        linesGrid.RefreshDataSource();
    }

    /// <summary>
    /// Menu "Kur Menüsü Yükle": the currencies the stored invoices use go into the İşlemler menu;
    /// choosing one gives the invoice that currency at its last stored rate.
    /// </summary>
    private void KurMenuYukle(object sender, EventArgs e)
    {
        foreach (var f in BrineriaRepo.Fatura.Where(f => f.DovizBirimi != null).OrderBy(f => f.ID).ToList().GroupBy(f => f.DovizBirimi))
        {
            if (popupMenu2.ItemLinks.Any(l => (l.Item.Tag as Fatura)?.DovizBirimi == f.Key))
                continue;
            var kur = new BarButtonItem { Caption = $"Kur: {f.Key} {f.Last().DovizKuru:0.#####}", Tag = f.Last() };
            kur.ItemClick += (s, a) =>
            {
                documentInfo.fatura.DovizBirimi = documentInfo.cariHareket.DovizBirimi = ((Fatura)kur.Tag).DovizBirimi;
                documentInfo.fatura.DovizKuru = documentInfo.cariHareket.DovizKuru = ((Fatura)kur.Tag).DovizKuru;
            };
            popupMenu2.AddItem(kur);
        }
    }

    /// <summary>
    /// Empties the line list.
    /// </summary>
    private void ClearLines()
    {
        documentInfo.faturaHareket.Clear();
        RefreshTotals();
    }

    /// <summary>
    /// Menu "Toplamları Hesapla": every line is calculated again from its values, then the totals.
    /// </summary>
    private void ToplamlariHesapla(object sender, EventArgs e)
    {
        documentInfo.faturaHareket.ForEach(h => h.Init());
        RefreshTotals();
    }

    /// <summary>
    /// The new invoice's screen: account, branch, till and warehouse; an invoice made from an order
    /// (orderId) takes the order's lines.
    /// </summary>
    private void LoadDefaults()
    {
        customerEdit.Text = documentInfo.cariHesap.CariAdi;
        branchEdit.Text = Genel.Sube.SubeTanimi;
        cashRegisterEdit.Text = documentInfo.kasaTanim.KasaTanimi;
        warehouseEdit.Text = documentInfo.depoTanim.DepoTanimi;
        if (orderId <= 0)
            return;
        var siparis = BrineriaRepo.SiparisTeklif.FirstOrDefault(s => s.ID == orderId);
        CariSec(siparis.CariKodu);
        foreach (var h in BrineriaRepo.SiparisTeklifHareket.Where(h => h.BelgeID == orderId).OrderBy(h => h.SNo).ToList())
        {
            var satir = new FaturaHareketleri();
            foreach (var p in typeof(FaturaHareketleri).GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && !p.Name.StartsWith("_")))
                p.SetValue(satir, p.GetValue(h));
            satir.ID = satir.BelgeID = 0;
            satir.Cikan += satir.Giren;
            satir.Init();
            SatirEkle(satir);
        }
    }

    /// <summary>
    /// Menu "Çoklu Barkod Ekle": adds a line for each stock card chosen in the barcode picker.
    /// </summary>
    private void CokluBarkodEkle(object sender, EventArgs e)
    {
        using var secici = new BarcodeForm(true);
        if (secici.ShowDialog(this) == DialogResult.OK)
            secici.StockCards.ForEach(kart => StokEkle(kart, 1));
    }

    /// <summary>
    /// The account with this code becomes the invoice's account.
    /// </summary>
    private void CariSec(string kod)
    {
        var cari = BrineriaRepo.Cari.FirstOrDefault(c => c.CariKodu == kod) ?? BrineriaRepo.Cari.FirstOrDefault(c => c.CariAdi == kod);
        if (cari == null)
            return;
        documentInfo.cariHesap = cari;
        documentInfo.fatura.CariID = documentInfo.cariHareket.CariID = cari.ID;
        documentInfo.fatura.CariKodu = cari.CariKodu;
        documentInfo.fatura.CariAdi = customerEdit.Text = cari.CariAdi;
    }

    /// <summary>
    /// Adds a line for the stock card at its price for this document type.
    /// </summary>
    internal void StokEkle(StokKartlari stok, decimal miktar)
    {
        documentInfo.fatura.Tarih = invoiceDateEdit.DateTime.Date;
        SatirEkle(NesneDonusturme.StokKartFatHareket(stok, documentInfo, Genel, documentType, miktar));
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
            documentInfo.faturaHareket.Last()._BirimFiyatDahil = hareket.Fiyat;
        else
            documentInfo.faturaHareket.Last()._BirimFiyat = hareket.Fiyat;
    }

    /// <summary>
    /// The price the stock movement screen offers for the card: its line price on this document,
    /// gross for a VAT-inclusive card.
    /// </summary>
    public decimal StokFiyati(StokKartlari stok)
    {
        var h = NesneDonusturme.StokKartFatHareket(stok, documentInfo, Genel, documentType, 1);
        return stok.KDVDahil == 1 ? h._BirimFiyatDahil : h._BirimFiyat;
    }

    private void SatirEkle(FaturaHareketleri satir)
    {
        satir.SNo = documentInfo.faturaHareket.Count + 1;
        satir.PropertyChanged += (s, e) => RefreshTotals();
        documentInfo.faturaHareket.Add(satir);
        RefreshTotals();
    }

    /// <summary>
    /// Menu "Faturaya Özel Erp4000 Ürünü Ekle": a line for an item with no stock card, named and
    /// priced in the grid.
    /// </summary>
    private void OzelUrunEkle(object sender, EventArgs e)
    {
        SatirEkle(new FaturaHareketleri
        {
            StokAdi = "Erp4000",
            Birim = "Adet",
            _Miktar = 1,
            SatisSekli = documentType.Kategori,
            BelgeTuru = documentType.Ad,
            DepoID = documentInfo.depoTanim.ID,
            ParaBirimi = documentInfo.fatura.DovizBirimi,
            DovizKuru = documentInfo.fatura.DovizKuru,
            Durum = 1
        });
    }

    /// <summary>
    /// The invoice's collections: the payment lines booked on its number for its account.
    /// </summary>
    private void TahsilatlariGetir(int id)
    {
        var f = documentInfo.fatura;
        documentInfo.odemeHareket = BrineriaRepo.OdemeHareket.Where(o => o.FaturaNumarasi == f.FaturaNumarasi && o.CariID == f.CariID && o.Durum == 1).ToList();
        textEdit6.Text = documentInfo.odemeHareket.Sum(o => o.Giren - o.Cikan).ToString("N2");
    }

    #region Kaydetme
    /// <summary>
    /// Writes the invoice, its lines, its account movement and the lines' stock movements in one
    /// transaction; a stored invoice's lines and stock movements are written anew. A sale (or a
    /// purchase return) puts the total on the account's debit and takes the stock out; a purchase
    /// (or a sales return) the other way round.
    /// </summary>
    private bool SaveInvoice()
    {
        var f = documentInfo.fatura;
        f.Tarih = invoiceDateEdit.DateTime.Date;
        f.Saat = timeEdit.DateTime.ToString("HH:mm:ss");
        f.VadeTarih = f.VadeTarih == default ? f.Tarih : f.VadeTarih;
        f.Aciklama = descriptionMemo.Text;
        RefreshTotals();
        if (string.IsNullOrEmpty(f.FaturaNumarasi))
            f.FaturaNumarasi = invoiceNumberEdit.Text.Length > 0 ? invoiceNumberEdit.Text : BelgeNoUretici.Uret(Genel, documentType, "Fatura", "Fatura").Numara;
        bool borc = (documentType.Kategori == "SATIS") != documentType.Iade;
        try
        {
            BrineriaRepo.Db.BeginTran();
            if (f.ID == 0)
                f.ID = BrineriaRepo.Fatura.Insert(f);
            else
            {
                BrineriaRepo.Fatura.Update(f, x => x.ID == f.ID);
                BrineriaRepo.Db.Deleteable<FaturaHareketleri>().Where(x => x.BelgeID == f.ID && x.BelgeTuru == f.BelgeTuru).ExecuteCommand();
                BrineriaRepo.Db.Deleteable<StokHareketleri>().Where(x => x.BelgeID == f.ID && x.BelgeTuru == f.BelgeTuru).ExecuteCommand();
            }
            int sira = 1;
            foreach (var h in documentInfo.faturaHareket.Where(h => h._Miktar != 0))
            {
                h.BelgeID = f.ID; h.FaturaNumarasi = f.FaturaNumarasi; h.BelgeTuru = f.BelgeTuru; h.Tarih = f.Tarih; h.Saat = f.Saat;
                h.CariID = f.CariID; h.CariKodu = f.CariKodu; h.CariAdi = f.CariAdi; h.FirmaID = f.FirmaID; h.SubeID = f.SubeID;
                h.KullaniciID = f.KullaniciID; h.DepoID = f.DepoID; h.SNo = sira++; h.Durum = 1;
                h.ID = BrineriaRepo.FaturaHareket.Insert(h);
                var sh = NesneDonusturme.FatHarStokHareket(h);
                if (documentType.Iade)
                    (sh.Giren, sh.Cikan) = (sh.Cikan, sh.Giren);
                h._Miktar = sh.EvrakMiktar;
                sh.Durum = 1;
                BrineriaRepo.StokHareket.Insert(sh);
            }
            var ch = documentInfo.cariHareket;
            ch.BelgeID = f.ID; ch.BelgeTuru = f.BelgeTuru; ch.FaturaNumarasi = f.FaturaNumarasi; ch.Tarih = f.Tarih; ch.Saat = f.Saat;
            ch.Aciklama = f.Aciklama; ch.CariID = f.CariID; ch.Durum = 1;
            ch.Borc = borc ? f.GenelToplam : 0;
            ch.Alacak = borc ? 0 : f.GenelToplam;
            if (ch.ID == 0)
                ch.ID = BrineriaRepo.CariHareket.Insert(ch);
            else
                BrineriaRepo.CariHareket.Update(ch, x => x.ID == ch.ID);
            if (orderId > 0)
            {
                BrineriaRepo.FaturaDonusum.Insert(new FaturaDonusum { EskiBelgeID = orderId, EskiBelgeTuru = BrineriaRepo.SiparisTeklif.FirstOrDefault(s => s.ID == orderId).BelgeTuru, YeniBelgeID = f.ID, YeniBelgeTuru = f.BelgeTuru, Durum = 1 });
                BrineriaRepo.SiparisTeklif.UpdateColumns(s => s.ID == orderId, s => new SiparisTeklif { Donusum = true });
                orderId = 0;
            }
            BrineriaRepo.Db.CommitTran();
        }
        catch (Exception ex)
        {
            BrineriaRepo.Db.RollbackTran();
            HataGoster(documentType.Ad + Dil.RM.GetString("BilgileriGetirilirkenHataMeydanaGeldi") + ex.Message);
            return false;
        }
        invoiceNumberEdit.Text = f.FaturaNumarasi;
        titleLabel.Text = documentType.Ad + Dil.RM.GetString("_Dash_") + Dil.RM.GetString("_No_") + f.FaturaNumarasi;
        FormYonetici.Current?.GuncelleComboMetni(this);
        linesGrid.RefreshDataSource();
        return true;
    }

    /// <summary>
    /// Menu "İmza Ekle": the printout ends with a signature box.
    /// </summary>
    private void ImzaEkle(object sender, EventArgs e) => imzali = true;
    #endregion

    #region Yazdırma
    /// <summary>
    /// Prints the invoice (the report's Print), with the settings chosen in "Yazdırma Ayarları" once
    /// it was opened, and marks it printed.
    /// </summary>
    private void PrintInvoice()
    {
        if (documentInfoForm != null)
            documentInfoForm.Yazdir(false);
        else
            using (var rapor = new FastReport.Report())
            {
                DocumentInfoForm.RaporDoldur(rapor, documentInfo, antetli, imzali);
                rapor.Print();
            }
        documentInfo.fatura.Yazdirildi = true;
        if (documentInfo.fatura.ID > 0)
            BrineriaRepo.Fatura.Update(documentInfo.fatura, x => x.ID == documentInfo.fatura.ID);
    }

    /// <summary>
    /// Menu "Antet Ekle": the printout starts with the firm's letterhead.
    /// </summary>
    private void AntetEkle(object sender, EventArgs e) => antetli = true;

    /// <summary>
    /// Shows the invoice as it prints.
    /// </summary>
    private void PrintPreview()
    {
        var rapor = new FastReport.Report();
        DocumentInfoForm.RaporDoldur(rapor, documentInfo, antetli, imzali);
        reportDesignForm = new ReportDesignForm(rapor);
        if (FormYonetici.Current != null)
            FormYonetici.Current.FormAc(reportDesignForm);
        else
            reportDesignForm.Show();
    }
    #endregion
}
