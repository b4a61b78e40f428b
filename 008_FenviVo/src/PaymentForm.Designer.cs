using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using Brineria.Data;

public sealed partial class PaymentForm
{
    /// <summary>
    /// The banks or card terminals the bank field offers, by position: ID and name.
    /// </summary>
    private List<(int ID, string Ad)> bankalar = new();

    /// <summary>
    /// Builds the form: the type's notice and the account, the line's fields (amount, due date,
    /// bank or terminal, instalments, document no, description) and the button bar.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        lblOdemeTuruUyari = new LabelControl { Dock = DockStyle.Top, Padding = new Padding(6), ForeColor = Color.DarkRed };
        textEdit3 = new TextEdit { Dock = DockStyle.Top };
        textEdit3.Properties.ReadOnly = true;
        grpOdedigiTutar = new GroupControl { Dock = DockStyle.Fill };
        tablePanel1 = new TablePanel { Dock = DockStyle.Fill };
        textEdit1 = new TextEdit { Dock = DockStyle.Fill };
        dateEdit1 = new DateEdit { Dock = DockStyle.Fill };
        comboBoxEdit1 = new ComboBoxEdit { Dock = DockStyle.Fill };
        comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        comboBoxEdit2 = new ComboBoxEdit { Dock = DockStyle.Fill };
        comboBoxEdit2.Properties.Items.AddRange(Enumerable.Range(1, 12).ToArray());
        textEdit2 = new TextEdit { Dock = DockStyle.Fill };
        memoEdit1 = new MemoEdit { Dock = DockStyle.Fill };
        var etiketler = new[] { "Tutar", "Vade", "Banka / POS", "Taksit", "Belge/Seri No", "Açıklama" }
            .Select(t => new LabelControl { Text = t, Dock = DockStyle.Fill }).ToArray();
        labelControl1 = etiketler[0]; labelControl2 = etiketler[1]; labelControl3 = etiketler[2];
        labelControl4 = etiketler[3]; labelControl5 = etiketler[4]; labelControl6 = etiketler[5];
        var alanlar = new Control[] { textEdit1, dateEdit1, comboBoxEdit1, comboBoxEdit2, textEdit2, memoEdit1 };
        tablePanel1.BeginInit();
        tablePanel1.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 100F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
        for (int i = 0; i < alanlar.Length; i++)
        {
            tablePanel1.Rows.Add(new TablePanelRow(i < 5 ? TablePanelEntityStyle.Absolute : TablePanelEntityStyle.Relative, i < 5 ? 30F : 100F));
            tablePanel1.Controls.Add(etiketler[i], 0, i);
            tablePanel1.Controls.Add(alanlar[i], 1, i);
        }
        tablePanel1.EndInit();
        grpOdedigiTutar.Controls.Add(tablePanel1);
        // button bar: close after adding, the lines' total, add and finish
        panelControl1 = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
        tablePanel2 = new TablePanel { Dock = DockStyle.Fill };
        checkEdit1 = new CheckEdit { Text = "Ekleyince kapat", Checked = true, Dock = DockStyle.Fill };
        textEdit4 = new TextEdit { Dock = DockStyle.Fill };
        textEdit4.Properties.ReadOnly = true;
        simpleButton1 = new SimpleButton { Text = "Ekle", Dock = DockStyle.Fill };
        simpleButton2 = new SimpleButton { Text = "Bitir", Dock = DockStyle.Fill };
        tablePanel2.BeginInit();
        tablePanel2.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        var alt = new Control[] { checkEdit1, textEdit4, simpleButton1, simpleButton2 };
        for (int i = 0; i < alt.Length; i++)
        {
            tablePanel2.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 25F));
            tablePanel2.Controls.Add(alt[i], i, 0);
        }
        tablePanel2.EndInit();
        panelControl1.Controls.Add(tablePanel2);
        simpleButton1.Click += Ekle;
        simpleButton2.Click += (s, e) =>
        {
            DialogResult = Movements.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
            Close();
        };
        // 
        // PaymentForm
        // 
        SuspendLayout();
        ClientSize = new Size(460, 360);
        StartPosition = FormStartPosition.CenterParent;
        Controls.Add(grpOdedigiTutar);
        Controls.Add(panelControl1);
        Controls.Add(textEdit3);
        Controls.Add(lblOdemeTuruUyari);
        Name = "PaymentForm";
        Load += PaymentForm_Load;
        ResumeLayout(false);
    }

    /// <summary>
    /// Fills the fields for the type: card lines choose a terminal and instalments, transfer,
    /// cheque and bond lines a bank, cash lines neither.
    /// </summary>
    private void PaymentForm_Load(object sender, EventArgs e)
    {
        textEdit3.Text = bilgi.cariHesap.CariKodu + " - " + bilgi.cariHesap.CariAdi;
        dateEdit1.DateTime = bilgi.odeme.Tarih == default ? DateTime.Today : bilgi.odeme.Tarih;
        bool kart = odemeTuru == OdemeTurleri.VISA;
        if (kart)
            bankalar = BrineriaRepo.BankaPos.ToList(p => p.FirmaID == bilgi.odeme.FirmaID).Select(p => (p.ID, p.PosTanim)).ToList();
        else if (odemeTuru != OdemeTurleri.NAKIT)
            bankalar = BrineriaRepo.Banka.ToList().Select(b => (b.ID, b.BankaAdi)).ToList();
        comboBoxEdit1.Properties.Items.AddRange(bankalar.Select(b => b.Ad).ToArray());
        tablePanel1.Rows[2].Visible = odemeTuru != OdemeTurleri.NAKIT;
        tablePanel1.Rows[3].Visible = kart;
        comboBoxEdit2.SelectedIndex = 0;
        Toplam();
    }

    private void Toplam() => textEdit4.Text = Movements.Sum(h => h.Giren + h.Cikan).ToString("N2");

    /// <summary>
    /// Adds the entered line of this type: incoming for a collection, outgoing for a payment.
    /// </summary>
    private void Ekle(object sender, EventArgs e)
    {
        if (!decimal.TryParse(textEdit1.Text, out var tutar) || tutar <= 0)
        {
            HataGoster("Tutar giriniz.");
            return;
        }
        bool odeme = bilgi.odeme.Islem == IslemTurleri.ODEME.Ad;
        var banka = comboBoxEdit1.SelectedIndex >= 0 ? bankalar[comboBoxEdit1.SelectedIndex] : (ID: 0, Ad: string.Empty);
        Movements.Add(new OdemeHareket
        {
            OdemeTuru = odemeTuru.Ad,
            Islem = bilgi.odeme.Islem,
            BelgeTuru = bilgi.odeme.BelgeTuru,
            CariID = bilgi.odeme.CariID,
            CariAdi = bilgi.odeme.CariAdi,
            Tarih = bilgi.odeme.Tarih,
            Saat = bilgi.odeme.Saat,
            Vade = dateEdit1.DateTime.Date,
            Giren = odeme ? 0 : tutar,
            Cikan = odeme ? tutar : 0,
            BankaID = banka.ID,
            BankaAdi = banka.Ad,
            _Taksit = odemeTuru == OdemeTurleri.VISA ? Convert.ToInt32(comboBoxEdit2.EditValue) : 0,
            _EslesmeAlan = Guid.NewGuid(),
            IslemDetay = textEdit2.Text,
            Aciklama = memoEdit1.Text,
            Durum = 1
        });
        if (checkEdit1.Checked)
        {
            DialogResult = DialogResult.OK;
            Close();
            return;
        }
        textEdit1.Text = string.Empty;
        Toplam();
    }
}
