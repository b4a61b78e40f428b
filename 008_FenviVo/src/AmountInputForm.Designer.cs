using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;

public sealed partial class AmountInputForm
{
    /// <summary>
    /// Builds the form: the total, the caller's limit (Maximum) and the remainder, the choice of
    /// the whole total or a part, the amount with its quick-amount buttons, and OK and cancel.
    /// On OK the accepted amount is left in Balance.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        tablePanel1 = new TablePanel { Dock = DockStyle.Fill, Padding = new Padding(6) };
        totalEdit = new TextEdit { Dock = DockStyle.Fill };
        textEdit2 = new TextEdit { Dock = DockStyle.Fill };
        textEdit4 = new TextEdit { Dock = DockStyle.Fill };
        totalEdit.Properties.ReadOnly = textEdit2.Properties.ReadOnly = textEdit4.Properties.ReadOnly = true;
        textEdit1 = new TextEdit { Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 14F) };
        radioGroup = new RadioGroup { Dock = DockStyle.Fill };
        var tamami = new RadioButton { Text = "Tamamı", Dock = DockStyle.Left, Width = 90 };
        var kismi = new RadioButton { Text = "Kısmi", Dock = DockStyle.Left, Width = 90, Checked = true };
        radioGroup.Controls.Add(kismi);
        radioGroup.Controls.Add(tamami);
        tamami.CheckedChanged += (s, e) =>
        {
            textEdit1.ReadOnly = tamami.Checked;
            if (tamami.Checked)
                textEdit1.Text = total.ToString();
        };
        var etiketler = new[] { "Toplam", "En Fazla", "Tutar", "Kalan" }.Select(t => new LabelControl { Text = t, Dock = DockStyle.Fill }).ToArray();
        label1 = etiketler[0]; label2 = etiketler[1]; label3 = etiketler[2]; label4 = etiketler[3];
        tablePanel1.BeginInit();
        tablePanel1.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 80F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
        var satirlar = new (Control etiket, Control alan)[] { (label1, totalEdit), (label2, textEdit2), (null, radioGroup), (label3, textEdit1), (label4, textEdit4) };
        for (int i = 0; i < satirlar.Length; i++)
        {
            tablePanel1.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 34F));
            if (satirlar[i].etiket != null)
                tablePanel1.Controls.Add(satirlar[i].etiket, 0, i);
            tablePanel1.Controls.Add(satirlar[i].alan, 1, i);
        }
        tablePanel1.EndInit();
        // quick amounts added to the amount, then OK and cancel
        tablePanel2 = new TablePanel { Dock = DockStyle.Bottom, Height = 80 };
        var hizli = new[] { 5, 10, 20, 50, 100, 200 }.Select(t => new SimpleButton { Text = t.ToString(), Dock = DockStyle.Fill, Tag = (decimal)t }).ToArray();
        button1 = hizli[0]; button2 = hizli[1]; button3 = hizli[2]; button4 = hizli[3]; button5 = hizli[4]; button6 = hizli[5];
        OkButton = new SimpleButton { Text = "Tamam", Dock = DockStyle.Fill };
        CancelButton = new SimpleButton { Text = "Vazgeç", Dock = DockStyle.Fill, DialogResult = DialogResult.Cancel };
        tablePanel2.BeginInit();
        for (int i = 0; i < 6; i++)
            tablePanel2.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 16F));
        tablePanel2.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Relative, 50F), new TablePanelRow(TablePanelEntityStyle.Relative, 50F) });
        for (int i = 0; i < hizli.Length; i++)
        {
            tablePanel2.Controls.Add(hizli[i], i, 0);
            hizli[i].Click += (s, e) => textEdit1.Text = ((decimal.TryParse(textEdit1.Text, out var t) ? t : 0) + (decimal)((Control)s).Tag).ToString();
        }
        tablePanel2.Controls.Add(OkButton, 0, 1);
        tablePanel2.SetColumnSpan(OkButton, 3);
        tablePanel2.Controls.Add(CancelButton, 3, 1);
        tablePanel2.SetColumnSpan(CancelButton, 3);
        tablePanel2.EndInit();
        textEdit1.TextChanged += (s, e) => textEdit4.Text = (total - (decimal.TryParse(textEdit1.Text, out var t) ? t : 0)).ToString("N2");
        OkButton.Click += Tamam;
        Shown += (s, e) => textEdit2.Text = Maximum > 0 ? Maximum.ToString("N2") : string.Empty;
        // 
        // AmountInputForm
        // 
        SuspendLayout();
        ClientSize = new Size(380, 290);
        StartPosition = FormStartPosition.CenterParent;
        Controls.Add(tablePanel1);
        Controls.Add(tablePanel2);
        AcceptButton = OkButton;
        base.CancelButton = CancelButton;
        Name = "AmountInputForm";
        Text = "Tutar";
        ResumeLayout(false);
    }

    /// <summary>
    /// Accepts the amount: it must be a number above zero and not above the caller's Maximum, or
    /// the total when no Maximum is set.
    /// </summary>
    private void Tamam(object sender, EventArgs e)
    {
        decimal sinir = Maximum > 0 ? Maximum : total;
        if (!decimal.TryParse(textEdit1.Text, out var tutar) || tutar <= 0)
        {
            HataGoster("Tutar giriniz.");
            return;
        }
        if (tutar > sinir)
        {
            HataGoster("Tutar " + sinir.ToString("N2") + " tutarından büyük olamaz.");
            return;
        }
        Balance = tutar;
        DialogResult = DialogResult.OK;
        Close();
    }
}
