using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Data;
using Brineria.Data.Brineria;

public sealed partial class StockCardForm2
{
    /// <summary>
    /// Builds the form: the card's main fields on top, then the units and barcodes, the special
    /// codes and the scale and size fields on three tabs, and the save and close buttons.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        txtStokKodu = new TextEdit(); txtStokAdi = new TextEdit(); set_Barkod = new ButtonEdit();
        set_StokGrubu = new MyButtonEdit(); set_StokBirimi = new MyButtonEdit(); lookUpEdit1 = new MyLookUpEdit();
        textEdit1 = new TextEdit(); textEdit2 = new TextEdit(); set_AlisFiyat = new TextEdit(); set_SatisFiyat = new ButtonEdit();
        clKDVDahil = new CheckEdit { Text = "KDV Dahil" }; tsDurum = new ToggleSwitch { Text = "Aktif" };
        toggleFirmalarOrtakStok = new ToggleSwitch { Text = "Firmalar Ortak" };
        set_Birim2 = new MyButtonEdit(); txtBirim2Carpan = new TextEdit(); set_Birim2Barkod = new MyButtonEdit(); set_Birim2Fiyat = new MyButtonEdit();
        set_Birim3 = new MyButtonEdit(); txtBirim3Carpan = new TextEdit(); set_Birim3Barkod = new MyButtonEdit(); set_Birim3Fiyat = new MyButtonEdit();
        set_OzelKod1 = new MyButtonEdit(); set_OzelKod2 = new MyButtonEdit(); set_OzelKod3 = new MyButtonEdit();
        set_OzelKod4 = new MyButtonEdit(); set_OzelKod5 = new MyButtonEdit(); set_OzelKod6 = new MyButtonEdit();
        cmbMensei = new ComboBoxEdit(); txtMinimumStokMiktari = new TextEdit(); txtMaximumStokMiktari = new TextEdit();
        cmbTeraziGrubu = new ComboBoxEdit(); txtTeraziTusu = new TextEdit();
        txtEn = new TextEdit(); txtBoy = new TextEdit(); txtYukseklik = new TextEdit(); txtAgirlik = new TextEdit();
        gridControl1 = new GridControl { Dock = DockStyle.Fill };
        gridView1 = new GridView(gridControl1);
        xtraTabControl1 = new XtraTabControl { Dock = DockStyle.Fill };
        xtraTabPage1 = new XtraTabPage { Text = "Birimler ve Barkodlar" };
        xtraTabPage2 = new XtraTabPage { Text = "Özel Kodlar" };
        xtraTabPage3 = new XtraTabPage { Text = "Terazi ve Ölçüler" };
        simpleButton2 = new SimpleButton(); simpleButton3 = new SimpleButton();
        SuspendLayout();
        // 
        // lookUpEdit1: the VAT departments; choosing one sets the card's sale VAT rate
        // 
        lookUpEdit1.Properties.DisplayMember = "Departman";
        lookUpEdit1.Properties.ValueMember = "ID";
        lookUpEdit1.EditValueChanged += lookUpEdit1_EditValueChanged;
        // 
        // the unit and group boxes pick from their definitions, the price boxes from the unit's prices
        // 
        foreach (var kutu in new ButtonEdit[] { set_StokBirimi, set_StokGrubu, set_Birim2, set_Birim3 })
        {
            kutu.Properties.Buttons.Add(new EditorButton());
            kutu.ButtonClick += TanimSec;
        }
        foreach (var kutu in new ButtonEdit[] { set_SatisFiyat, set_Birim2Fiyat, set_Birim3Fiyat })
        {
            kutu.Properties.Buttons.Add(new EditorButton());
            kutu.ButtonClick += FiyatSec;
        }
        tablePanel1 = AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 3,
            ("Stok Kodu", txtStokKodu), ("Stok Adı", txtStokAdi), ("Barkod", set_Barkod),
            ("Stok Grubu", set_StokGrubu), ("Birim", set_StokBirimi), ("KDV Departmanı", lookUpEdit1),
            ("Satış KDV %", textEdit1), ("Alış KDV %", textEdit2), ("Alış Fiyatı", set_AlisFiyat),
            ("Satış Fiyatı", set_SatisFiyat), ("", clKDVDahil), ("Durum", tsDurum),
            ("", toggleFirmalarOrtakStok));
        tablePanel2 = AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 4,
            ("2. Birim", set_Birim2), ("Çarpan", txtBirim2Carpan), ("Barkod", set_Birim2Barkod), ("Fiyat", set_Birim2Fiyat),
            ("3. Birim", set_Birim3), ("Çarpan", txtBirim3Carpan), ("Barkod", set_Birim3Barkod), ("Fiyat", set_Birim3Fiyat));
        tablePanel3 = AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 3,
            ("Özel Kod 1", set_OzelKod1), ("Özel Kod 2", set_OzelKod2), ("Özel Kod 3", set_OzelKod3),
            ("Özel Kod 4", set_OzelKod4), ("Özel Kod 5", set_OzelKod5), ("Özel Kod 6", set_OzelKod6),
            ("Menşei", cmbMensei), ("Minimum Stok", txtMinimumStokMiktari), ("Maksimum Stok", txtMaximumStokMiktari));
        tablePanel4 = AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 3,
            ("Terazi Grubu", cmbTeraziGrubu), ("Terazi Tuşu", txtTeraziTusu), ("En", txtEn),
            ("Boy", txtBoy), ("Yükseklik", txtYukseklik), ("Ağırlık", txtAgirlik));
        // 
        // gridView1: the card's barcodes
        // 
        gridControl1.MainView = gridView1;
        gridView1.OptionsBehavior.Editable = false;
        gridView1.Columns.AddRange(new[] { AlanDuzeni.Kolon("Barkod"), AlanDuzeni.Kolon("Birim") });
        xtraTabPage1.Controls.Add(gridControl1);
        xtraTabPage1.Controls.Add(tablePanel2);
        xtraTabPage2.Controls.Add(tablePanel3);
        xtraTabPage3.Controls.Add(tablePanel4);
        xtraTabControl1.TabPages.AddRange(new TabPage[] { xtraTabPage1, xtraTabPage2, xtraTabPage3 });
        simpleButton2.Click += Kaydet_Click;
        simpleButton3.Click += (s, e) => Close();
        // 
        // StockCardForm2
        // 
        ClientSize = new Size(900, 560);
        Controls.Add(xtraTabControl1);
        Controls.Add(tablePanel1);
        Controls.Add(AlanDuzeni.Dugmeler((simpleButton3, "Kapat"), (simpleButton2, "Kaydet")));
        Name = "StockCardForm2";
        Text = "Stok Kartı";
        ResumeLayout(false);
    }

    /// <summary>
    /// Fills the scale-group choices from the weight barcode definitions, lists the card's
    /// barcodes and shows the card's values in the bound editors, including those set on the card
    /// after binding.
    /// </summary>
    private void Yukle()
    {
        cmbTeraziGrubu.Properties.Items.Clear();
        cmbTeraziGrubu.Properties.Items.AddRange(scaleCodes.Select(x => x.Kod.ToString()));
        gridControl1.DataSource = BrineriaRepo.Barkod.ToList(x => x.StokID == EditedStockCard.ID);
        bs.ResetBindings(false);
    }

    private void lookUpEdit1_EditValueChanged(object sender, EventArgs e)
    {
        var kdv = kdvD?.FirstOrDefault(x => Equals(x.ID, lookUpEdit1.EditValue));
        if (kdv != null)
            textEdit1.EditValue = kdv.Oran;
    }

    private void TanimSec(object sender, ButtonPressedEventArgs e)
    {
        var liste = sender == set_StokGrubu
            ? BrineriaRepo.StokGrup.ToList().Select(x => new ItemPickerForm.ListeItem { Id = x.ID, Ad = x.GrupAdi })
            : BrineriaRepo.Birim.ToList().Select(x => new ItemPickerForm.ListeItem { Id = x.ID, Ad = x.BirimAdi });
        using var secici = new ItemPickerForm(liste.ToList());
        if (secici.ShowDialog() == DialogResult.OK && secici.selectedItem != null)
            ((ButtonEdit)sender).EditValue = secici.selectedItem.Ad;
    }

    private void FiyatSec(object sender, ButtonPressedEventArgs e)
    {
        var birim = sender == set_Birim2Fiyat ? EditedStockCard.Birim2 : sender == set_Birim3Fiyat ? EditedStockCard.Birim3 : EditedStockCard.Birim;
        using var fiyatlar = new StockPriceForm(EditedStockCard, birim);
        if (fiyatlar.ShowDialog() == DialogResult.OK)
            ((ButtonEdit)sender).EditValue = fiyatlar.BasePrice;
    }

    /// <summary>
    /// Saves the card (a new one gets its id) and its unit barcodes: a barcode that left the card
    /// since the form opened is deleted, a new one added. A database error, such as a card with no
    /// code, is shown and nothing is saved. A dialog closes with OK.
    /// </summary>
    private void Kaydet_Click(object sender, EventArgs e)
    {
        EditedStockCard.Durum = tsDurum.IsOn ? 1 : 0;
        EditedStockCard.FirmalarOrtakStok = toggleFirmalarOrtakStok.IsOn ? 1 : 0;
        EditedStockCard.KDVDahil = clKDVDahil.Checked ? 1 : 0;
        try
        {
            if (EditedStockCard.ID == 0)
                EditedStockCard.ID = BrineriaRepo.Stok.Insert(EditedStockCard);
            else
                BrineriaRepo.Stok.Update(EditedStockCard, x => x.ID == EditedStockCard.ID);
            var eski = Barkodlari(savedStockCard);
            var yeni = Barkodlari(EditedStockCard);
            foreach (var b in BrineriaRepo.Barkod.ToList(x => x.StokID == EditedStockCard.ID).Where(b => eski.Contains((b.Barkod, b.Birim)) && !yeni.Contains((b.Barkod, b.Birim))))
                BrineriaRepo.Barkod.Delete(b.ID);
            foreach (var (barkod, birim) in yeni.Except(eski))
                BrineriaRepo.Barkod.Insert(new Barkodlar { StokID = EditedStockCard.ID, Barkod = barkod, Birim = birim, Durum = 1 });
        }
        catch (Exception ex)
        {
            HataGoster(ex.Message);
            return;
        }
        savedStockCard = EditedStockCard.Klon();
        Text = EditedStockCard.StokAdi + " - Stok Kartı";
        FormYonetici.Current?.GuncelleComboMetni(this);
        Yukle();
        DialogResult = DialogResult.OK;
    }

    private static List<(string, string)> Barkodlari(StokKartlari k) =>
        new[] { (k.Barkod, k.Birim), (k.Birim2Barkod, k.Birim2), (k.Birim3Barkod, k.Birim3) }.Where(x => !string.IsNullOrEmpty(x.Item1)).ToList();
}
