using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Brineria.Component;
using Brineria.Data;

public sealed partial class InvoiceForm2
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panelControl1 = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
        this.groupControl1 = new GroupControl { Text = "İrsaliye", Dock = DockStyle.Top, Height = 96 };
        this.groupControl2 = new GroupControl { Text = "Satırlar", Dock = DockStyle.Fill };
        this.table_hareket = new MyDataGridView { Dock = DockStyle.Fill };
        this.labelControl1 = new LabelControl { Text = "No", Location = new Point(12, 28) };
        this.labelControl2 = new LabelControl { Text = "Tarih", Location = new Point(300, 28) };
        this.labelControl3 = new LabelControl { Text = "Cari", Location = new Point(12, 60) };
        this.labelControl4 = new LabelControl { Text = "Açıklama", Location = new Point(300, 60) };
        this.textEdit1 = new TextEdit { Location = new Point(90, 25), Width = 190, ReadOnly = true };
        this.dateEdit1 = new DateEdit { Location = new Point(380, 25), Width = 190, Enabled = false };
        this.textEdit2 = new TextEdit { Location = new Point(90, 57), Width = 190, ReadOnly = true };
        this.textEdit3 = new TextEdit { Location = new Point(380, 57), Width = 300, ReadOnly = true };
        this.simpleButton1 = new SimpleButton { Text = "Yazdır", Dock = DockStyle.Right, Width = 100 };
        this.mySimpleButtonDropDown1 = new MySimpleButtonDropDown { Text = "İşlemler", Dock = DockStyle.Right, Width = 100, MyMenu = new PopupMenu() };
        var onizle = new BarButtonItem { Caption = "Baskı Önizleme" };
        onizle.ItemClick += (s, e) => new ReportDesignForm(Rapor()).ShowDialog(this);
        this.mySimpleButtonDropDown1.MyMenu.AddItem(onizle);
        this.simpleButton1.Click += (s, e) => Rapor().Print();
        this.gridView1 = (MyGridView)this.table_hareket.MainView;
        foreach (var (alan, baslik) in new[] { ("SNo", "Sıra"), ("StokKodu", "Stok Kodu"), ("StokAdi", "Stok Adı"), ("Barkod", "Barkod"), ("_Miktar", "Miktar"), ("Birim", "Birim"), ("Aciklama", "Açıklama") })
            this.gridView1.Columns.Add(new GridColumn { FieldName = alan, Caption = baslik, Visible = true });
        this.groupControl1.Controls.AddRange(new Control[] { labelControl1, labelControl2, labelControl3, labelControl4, textEdit1, dateEdit1, textEdit2, textEdit3 });
        this.groupControl2.Controls.Add(this.table_hareket);
        this.panelControl1.Controls.AddRange(new Control[] { mySimpleButtonDropDown1, simpleButton1 });
        this.ClientSize = new Size(900, 560);
        this.Controls.Add(this.groupControl2);
        this.Controls.Add(this.groupControl1);
        this.Controls.Add(this.panelControl1);
        this.Name = "InvoiceForm2";
        this.Load += (s, e) => Yukle();
    }

    /// <summary>
    /// Reads the dispatch note, its account and its lines.
    /// </summary>
    private void Yukle()
    {
        irsaliye = BrineriaRepo.Fatura.FirstOrDefault(f => f.ID == _irsaliyeId);
        if (irsaliye == null)
        {
            HataGoster(_irsaliyeId + " id'li irsaliye bulunamadı!");
            return;
        }
        cari = BrineriaRepo.Cari.FirstOrDefault(c => c.ID == irsaliye.CariID);
        satirlar = BrineriaRepo.FaturaHareket.Where(h => h.BelgeID == _irsaliyeId && h.BelgeTuru == irsaliye.BelgeTuru).OrderBy(h => h.SNo).ToList();
        satirlar.ForEach(h => h.Init());
        Text = irsaliye.BelgeTuru + " - " + irsaliye.FaturaNumarasi;
        textEdit1.Text = irsaliye.FaturaNumarasi;
        dateEdit1.DateTime = irsaliye.Tarih;
        textEdit2.Text = cari?.CariAdi;
        textEdit3.Text = irsaliye.Aciklama;
        table_hareket.DataSource = satirlar;
    }

    /// <summary>
    /// The dispatch note's report: lines without prices.
    /// </summary>
    private FastReport.Report Rapor()
    {
        DocumentInfoForm.RaporDoldur(rapor, new BelgeBilgi { fatura = irsaliye, faturaHareket = satirlar, cariHesap = cari }, true, true, false);
        return rapor;
    }
}
