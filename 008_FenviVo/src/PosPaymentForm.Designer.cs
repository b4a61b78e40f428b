using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using Brineria.Component;
using Brineria.Data;
using FenviVo;
using static Izgara;

public sealed partial class PosPaymentForm
{
    /// <summary>
    /// The amount to collect: the invoice total, or the account's open balance.
    /// </summary>
    private decimal toplamTutar;

    /// <summary>
    /// Builds the form: the amounts (to collect, paid, left), the amount entry with its keypad, the
    /// payment type buttons, the payment lines and the collect button.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        // amounts
        groupControl1 = new GroupControl { Text = "Tutarlar", Dock = DockStyle.Top, Height = 110 };
        tablePanel1 = new TablePanel { Dock = DockStyle.Fill };
        txtFaturaTutari = new TextEdit { Dock = DockStyle.Fill };
        textEdit3 = new TextEdit { Dock = DockStyle.Fill };
        textEdit4 = new TextEdit { Dock = DockStyle.Fill };
        txtFaturaTutari.Properties.ReadOnly = textEdit3.Properties.ReadOnly = textEdit4.Properties.ReadOnly = true;
        labelControl1 = new LabelControl { Text = "Tahsil Edilecek", Dock = DockStyle.Fill };
        labelControl2 = new LabelControl { Text = "Ödenen", Dock = DockStyle.Fill };
        labelControl3 = new LabelControl { Text = "Kalan", Dock = DockStyle.Fill };
        tablePanel1.BeginInit();
        tablePanel1.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 110F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
        var tutarlar = new[] { (labelControl1, txtFaturaTutari), (labelControl2, textEdit3), (labelControl3, textEdit4) };
        for (int i = 0; i < tutarlar.Length; i++)
        {
            tablePanel1.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 28F));
            tablePanel1.Controls.Add(tutarlar[i].Item1, 0, i);
            tablePanel1.Controls.Add(tutarlar[i].Item2, 1, i);
        }
        tablePanel1.EndInit();
        groupControl1.Controls.Add(tablePanel1);
        // amount entry and keypad
        groupControl2 = new GroupControl { Text = "Tutar", Dock = DockStyle.Left, Width = 260 };
        textEdit2 = new TextEdit { Dock = DockStyle.Top, Font = new Font(Font.FontFamily, 14F), TextAlign = HorizontalAlignment.Right };
        tablePanel2 = new TablePanel { Dock = DockStyle.Fill };
        var tuslar = new[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", ",", "0", "C" }
            .Select(t => new MyRoundedLabel { Text = t, Dock = DockStyle.Fill, Margin = new Padding(3), TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 13F) }).ToArray();
        roundedLabel1 = tuslar[0]; roundedLabel2 = tuslar[1]; roundedLabel3 = tuslar[2]; roundedLabel4 = tuslar[3];
        roundedLabel5 = tuslar[4]; roundedLabel6 = tuslar[5]; roundedLabel7 = tuslar[6]; roundedLabel8 = tuslar[7];
        roundedLabel9 = tuslar[8]; roundedLabel10 = tuslar[9]; roundedLabel11 = tuslar[10]; roundedLabel12 = tuslar[11];
        tablePanel2.BeginInit();
        for (int i = 0; i < 3; i++)
            tablePanel2.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 33F));
        for (int i = 0; i < 4; i++)
            tablePanel2.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 25F));
        for (int i = 0; i < tuslar.Length; i++)
        {
            tablePanel2.Controls.Add(tuslar[i], i % 3, i / 3);
            tuslar[i].Click += TusBasildi;
        }
        tablePanel2.EndInit();
        groupControl2.Controls.Add(tablePanel2);
        groupControl2.Controls.Add(textEdit2);
        // payment types
        groupControl3 = new GroupControl { Text = "Ödeme Türü", Dock = DockStyle.Right, Width = 150 };
        tablePanel3 = new TablePanel { Dock = DockStyle.Fill };
        simpleButton2 = new SimpleButton { Text = "Nakit", Dock = DockStyle.Fill };
        simpleButton3 = new SimpleButton { Text = "Kredi Kartı", Dock = DockStyle.Fill };
        simpleButton4 = new SimpleButton { Text = "Açık Hesap", Dock = DockStyle.Fill };
        simpleButton5 = new SimpleButton { Text = "Satırı Sil", Dock = DockStyle.Fill };
        tablePanel3.BeginInit();
        tablePanel3.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 100F));
        var turler = new[] { simpleButton2, simpleButton3, simpleButton4, simpleButton5 };
        for (int i = 0; i < turler.Length; i++)
        {
            tablePanel3.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 25F));
            tablePanel3.Controls.Add(turler[i], 0, i);
        }
        tablePanel3.EndInit();
        groupControl3.Controls.Add(tablePanel3);
        simpleButton2.Click += (s, e) => OdemeEkle(1);
        simpleButton3.Click += (s, e) => OdemeEkle(2);
        simpleButton4.Click += (s, e) => OdemeEkle(-1);
        simpleButton5.Click += (s, e) =>
        {
            if (gridView1.GetFocusedRow() is OdemeGeciciTip satir)
                PaymentTypes.Remove(satir);
        };
        // payment lines
        groupControl4 = new GroupControl { Text = "Ödemeler", Dock = DockStyle.Fill };
        grdOdemeler = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        gridColumn1 = Sutun("tipID", "Tür (1 nakit, 2 kart, -1 açık hesap)");
        gridColumn2 = Sutun("nakit", "Nakit", "N2");
        gridColumn3 = Sutun("kkart", "Kredi Kartı", "N2");
        Bagla(grdOdemeler, gridView1, gridColumn1, gridColumn2, gridColumn3);
        gridView1.OptionsBehavior.Editable = false;
        groupControl4.Controls.Add(grdOdemeler);
        btnKaydet = new SimpleButton { Text = "Tahsil Et", Dock = DockStyle.Bottom, Height = 44 };
        btnKaydet.Click += btnKaydet_Click;
        // 
        // PosPaymentForm
        // 
        SuspendLayout();
        ClientSize = new Size(760, 480);
        StartPosition = FormStartPosition.CenterParent;
        Controls.Add(groupControl4);
        Controls.Add(groupControl3);
        Controls.Add(groupControl2);
        Controls.Add(btnKaydet);
        Controls.Add(groupControl1);
        Name = "PosPaymentForm";
        Text = "POS Tahsilat";
        ResumeLayout(false);
    }

    /// <summary>
    /// The lock on collecting: the amount to collect, and the collect button opens only once the
    /// payment lines cover it; the lines' totals and the amount left follow every change.
    /// </summary>
    private void EkKilitSistemiKur()
    {
        toplamTutar = tumVadeAktarim
            ? BrineriaRepo.CariHareket.Where(h => h.CariID == this.belgeBilgi.cariHesap.ID && h.FirmaID == Genel.Firma.ID).Sum(h => h.Borc - h.Alacak)
            : belgeBilgi.fatura.GenelToplam;
        PaymentTypes.ListChanged += (s, e) => Kilit();
        Kilit();
    }

    private void Kilit()
    {
        decimal odenen = PaymentTypes.Sum(p => p.nakit + p.kkart);
        kalanTutar = toplamTutar - odenen;
        textEdit3.Text = odenen.ToString("N2");
        textEdit4.Text = kalanTutar.ToString("N2");
        textEdit2.Text = kalanTutar > 0 ? kalanTutar.ToString() : string.Empty;
        btnKaydet.Enabled = PaymentTypes.Count > 0 && kalanTutar <= 0;
    }

    /// <summary>
    /// A keypad key: digits and the decimal comma append to the amount, C empties it.
    /// </summary>
    private void TusBasildi(object sender, EventArgs e)
    {
        string tus = ((Control)sender).Text;
        textEdit2.Text = tus == "C" ? string.Empty : textEdit2.Text + (tus == "," ? System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator : tus);
    }

    /// <summary>
    /// Adds the entered amount as a payment line of the kind (1 cash, 2 card, -1 open account).
    /// </summary>
    private void OdemeEkle(int tip)
    {
        if (!decimal.TryParse(textEdit2.Text, out var tutar) || tutar <= 0)
        {
            HataGoster("Tutar giriniz.");
            return;
        }
        PaymentTypes.Add(new OdemeGeciciTip { tipID = tip, nakit = tip == 2 ? 0 : tutar, kkart = tip == 2 ? tutar : 0 });
    }

    /// <summary>
    /// Collects on the register (PosIslemiYap); the screen closes with OK when the register took
    /// it.
    /// </summary>
    private async void btnKaydet_Click(object sender, EventArgs e)
    {
        btnKaydet.Enabled = false;
        if (await PosIslemiYap())
        {
            DialogResult = DialogResult.OK;
            Close();
            return;
        }
        HataGoster("ÖKC tahsilatı yapılamadı.");
        Kilit();
    }
}
