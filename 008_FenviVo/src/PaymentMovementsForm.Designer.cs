using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using Brineria.Component;
using Brineria.Data;
using static Izgara;

public sealed partial class PaymentMovementsForm
{
    /// <summary>
    /// Builds the form: the filters (operation, first and last date, list), the movements grid and
    /// the bar choosing active or cancelled movements.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        tablePanel2 = new TablePanel { Dock = DockStyle.Top, Height = 36 };
        cmbIslem = new ComboBoxEdit { Dock = DockStyle.Fill };
        cmbIslem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // The first entry is the "all operations" entry FormYenile compares with.
        cmbIslem.Properties.Items.Add(StringTable.eot(-684773000));
        cmbIslem.Properties.Items.AddRange(IslemTurleri.TumIslemTurleri.Select(i => i.Ad).ToArray());
        cmbIslem.SelectedIndex = 0;
        dtBaslangic = new DateEdit { Dock = DockStyle.Fill, DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) };
        dtBitis = new DateEdit { Dock = DockStyle.Fill, DateTime = DateTime.Today };
        labelControl5 = new LabelControl { Text = "İşlem", Dock = DockStyle.Fill };
        labelControl3 = new LabelControl { Text = "Başlangıç", Dock = DockStyle.Fill };
        labelControl4 = new LabelControl { Text = "Bitiş", Dock = DockStyle.Fill };
        simpleButton4 = new SimpleButton { Text = "Listele", Dock = DockStyle.Fill };
        tablePanel2.BeginInit();
        var ust = new Control[] { labelControl5, cmbIslem, labelControl3, dtBaslangic, labelControl4, dtBitis, simpleButton4 };
        var genislik = new[] { 40F, 200F, 65F, 130F, 40F, 130F, 90F };
        tablePanel2.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        for (int i = 0; i < ust.Length; i++)
        {
            tablePanel2.Columns.Add(new TablePanelColumn(TablePanelEntityStyle.Absolute, genislik[i]));
            tablePanel2.Controls.Add(ust[i], i, 0);
        }
        tablePanel2.EndInit();
        grdHareketler = new MyDataGridView { Dock = DockStyle.Fill };
        gvHareketler = new MyGridView();
        gridColumn1 = Sutun("Tarih", "Tarih", "d");
        gridColumn2 = Sutun("Saat", "Saat");
        gridColumn3 = Sutun("FaturaNumarasi", "Belge No");
        gridColumn4 = Sutun("BelgeTuru", "Belge Türü");
        gridColumn5 = Sutun("Islem", "İşlem");
        gridColumn6 = Sutun("OdemeTuru", "Ödeme Türü");
        gridColumn7 = Sutun("CariAdi", "Cari");
        gridColumn8 = Sutun("BankaAdi", "Banka / POS");
        gridColumn9 = Sutun("Vade", "Vade", "d");
        gridColumn10 = Sutun("Giren", "Giren", "N2");
        gridColumn11 = Sutun("Cikan", "Çıkan", "N2");
        gridColumn12 = Sutun("Aciklama", "Açıklama");
        Bagla(grdHareketler, gvHareketler, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12);
        gvHareketler.OptionsBehavior.Editable = false;
        gvHareketler.OptionsView.ShowFooter = true;
        // active (Durum 1) or cancelled (Durum 0) movements
        tablePanel1 = new TablePanel { Dock = DockStyle.Bottom, Height = 36 };
        simpleButton1 = new SimpleButton { Text = "Aktif Hareketler", Dock = DockStyle.Fill };
        simpleButton2 = new SimpleButton { Text = "İptal Edilenler", Dock = DockStyle.Fill };
        labelControl1 = new LabelControl { Dock = DockStyle.Fill };
        labelControl2 = new LabelControl { Dock = DockStyle.Fill };
        simpleButton3 = new SimpleButton { Text = "Kapat", Dock = DockStyle.Fill };
        tablePanel1.BeginInit();
        var alt = new Control[] { simpleButton1, simpleButton2, labelControl1, labelControl2, simpleButton3 };
        tablePanel1.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
        for (int i = 0; i < alt.Length; i++)
        {
            tablePanel1.Columns.Add(new TablePanelColumn(i == 3 ? TablePanelEntityStyle.Relative : TablePanelEntityStyle.Absolute, i == 3 ? 100F : 130F));
            tablePanel1.Controls.Add(alt[i], i, 0);
        }
        tablePanel1.EndInit();
        simpleButton4.Click += Listele;
        simpleButton1.Click += (s, e) => { durum = 1; Listele(s, e); };
        simpleButton2.Click += (s, e) => { durum = 0; Listele(s, e); };
        simpleButton3.Click += (s, e) => Close();
        // 
        // PaymentMovementsForm
        // 
        SuspendLayout();
        ClientSize = new Size(1000, 600);
        Controls.Add(grdHareketler);
        Controls.Add(tablePanel1);
        Controls.Add(tablePanel2);
        Name = "PaymentMovementsForm";
        Text = "Ödeme Hareketleri";
        Load += Listele;
        ResumeLayout(false);
    }

    /// <summary>
    /// Lists the movements for the filters; a failing query shows its message.
    /// </summary>
    private void Listele(object sender, EventArgs e)
    {
        labelControl1.Text = durum == 1 ? "Aktif hareketler" : "İptal edilen hareketler";
        try
        {
            FormYenile();
            labelControl2.Text = gvHareketler.RowCount + " hareket";
        }
        catch (Exception ex)
        {
            HataGoster(ex.Message);
        }
    }
}
