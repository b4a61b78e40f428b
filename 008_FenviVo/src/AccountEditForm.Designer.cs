using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraTab;
using Brineria.Data;
using Brineria.Component;

public sealed partial class AccountEditForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tabControl = new XtraTabControl { Dock = DockStyle.Fill };
        this.tabPage1 = new XtraTabPage { Text = "Genel" };
        this.tabPage2 = new XtraTabPage { Text = "İletişim ve Limitler" };
        this.tabPage3 = new XtraTabPage { Text = "Özel Kodlar" };
        this.resimpictureEdit = new PictureEdit { Dock = DockStyle.Fill };
        this.resimpictureEdit.Properties.SizeMode = PictureSizeMode.Zoom;
        this.simpleButton1 = new SimpleButton { Text = "Resim Seç", Dock = DockStyle.Fill };
        this.commandButton = new SimpleButton { Text = "Kaydet", Dock = DockStyle.Right, Width = 120 };
        this.tablePanel4 = new TablePanel { Dock = DockStyle.Bottom, Height = 36 };
        this.SuspendLayout();
        // 
        // tablePanel1: the account's name and tax fields, its state, and its picture on the right
        // 
        this.tablePanel1 = Satirlar(this.tabPage1,
            (label1 = new Label(), "Cari Kodu", txtCariKodu = new TextEdit()),
            (label2 = new Label(), "Firma Tipi", comboFirmaTipi = new ComboBoxEdit()),
            (label3 = new Label(), "Cari Adı", textAdi = new TextEdit()),
            (label4 = new Label(), "Yetkili Adı", txtUnvani = new TextEdit()),
            (label5 = new Label(), "Yetkili Soyadı", txtSoyadi = new TextEdit()),
            (label6 = new Label(), "Vergi Dairesi", textVD = new TextEdit()),
            (label7 = new Label(), "Vergi/TC No", textTCKT = new TextEdit()),
            (label8 = new Label(), "Adres", memoAdres = new MemoEdit()),
            (label9 = new Label(), "Aktif", tsDurum = new ToggleSwitch()),
            (label10 = new Label(), "Ortak Cari", tsOrtakCari = new ToggleSwitch()));
        this.tablePanel1.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Absolute, 180));
        this.tablePanel1.Controls.Add(this.resimpictureEdit, 2, 0);
        this.tablePanel1.SetRowSpan(this.resimpictureEdit, 7);
        this.tablePanel1.Controls.Add(this.simpleButton1, 2, 7);
        this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
        // 
        // tablePanel2: contact, limits and price group
        // 
        this.tablePanel2 = Satirlar(this.tabPage2,
            (label11 = new Label(), "Telefon", txtTel = new TextEdit()),
            (label12 = new Label(), "GSM", txtGSM = new TextEdit()),
            (label13 = new Label(), "E-Posta", txtMail = new TextEdit()),
            (label14 = new Label(), "Risk Limiti", txtRiskLimiti = new TextEdit()),
            (label15 = new Label(), "Çek Limiti", txtCekLimiti = new TextEdit()),
            (label16 = new Label(), "Komisyon", txtKomisyon = new TextEdit()),
            (label17 = new Label(), "İndirim Oranı", txtIndirimOrani = new TextEdit()),
            (label18 = new Label(), "Fiyat Grubu", comboFiyatGrubu = new ComboBoxEdit()));
        foreach (var sayi in new[] { txtRiskLimiti, txtCekLimiti, txtKomisyon, txtIndirimOrani })
            sayi.Properties.Mask.MaskType = MaskType.Numeric;
        // 
        // tablePanel3: project code, special codes and the note
        // 
        this.tablePanel3 = Satirlar(this.tabPage3,
            (label19 = new Label(), "Proje Kodu", txtOzelKod1 = new ButtonEdit()),
            (label20 = new Label(), "Özel Kod 1", buttonEdit1 = new ButtonEdit()),
            (label21 = new Label(), "Özel Kod 2", buttonEdit2 = new ButtonEdit()),
            (label22 = new Label(), "Özel Kod 3", buttonEdit3 = new ButtonEdit()),
            (label23 = new Label(), "Özel Kod 4", buttonEdit4 = new ButtonEdit()),
            (label24 = new Label(), "Özel Kod 5", buttonEdit5 = new ButtonEdit()),
            (labelControl1 = new LabelControl(), "Özel Kod 6", buttonEdit6 = new ButtonEdit()),
            (labelControl2 = new LabelControl(), "Açıklama", txtACIK = new MemoEdit()));
        this.tabControl.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3 });
        // 
        // tablePanel4: the save button
        // 
        this.commandButton.Click += new EventHandler(this.commandButton_Click);
        this.tablePanel4.Controls.Add(this.commandButton);
        // 
        // AccountEditForm
        // 
        this.ClientSize = new System.Drawing.Size(640, 420);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.tablePanel4);
        this.Name = "AccountEditForm";
        this.Text = "Cari Kart";
        this.Load += new EventHandler(this.AccountEditForm_Load);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// A table on the page with one captioned field to a row.
    /// </summary>
    private static TablePanel Satirlar(XtraTabPage sayfa, params (Control etiket, string metin, Control alan)[] satirlar)
    {
        var tablo = new TablePanel { Dock = DockStyle.Fill };
        tablo.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 110), new TablePanelColumn(TablePanelEntityStyle.Relative, 1) });
        tablo.Rows.AddRange(satirlar.Select(s => new TablePanelRow(TablePanelEntityStyle.Absolute, s.alan is MemoEdit ? 60 : 28)).ToArray());
        tablo.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 1));
        for (int i = 0; i < satirlar.Length; i++)
        {
            satirlar[i].etiket.Text = satirlar[i].metin;
            satirlar[i].alan.Dock = DockStyle.Fill;
            tablo.Controls.Add(satirlar[i].etiket, 0, i);
            tablo.Controls.Add(satirlar[i].alan, 1, i);
        }
        sayfa.Controls.Add(tablo);
        return tablo;
    }

    /// <summary>
    /// The firm types and the firm's price groups to choose from.
    /// </summary>
    private void AccountEditForm_Load(object sender, EventArgs e)
    {
        comboFirmaTipi.Properties.Items.AddRange(BrineriaRepo.FirmaTipler.ToList().Select(x => x.Aciklama).ToArray());
        int firma = Genel.Firma.ID;
        comboFiyatGrubu.Properties.Items.AddRange(BrineriaRepo.FiyatTanim.ToList(x => x.FirmaID == firma).Select(x => x.FiyatTanim).ToArray());
    }

    /// <summary>
    /// The next account code of the firm (the "Cari Hesap" series).
    /// </summary>
    private void CariKodOlustur()
    {
        Account.CariKodu = Brineria.Data.Araclar.BelgeNoUretici.Uret(Genel, TanimTurleri.Cari, "Cari", "Cari").Numara;
        _bindingSource.ResetBindings(false);
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        using var dosya = new OpenFileDialog { Filter = "Resim|*.png;*.jpg;*.jpeg;*.bmp;*.gif" };
        if (dosya.ShowDialog(this) == DialogResult.OK)
            resimpictureEdit.EditValue = File.ReadAllBytes(dosya.FileName);
    }

    /// <summary>
    /// Saves the edited copy, new or old, and its picture, then closes.
    /// </summary>
    private void commandButton_Click(object sender, EventArgs e)
    {
        _bindingSource.EndEdit();
        if (string.IsNullOrWhiteSpace(Account.CariAdi))
        {
            HataGoster("Cari adı boş olamaz.");
            return;
        }
        Account.FirmaOrtakCari = tsOrtakCari.IsOn ? 1 : 0;
        Account.Durum = tsDurum.IsOn ? 1 : 0;
        int id = Account.ID;
        if (id == 0)
            Account.ID = BrineriaRepo.Cari.Insert(Account);
        else
            BrineriaRepo.Cari.Update(Account, x => x.ID == id);
        _mevcutResim = DokumanYonetimi.ResimKaydet(resimpictureEdit, _mevcutResim, Account.ID, DokumanYonetimi.DokumanEnum.Cari);
        OnayliCikis = true;
        Close();
    }
}
