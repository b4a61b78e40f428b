using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using Brineria.Component;

public sealed partial class ExcelImportForm
{
    /// <summary>
    /// Builds the form: the heading, one tab for the spreadsheet link and one for the Excel file,
    /// each with its import button, the progress panel and the message line.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panelControl1 = new PanelControl { Dock = DockStyle.Top, Height = 44 };
        this.labelControl1 = new LabelControl { Text = "Sipariş Aktarımı", Location = new Point(10, 12) };
        this.labelControl1.Appearance.Font = new Font("Tahoma", 12F, FontStyle.Bold);
        this.panelControl2 = new PanelControl { Dock = DockStyle.Right, Width = 100 };
        this.simpleButton1 = new SimpleButton { Text = "Kapat", Location = new Point(10, 8), Size = new Size(80, 28) };
        this.xtraTabControl1 = new XtraTabControl { Dock = DockStyle.Fill };
        this.xtraTabPage1 = new XtraTabPage { Text = "E-Tablo Bağlantısı" };
        this.xtraTabPage2 = new XtraTabPage { Text = "Excel Dosyası" };
        this.labelControl4 = new LabelControl { Text = "Bağlantı", Location = new Point(14, 23) };
        this.txtSpreadSheetLink = new MyButtonEdit { Location = new Point(110, 20), Size = new Size(520, 22) };
        this.btnBaglanti = new SimpleButton { Text = "Aktar", Location = new Point(640, 17), Size = new Size(110, 28) };
        this.labelControl3 = new LabelControl { Text = "Dosya", Location = new Point(14, 23) };
        this.myButtonEdit1 = new MyButtonEdit { Location = new Point(110, 20), Size = new Size(520, 22) };
        this.myButtonEdit1.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
        this.btnDosyadanAktar = new SimpleButton { Text = "Dosyadan Aktar", Location = new Point(640, 17), Size = new Size(110, 28) };
        this.progressPP = new ProgressPanel { Dock = DockStyle.Bottom, Visible = false, Caption = "Lütfen bekleyiniz", Description = "Siparişler aktarılıyor..." };
        this.labelControl5 = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, Dock = DockStyle.Bottom, Height = 24 };
        this.SuspendLayout();
        this.simpleButton1.Click += new EventHandler((s, e) => this.Close());
        this.btnBaglanti.Click += new EventHandler(this.btnBaglanti_Click);
        this.btnDosyadanAktar.Click += new EventHandler(this.btnDosyadanAktar_Click);
        this.myButtonEdit1.ButtonClick += new ButtonPressedEventHandler(this.myButtonEdit1_ButtonClick);
        this.panelControl2.Controls.Add(this.simpleButton1);
        this.panelControl1.Controls.Add(this.labelControl1);
        this.panelControl1.Controls.Add(this.panelControl2);
        this.xtraTabPage1.Controls.AddRange(new Control[] { this.labelControl4, this.txtSpreadSheetLink, this.btnBaglanti });
        this.xtraTabPage2.Controls.AddRange(new Control[] { this.labelControl3, this.myButtonEdit1, this.btnDosyadanAktar });
        this.xtraTabControl1.TabPages.AddRange(new TabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
        this.ClientSize = new Size(780, 260);
        this.Controls.Add(this.xtraTabControl1);
        this.Controls.Add(this.progressPP);
        this.Controls.Add(this.labelControl5);
        this.Controls.Add(this.panelControl1);
        this.Name = "ExcelImportForm";
        this.Text = "Sipariş Aktarımı";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The import's message, on the message line and in a message box.
    /// </summary>
    private void ShowMessage(string mesaj)
    {
        labelControl5.Text = mesaj;
        XtraMessageBox.Show(mesaj, "Bilgi");
    }

    private async void btnBaglanti_Click(object sender, EventArgs e)
    {
        try
        {
            await GetSiparisDataListAsync();
        }
        catch (Exception ex)
        {
            HataGoster("Aktarım Hatası: " + ex.Message);
        }
    }

    private async void btnDosyadanAktar_Click(object sender, EventArgs e)
    {
        try
        {
            await GetSiparisByFileDataListAsync(myButtonEdit1.Text);
        }
        catch (Exception ex)
        {
            HataGoster("Aktarım Hatası: " + ex.Message);
        }
    }

    private void myButtonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        using var secim = new OpenFileDialog { Filter = "Excel|*.xlsx;*.xls" };
        if (secim.ShowDialog(this) == DialogResult.OK)
            myButtonEdit1.Text = secim.FileName;
    }
}
