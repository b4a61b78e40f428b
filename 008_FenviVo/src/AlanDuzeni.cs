using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// What the stock screens' designer bodies share: label and editor pairs in the rows of a
/// TablePanel, a row of buttons, and grid columns by field name.
/// </summary>
internal static class AlanDuzeni
{
    /// <summary>
    /// The card fields the stock grids list; the first seven show, the others are in the column chooser.
    /// </summary>
    public static readonly string[] StokAlanlari =
    {
        "StokKodu", "StokAdi", "Barkod", "Birim", "SatisFiyati", "KDV", "StokGrubu", "ID", "FirmaID", "FirmalarOrtakStok", "Marka", "Beden",
        "Model", "Renk", "AlisFiyati", "AlisKDV", "KDVDahil", "KDVKisimID", "WebEntegrasyon", "Aciklama", "TeknikOzellikler", "StokTuru",
        "RafOmru", "Birim2", "Birim2Carpan", "Birim2Fiyat", "Birim2Barkod", "Birim3", "Birim3Carpan", "Birim3Fiyat", "Birim3Barkod",
        "TeraziGrubu", "TeraziTusu", "En", "Boy", "Yukseklik", "Agirlik", "ProjeKodu", "OzelKod1", "OzelKod2", "OzelKod3", "OzelKod4",
        "OzelKod5", "OzelKod6", "MinimumStokMiktari", "MaximumStokMiktari", "Mensei", "SonKullanimTarihi", "Durum",
    };

    /// <summary>
    /// The movement fields the movement grids list; the first ten show.
    /// </summary>
    public static readonly string[] HareketAlanlari =
    {
        "Tarih", "BelgeTuru", "FaturaNumarasi", "CariAdi", "Birim", "Giren", "Cikan", "Fiyat", "KDV", "ToplamDahil", "Saat", "StokKodu",
        "StokAdi", "Barkod", "Miktar", "EvrakMiktar", "BirimAdet", "FiyatDahil", "KDVTutari", "ToplamHaric", "NetFiyat", "ParaBirimi",
        "DovizKuru", "Aciklama", "Envanter_", "HesaplananMaliyet", "ToplamMaliyet", "BelgeID", "HareketID", "CariID", "DepoID", "SubeID",
        "FirmaID", "KullaniciID", "StokID", "ID",
    };

    /// <summary>
    /// Puts the pairs into the panel, ciftSayisi pairs a row, and docks it at the top.
    /// </summary>
    public static TablePanel Yerlestir(TablePanel panel, int ciftSayisi, params (string etiket, Control alan)[] alanlar)
    {
        panel.Dock = DockStyle.Top;
        for (int i = 0; i < ciftSayisi; i++)
            panel.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 110F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
        for (int i = 0; i < alanlar.Length; i += ciftSayisi)
            panel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 28F));
        panel.Height = panel.Rows.Count * 28 + 8;
        for (int i = 0; i < alanlar.Length; i++)
        {
            int sutun = i % ciftSayisi * 2, satir = i / ciftSayisi;
            panel.Controls.Add(new LabelControl { Text = alanlar[i].etiket, Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None }, sutun, satir);
            alanlar[i].alan.Dock = DockStyle.Fill;
            panel.Controls.Add(alanlar[i].alan, sutun + 1, satir);
        }
        return panel;
    }

    /// <summary>
    /// The buttons, right-aligned in a strip docked at the bottom.
    /// </summary>
    public static FlowLayoutPanel Dugmeler(params (SimpleButton dugme, string metin)[] dugmeler)
    {
        var serit = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 38, FlowDirection = FlowDirection.RightToLeft };
        foreach (var (dugme, metin) in dugmeler)
        {
            dugme.Text = metin;
            dugme.Size = new Size(110, 28);
            serit.Controls.Add(dugme);
        }
        return serit;
    }

    public static GridColumn Kolon(string alan, bool gorunur = true) => new GridColumn { FieldName = alan, Name = "col" + alan, Visible = gorunur };
}
