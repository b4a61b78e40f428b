using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Brineria.Data;
using Brineria.Data.Brineria;

public sealed partial class InvoiceMovementsForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panelControl1 = new PanelControl { Dock = DockStyle.Top, Height = 40 };
        this.labelControl2 = new LabelControl { Text = "Cari Kodu", Location = new Point(10, 12) };
        this.txtCariKod = new ButtonEdit { Location = new Point(80, 9), Width = 160 };
        this.labelControl3 = new LabelControl { Text = "Başlangıç", Location = new Point(255, 12) };
        this.dateEdit1 = new DateEdit { Location = new Point(320, 9), Width = 120, Format = DateTimePickerFormat.Short };
        this.simpleButton2 = new SimpleButton { Text = "Faturalar", Location = new Point(455, 7), Width = 90 };
        this.simpleButton3 = new SimpleButton { Text = "Sipariş / Teklif", Location = new Point(550, 7), Width = 110 };
        this.simpleButton4 = new SimpleButton { Text = "Belgeyi Aç", Location = new Point(665, 7), Width = 90 };
        this.simpleButton1 = new SimpleButton { Text = "Kapat", Location = new Point(760, 7), Width = 80 };
        this.groupControl1 = new GroupControl { Text = "Belgeler", Dock = DockStyle.Top, Height = 220 };
        this.groupControl2 = new GroupControl { Text = "Hareketler", Dock = DockStyle.Fill };
        this.myDataGridView1 = new Brineria.Component.MyDataGridView { Dock = DockStyle.Fill };
        this.myDataGridView2 = new Brineria.Component.MyDataGridView { Dock = DockStyle.Fill };
        this.myGridView1 = (Brineria.Component.MyGridView)this.myDataGridView1.MainView;
        this.myGridView2 = (Brineria.Component.MyGridView)this.myDataGridView2.MainView;
        this.txtCariKod.Properties.Buttons.Add(new EditorButton());
        this.dateEdit1.DateTime = DateTime.Today.AddMonths(-1);
        foreach (var (alan, baslik) in new[] { ("BelgeTuru", "Belge Türü"), ("FaturaNumarasi", "Belge No"), ("Tarih", "Tarih"), ("CariKodu", "Cari Kodu"), ("CariAdi", "Cari Adı"), ("AraTutar", "Ara Toplam"), ("KDVTutar", "KDV"), ("GenelToplam", "Genel Toplam") })
            this.myGridView1.Columns.Add(new GridColumn { FieldName = alan, Caption = baslik, Visible = true });
        foreach (var (alan, baslik) in new[] { ("BelgeTuru", "Belge Türü"), ("FaturaNumarasi", "Belge No"), ("Tarih", "Tarih"), ("CariAdi", "Cari Adı"), ("StokKodu", "Stok Kodu"), ("StokAdi", "Stok Adı"), ("_Miktar", "Miktar"), ("Birim", "Birim"), ("BirimFiyat", "Fiyat"), ("KDV", "KDV %"), ("ToplamHaric", "Tutar"), ("ToplamDahil", "KDV Dahil") })
            this.myGridView2.Columns.Add(new GridColumn { FieldName = alan, Caption = baslik, Visible = true });
        this.simpleButton2.Click += (s, e) => Listele(false);
        this.simpleButton3.Click += (s, e) => Listele(true);
        this.txtCariKod.ButtonClick += (s, e) => simpleButton2.PerformClick();
        this.simpleButton4.Click += (s, e) => NullableValueHolders.OpenDocument(myGridView1.GetFocusedRow());
        this.myDataGridView1.BelgeAcmaOtomatik = true;
        this.myDataGridView1.BelgeAciciMetot = NullableValueHolders.OpenDocument;
        this.simpleButton1.Click += (s, e) => Close();
        this.panelControl1.Controls.AddRange(new Control[] { labelControl2, txtCariKod, labelControl3, dateEdit1, simpleButton2, simpleButton3, simpleButton4, simpleButton1 });
        this.groupControl1.Controls.Add(this.myDataGridView1);
        this.groupControl2.Controls.Add(this.myDataGridView2);
        this.ClientSize = new Size(1000, 600);
        this.Controls.Add(this.groupControl2);
        this.Controls.Add(this.groupControl1);
        this.Controls.Add(this.panelControl1);
        this.Name = "InvoiceMovementsForm";
        this.Text = "Fatura Hareketleri";
    }

    /// <summary>
    /// The firm's documents from the start date (of the account, when a code is given) and their
    /// lines; the lines are kept in invoiceMovements.
    /// </summary>
    internal void Listele(bool siparis)
    {
        int firma = Genel.Firma.ID;
        var tarih = dateEdit1.DateTime.Date;
        var kod = txtCariKod.Text;
        var liste = siparis
            ? BrineriaRepo.SiparisTeklif.Where(f => f.FirmaID == firma && f.Tarih >= tarih && f.Durum == 1).WhereIF(kod.Length > 0, f => f.CariKodu == kod).OrderBy(f => f.Tarih).ToList().ToList<Fatura>()
            : BrineriaRepo.Fatura.Where(f => f.FirmaID == firma && f.Tarih >= tarih && f.Durum == 1).WhereIF(kod.Length > 0, f => f.CariKodu == kod).OrderBy(f => f.Tarih).ToList();
        var satirlar = siparis
            ? BrineriaRepo.SiparisTeklifHareket.Where(h => h.FirmaID == firma && h.Tarih >= tarih).ToList().ToList<FaturaHareketleri>()
            : BrineriaRepo.FaturaHareket.Where(h => h.FirmaID == firma && h.Tarih >= tarih).ToList();
        invoiceMovements = satirlar.Where(h => liste.Any(f => f.ID == h.BelgeID && f.BelgeTuru == h.BelgeTuru)).OrderBy(h => h.BelgeID).ThenBy(h => h.SNo).ToList();
        foreach (var h in invoiceMovements)
        {
            // An order line keeps its quantity on one side only (SiparisTeklifService).
            if (h.Giren != h.Cikan)
                h.Cikan += h.Giren;
            h.Init();
        }
        myDataGridView1.DataSource = liste;
        myDataGridView2.DataSource = invoiceMovements;
    }
}
