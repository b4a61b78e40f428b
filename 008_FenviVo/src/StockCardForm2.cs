/*
 * Opens a stock card for editing in a DevExpress form, working on clones of the card passed in.
 * The constructor loads the tax departments and scale codes from BrineriaRepo and applies defaults
 * when the card is new. It then binds each editor to the edited clone through one shared
 * BindingSource and makes sure the card has a tax department before calling Yukle(). Dispose
 * releases the designer component container before the base form cleans up.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Brineria;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;


public sealed partial class StockCardForm2 : GenelFormBase
{

    /// <summary>
    /// The clone that every bound editor reads from and writes to, and the object the form's edits
    /// end up on; it is public so code outside the form can read it.
    /// </summary>
    public StokKartlari EditedStockCard;
    private StokKartlari savedStockCard;
    private Dokumanlar dok;
    /// <summary>
    /// One BindingSource shared by all Bind calls, so every editor tracks the same object,
    /// EditedStockCard.
    /// </summary>
    private BindingSource bs = new BindingSource();

    /// <summary>
    /// Scale codes, read once from BrineriaRepo.Gramaj when the form is built.
    /// </summary>
    List<TeraziKodTanim> scaleCodes;
    /// <summary>
    /// Tax departments, read once; they feed lookUpEdit1 and supply the fallback department when a
    /// card has none.
    /// </summary>
    List<KdvDepartman> kdvD;


    private bool formAyarlariDegisti = false;
    private bool barkodAyarlariDegisti = false;
    private bool bayrak3 = false;
    private bool bayrak4 = false;

    /// <summary>
    /// Designer component container; Dispose releases it only when it is non-null.
    /// </summary>
    private IContainer components;
    private TextEdit textEdit2;
    private TextEdit textEdit1;
    private TextEdit set_AlisFiyat;
    private TextEdit txtStokAdi;
    private TextEdit txtStokKodu;
    private TextEdit txtMaximumStokMiktari;
    private TextEdit txtMinimumStokMiktari;
    private ComboBoxEdit cmbMensei;
    private ComboBoxEdit cmbTeraziGrubu;
    private TextEdit txtTeraziTusu;
    private SimpleButton simpleButton1;
    private MyLookUpEdit lookUpEdit1;
    private MyButtonEdit set_StokBirimi;
    private MyButtonEdit set_StokGrubu;
    private MyButtonEdit set_OzelKod2;
    private MyButtonEdit set_OzelKod1;
    private MyButtonEdit set_OzelKod3;
    private MyButtonEdit set_OzelKod6;
    private MyButtonEdit set_OzelKod5;
    private MyButtonEdit set_OzelKod4;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage xtraTabPage1;
    private XtraTabPage xtraTabPage2;
    private XtraTabPage xtraTabPage3;
    private PictureEdit pictureEdit1;
    private MemoEdit memoEdit1;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private ButtonEdit set_Barkod;
    private TextEdit textEdit3;
    private TextEdit textEdit4;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    private LabelControl labelControl11;
    private LabelControl labelControl12;
    private LabelControl labelControl13;
    private LabelControl labelControl14;
    private LabelControl labelControl15;
    private LabelControl labelControl16;
    private LabelControl labelControl17;
    private DateEdit dateEdit1;
    private SimpleButton simpleButton2;
    private SimpleButton simpleButton3;
    private SimpleButton simpleButton4;
    private LabelControl labelControl18;
    private ToggleSwitch tsDurum;
    private ToggleSwitch toggleFirmalarOrtakStok;
    private GridControl gridControl1;
    private GridView gridView1;
    private CheckEdit checkEdit1;
    private CheckEdit checkEdit2;
    private CheckEdit checkEdit3;
    private SimpleButton simpleButton5;
    private TextEdit textEdit5;
    private ButtonEdit set_SatisFiyat;
    private CheckEdit clKDVDahil;
    private LabelControl labelControl19;
    private LabelControl labelControl20;
    private LabelControl labelControl21;
    private LabelControl labelControl22;
    private LabelControl labelControl23;
    private LabelControl labelControl24;
    private TablePanel tablePanel1;
    private TablePanel tablePanel2;
    private TablePanel tablePanel3;
    private LabelControl labelControl25;
    private TablePanel tablePanel4;
    private LabelControl labelControl26;
    private TextEdit txtAgirlik;
    private TextEdit txtYukseklik;
    private TextEdit txtBoy;
    private TextEdit txtEn;
    private LabelControl labelControl27;
    private LabelControl labelControl28;
    private LabelControl labelControl29;
    private LabelControl labelControl30;
    private MyButtonEdit myButtonEdit1;
    private MyButtonEdit set_Birim2;
    private MyButtonEdit set_Birim2Barkod;
    private TextEdit textEdit6;
    private LabelControl labelControl31;
    private LabelControl labelControl32;
    private LabelControl labelControl33;
    private MyButtonEdit set_Birim2Fiyat;
    private LabelControl labelControl34;
    private LabelControl labelControl35;
    private LabelControl labelControl36;
    private MyButtonEdit set_Birim3;
    private MyButtonEdit set_Birim3Fiyat;
    private MyButtonEdit set_Birim3Barkod;
    private LabelControl labelControl37;
    private TextEdit txtBirim2Carpan;
    private LabelControl labelControl38;
    private TextEdit txtBirim3Carpan;
    private CheckEdit checkEdit4;
    private CheckEdit checkEdit5;
    private LabelControl labelControl39;

    public StockCardForm2(StokKartlari p)
    {
        InitializeComponent();
        // Both fields get their own clone of p, so edits bound to EditedStockCard never reach the
        // caller's object, and savedStockCard keeps the values as they were when the form opened.
        EditedStockCard = p.Klon();
        savedStockCard = p.Klon();
        // ToList takes a single snapshot, so the lookup's items and the later FirstOrDefault
        // fallback come from the same list.
        kdvD = BrineriaRepo.Kdv.ToList();
        lookUpEdit1.Properties.DataSource = kdvD;

        scaleCodes = BrineriaRepo.Gramaj.ToList();
        // An ID of 0 marks a card that has not been stored yet; it gets the current firm, a
        // new-card title and both toggles and the VAT-included box switched on.
        if (EditedStockCard.ID == 0)
        {
            EditedStockCard.FirmaID = Genel.Firma.ID;
            Text = "Yeni Stok Kartı";
            toggleFirmalarOrtakStok.IsOn = true;
            tsDurum.IsOn = true;
            clKDVDahil.Checked = true;
            // ??= sets "Stok" only when the stock type is null, so a type the caller already
            // filled in is kept.
            EditedStockCard.StokTuru ??= "Stok";
        }
        else
        {
            // Only a stored value of exactly 1 turns the switch on, so Durum 0 and Durum 2 both
            // show as off; the next toggle and the VAT-included box read their fields the same
            // way.
            tsDurum.IsOn = EditedStockCard.Durum == 1;
            toggleFirmalarOrtakStok.IsOn = EditedStockCard.FirmalarOrtakStok == 1;
            Text = EditedStockCard.StokAdi + " - Stok Kartı";

            clKDVDahil.Checked = EditedStockCard.KDVDahil == 1;
        }

        // The data source must be set before the Bind calls below, because they attach each editor
        // to whatever bs currently holds.
        bs.DataSource = EditedStockCard;
        txtStokKodu.Bind(bs, x => x.StokKodu);
        txtStokAdi.Bind(bs, x => x.StokAdi);

        // The barcode and sale-price editors are ButtonEdits bound like plain text fields; the
        // unit and special-code editors use the custom MyButtonEdit type.
        set_Barkod.Bind(bs, x => x.Barkod);
        set_SatisFiyat.Bind(bs, x => x.SatisFiyati);
        set_AlisFiyat.Bind(bs, x => x.AlisFiyati);
        lookUpEdit1.Bind(bs, x => x.KDVKisimID);
        textEdit1.Bind(bs, x => x.KDV);
        textEdit2.Bind(bs, x => x.AlisKDV);
        set_StokGrubu.Bind(bs, x => x.StokGrubu);
        set_StokBirimi.Bind(bs, x => x.Birim);
        set_OzelKod1.Bind(bs, x => x.OzelKod1);
        set_OzelKod2.Bind(bs, x => x.OzelKod2);
        set_OzelKod3.Bind(bs, x => x.OzelKod3);
        set_OzelKod4.Bind(bs, x => x.OzelKod4);
        set_OzelKod5.Bind(bs, x => x.OzelKod5);
        set_OzelKod6.Bind(bs, x => x.OzelKod6);
        cmbTeraziGrubu.Bind(bs, x => x.TeraziGrubu);
        cmbMensei.Bind(bs, x => x.Mensei);
        txtTeraziTusu.Bind(bs, x => x.TeraziTusu);
        // The ! operator only silences nullable warnings in the selector and changes nothing at
        // run time.
        txtMinimumStokMiktari.Bind(bs, x => x.MinimumStokMiktari!);
        txtMaximumStokMiktari.Bind(bs, x => x.MaximumStokMiktari!);
        txtEn.Bind(bs, x => x.En!);
        txtBoy.Bind(bs, x => x.Boy!);
        txtYukseklik.Bind(bs, x => x.Yukseklik!);
        txtAgirlik.Bind(bs, x => x.Agirlik!);
        // The second and third unit blocks each bind a unit, a multiplier, a barcode and a price
        // to their own fields on the card.
        set_Birim2.Bind(bs, x => x.Birim2);
        txtBirim2Carpan.Bind(bs, x => x.Birim2Carpan);
        set_Birim2Barkod.Bind(bs, x => x.Birim2Barkod);
        set_Birim2Fiyat.Bind(bs, x => x.Birim2Fiyat);
        set_Birim3.Bind(bs, x => x.Birim3);
        txtBirim3Carpan.Bind(bs, x => x.Birim3Carpan);
        set_Birim3Barkod.Bind(bs, x => x.Birim3Barkod);
        set_Birim3Fiyat.Bind(bs, x => x.Birim3Fiyat);



        // An existing card with no tax department gets a visible warning before the fallback; for
        // example, card ID 15 with department 0 and a first listed department ID of 3 ends up with
        // department 3.
        if (EditedStockCard.KDVKisimID == 0 && EditedStockCard.ID > 0)
        {
            HataGoster("Stok Kartında KDV Atanmamış, İlk KDV Atanıyor");
            // With no departments defined yet the card keeps department 0 and the form still opens.
            EditedStockCard.KDVKisimID = kdvD.FirstOrDefault()?.ID ?? 0;
        }
        else if (EditedStockCard.ID == 0)
        {
            EditedStockCard.KDVKisimID = kdvD.FirstOrDefault()?.ID ?? 0;
        }
        else
        {
            // An existing card that already has a department gets that ID pushed straight into the
            // lookup editor, alongside the binding.
            lookUpEdit1.EditValue = EditedStockCard.KDVKisimID;

        }

        // Yukle() runs last, once the bindings and the tax department are in place.
        Yukle();

    }

    /// <summary>
    /// Designer-style disposal: owned components are released only on an explicit dispose, and the
    /// base form always disposes afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
