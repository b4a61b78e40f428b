using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using Brineria.Component;

public sealed partial class AmountEntryForm
{
    /// <summary>
    /// Builds the form: the amount box, the keypad (7 8 9 / 4 5 6 / 1 2 3 / , 0 ←) and OK and
    /// cancel. roundedLabel12, 7, 5, 9, 6, 3, 4, 10 and 11 are the keys 1 to 9, roundedLabel8 is 0,
    /// roundedLabel2 the decimal comma and roundedLabel1 deletes the last character.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        tablePanel2 = new TablePanel { Dock = DockStyle.Top, Height = 44 };
        amountEdit = new ButtonEdit { Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 16F), TextAlign = HorizontalAlignment.Right };
        tablePanel2.BeginInit();
        tablePanel2.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 100F));
        tablePanel2.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        tablePanel2.Controls.Add(amountEdit, 0, 0);
        tablePanel2.EndInit();
        MyRoundedLabel Tus(string metin)
        {
            var tus = new MyRoundedLabel { Text = metin, Dock = DockStyle.Fill, Margin = new Padding(4), Font = new Font(Font.FontFamily, 14F) };
            tus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            tus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            tus.Appearance.Options.UseTextOptions = true;
            tus.Click += TusBasildi;
            return tus;
        }
        roundedLabel1 = Tus("←"); roundedLabel2 = Tus(","); roundedLabel8 = Tus("0");
        roundedLabel12 = Tus("1"); roundedLabel7 = Tus("2"); roundedLabel5 = Tus("3"); roundedLabel9 = Tus("4"); roundedLabel6 = Tus("5");
        roundedLabel3 = Tus("6"); roundedLabel4 = Tus("7"); roundedLabel10 = Tus("8"); roundedLabel11 = Tus("9");
        var tuslar = new[] { roundedLabel4, roundedLabel10, roundedLabel11, roundedLabel9, roundedLabel6, roundedLabel3, roundedLabel12, roundedLabel7, roundedLabel5, roundedLabel2, roundedLabel8, roundedLabel1 };
        tablePanel1 = new TablePanel { Dock = DockStyle.Fill };
        tablePanel1.BeginInit();
        for (int i = 0; i < 3; i++)
            tablePanel1.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Relative, 33F));
        for (int i = 0; i < 4; i++)
            tablePanel1.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 25F));
        for (int i = 0; i < tuslar.Length; i++)
            tablePanel1.Controls.Add(tuslar[i], i % 3, i / 3);
        tablePanel1.EndInit();
        tablePanel3 = new TablePanel { Dock = DockStyle.Bottom, Height = 44 };
        okButton = new SimpleButton { Text = "Tamam", Dock = DockStyle.Fill };
        cancelButton = new SimpleButton { Text = "Vazgeç", Dock = DockStyle.Fill, DialogResult = DialogResult.Cancel };
        tablePanel3.BeginInit();
        tablePanel3.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Relative, 50F), new TablePanelColumn(TablePanelEntityStyle.Relative, 50F) });
        tablePanel3.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        tablePanel3.Controls.Add(okButton, 0, 0);
        tablePanel3.Controls.Add(cancelButton, 1, 0);
        tablePanel3.EndInit();
        okButton.Click += Tamam;
        // 
        // AmountEntryForm
        // 
        SuspendLayout();
        ClientSize = new Size(300, 380);
        StartPosition = FormStartPosition.CenterParent;
        Controls.Add(tablePanel1);
        Controls.Add(tablePanel3);
        Controls.Add(tablePanel2);
        AcceptButton = okButton;
        CancelButton = cancelButton;
        Name = "AmountEntryForm";
        Text = "Tutar Girişi";
        ResumeLayout(false);
    }

    /// <summary>
    /// A key: the first one replaces the amount given to the form, the next ones append to it.
    /// </summary>
    private void TusBasildi(object sender, EventArgs e)
    {
        string tus = ((Control)sender).Text, metin = valueEntered ? amountEdit.Text : string.Empty;
        valueEntered = true;
        if (tus == "←")
            metin = metin.Length > 0 ? metin.Substring(0, metin.Length - 1) : metin;
        else if (tus == ",")
            metin += metin.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) ? "" : CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        else
            metin += tus;
        amountEdit.Text = metin;
    }

    /// <summary>
    /// Accepts the amount: it must be a number, and not above the amount the form was given when
    /// there was one.
    /// </summary>
    private void Tamam(object sender, EventArgs e)
    {
        if (!decimal.TryParse(amountEdit.Text, out var tutar))
        {
            HataGoster("Tutar giriniz.");
            return;
        }
        if (initialAmount > 0 && tutar > initialAmount)
        {
            HataGoster("Tutar " + initialAmount.ToString("N2") + " tutarından büyük olamaz.");
            return;
        }
        Amount = tutar;
        DialogResult = DialogResult.OK;
        Close();
    }
}
