using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;

public sealed partial class DocumentInfoForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panel1 = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        this.printButton = new SimpleButton { Text = "Yazdır", Dock = DockStyle.Right, Width = 100 };
        this.simpleButton1 = new SimpleButton { Text = "Önizle", Dock = DockStyle.Right, Width = 100 };
        this.tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        this.tabPage1 = new XtraTabPage { Text = "Yazıcı" };
        this.tabPage2 = new XtraTabPage { Text = "Belge" };
        this.tabPage3 = new XtraTabPage { Text = "POS" };
        this.comboBoxEdit1 = new ComboBoxEdit();
        this.comboBoxEdit2 = new ComboBoxEdit();
        this.comboBoxEdit3 = new ComboBoxEdit();
        this.labelControl1 = new LabelControl { Text = "Yazıcı (klasör)" };
        this.labelControl2 = new LabelControl { Text = "Kopya" };
        this.labelControl3 = new LabelControl { Text = "Başlık" };
        this.labelControl4 = new LabelControl { Text = "Belge" };
        this.labelControl5 = new LabelControl { Text = "POS cihazı" };
        this.checkEdit1 = new CheckEdit { Text = "Yazdırma penceresi" };
        this.checkEdit2 = new CheckEdit { Text = "Antet" };
        this.toggleSwitch1 = new ToggleSwitch { Text = "İmza" };
        this.browseButton = new SimpleButton { Text = "Gözat" };
        this.textEdit1 = new TextEdit();
        this.lookUpEdit1 = new MyLookUpEdit();
        this.SuspendLayout();
        // 
        // pages: one row per setting
        // 
        Satirlar(tabPage1, (labelControl1, comboBoxEdit1), (null, browseButton), (labelControl2, comboBoxEdit2), (null, checkEdit1));
        Satirlar(tabPage2, (labelControl3, textEdit1), (labelControl4, comboBoxEdit3), (null, checkEdit2), (null, toggleSwitch1));
        Satirlar(tabPage3, (labelControl5, lookUpEdit1));
        this.comboBoxEdit1.Text = Path.GetTempPath();
        this.comboBoxEdit2.Properties.Items.AddRange(new object[] { 1, 2, 3, 4, 5 });
        this.comboBoxEdit2.SelectedIndex = 0;
        this.comboBoxEdit3.Properties.Items.AddRange(new object[] { "Fatura", "İrsaliye" });
        this.comboBoxEdit3.SelectedIndex = 0;
        this.browseButton.Click += (s, e) =>
        {
            using var klasor = new FolderBrowserDialog { SelectedPath = comboBoxEdit1.Text };
            if (klasor.ShowDialog(this) == DialogResult.OK)
                comboBoxEdit1.Text = klasor.SelectedPath;
        };
        this.lookUpEdit1.Properties.DisplayMember = "Tanim";
        this.lookUpEdit1.Properties.ValueMember = "ID";
        this.lookUpEdit1.EditValueChanged += (s, e) =>
        {
            _posAyar = lookUpEdit1.GetSelectedDataRow() as PosTeraziTanim;
            if (_posAyar != null)
                comboBoxEdit1.Text = Path.Combine(Path.GetTempPath(), _posAyar.Tanim);
        };
        this.printButton.Click += (s, e) => Yazdir(false);
        this.simpleButton1.Click += (s, e) => Yazdir(true);
        this.tabControl.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage3 });
        this.panel1.Controls.Add(simpleButton1);
        this.panel1.Controls.Add(printButton);
        // 
        // DocumentInfoForm
        // 
        this.ClientSize = new Size(420, 260);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.panel1);
        this.Name = "DocumentInfoForm";
        this.Text = "Belge Yazdırma Ayarları";
        this.Load += (s, e) => lookUpEdit1.Properties.DataSource = BrineriaRepo.PosTerazi.ToList(p => p.Durum == 1);
        // The title follows the document each time the dialog is shown.
        this.VisibleChanged += (s, e) =>
        {
            if (Visible)
                textEdit1.Text = TanimTurleri.GetByAd(_belge.fatura.BelgeTuru)?.Ad + " " + _belge.fatura.FaturaNumarasi;
        };
        this.ResumeLayout(false);
    }

    private static void Satirlar(Control sayfa, params (LabelControl etiket, Control alan)[] satirlar)
    {
        for (int i = 0; i < satirlar.Length; i++)
        {
            if (satirlar[i].etiket != null)
            {
                satirlar[i].etiket.Location = new Point(12, 17 + i * 32);
                sayfa.Controls.Add(satirlar[i].etiket);
            }
            satirlar[i].alan.SetBounds(130, 14 + i * 32, 260, 24);
            sayfa.Controls.Add(satirlar[i].alan);
        }
    }

    /// <summary>
    /// Prints the document with these settings, or shows it as it prints.
    /// </summary>
    internal void Yazdir(bool onizle)
    {
        RaporDoldur(_report = new FastReport.Report(), _belge, checkEdit2.Checked, toggleSwitch1.IsOn, comboBoxEdit3.SelectedIndex == 0);
        // Printed from the invoice with the dialog closed: RaporDoldur's name, the document's type and number now.
        if (Visible)
            _report.Name = textEdit1.Text;
        _report.PrintSettings.Printer = comboBoxEdit1.Text;
        _report.PrintSettings.Copies = Convert.ToInt32(comboBoxEdit2.EditValue);
        _report.PrintSettings.ShowDialog = checkEdit1.Checked;
        if (onizle)
            new ReportDesignForm(_report).ShowDialog(this);
        else
            _report.Print();
    }

    /// <summary>
    /// The document's report: the firm's letterhead when asked, the account and date, the lines
    /// (with prices unless it is a dispatch note), the totals and, when asked, a signature box.
    /// </summary>
    internal static void RaporDoldur(FastReport.Report rapor, BelgeBilgi belge, bool antet, bool imza, bool fiyatli = true)
    {
        var f = belge.fatura;
        var firma = GenelFormBase.Genel.Firma;
        rapor.Name = f.BelgeTuru + " " + f.FaturaNumarasi;
        if (antet)
            rapor.SetParameterValue("Firma", $"{firma.FirmaAdi} {firma.Adres} {firma.Il} {firma.VergiDairesi} {firma.VergiNo}");
        rapor.SetParameterValue("Cari", $"{f.CariKodu} {f.CariAdi}");
        rapor.SetParameterValue("Tarih", f.Tarih.ToShortDateString() + " " + f.Saat);
        if (fiyatli)
        {
            rapor.RegisterData(belge.faturaHareket.Select(h => new { h.StokKodu, h.StokAdi, Miktar = h._Miktar, h.Birim, Fiyat = h.BirimFiyat, h.KDV, Tutar = h.ToplamHaric }).ToList(), "Satırlar");
            rapor.RegisterData(new[] { new { f.Tutar, İndirim = f.IndirimTutar, KDV = f.KDVTutar, f.GenelToplam } }, "Toplamlar");
        }
        else
            rapor.RegisterData(belge.faturaHareket.Select(h => new { h.StokKodu, h.StokAdi, h.Barkod, Miktar = h._Miktar, h.Birim }).ToList(), "Satırlar");
        if (imza)
            rapor.RegisterData(new[] { new { TeslimEden = "", TeslimAlan = "" } }, "İmza");
    }
}
