using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting.Native;
using Newtonsoft.Json;
using Npgsql;
using Brineria;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Brineria;
using System;
using System.ComponentModel;
using System.Net.Http;
using static Brineria.Component.Formlar.GenelFormBase;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Customization;
using System.Collections.Generic;
using Brineria.Data.Araclar;
using DevExpress.Charts.Model;
using DevExpress.XtraPrintingLinks.Native;
using Newtonsoft.Json.Linq;
using System.Net.Http.Json;
using SqlSugar;
using static DevExpress.XtraPrinting.Native.ExportOptionsControllerHelper;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using DevExpress.XtraEditors.ButtonPanel;

public sealed partial class InvoiceForm : GenelFormBase
{
    private Brineria.Data.TanimTuruInfo documentType;
    private BelgeBilgi documentInfo = new BelgeBilgi();
    private List<TeraziKodTanim> scaleCodes;
    private ReportDesignForm reportDesignForm;
    private DocumentInfoForm documentInfoForm;
    private StockMovementForm stockMovementForm;
    private bool antetli = false;
    private bool imzali = false;
    private GridColumn focusColumn;
    private int orderId;

    private IContainer components = null;
    private MyDataGridView linesGrid;
    private MyGridView linesView;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private BarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private PopupMenu popupMenu1;
    private BarButtonItem barButtonItem1;
    private BarButtonItem barButtonItem2;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn9;
    private GridColumn gridColumn10;
    private GridColumn gridColumn11;
    private GridColumn gridColumn12;
    private GridColumn gridColumn13;
    private GridColumn gridColumn14;
    private GridColumn gridColumn15;
    private GridColumn gridColumn16;
    private GridColumn gridColumn17;
    private GridColumn gridColumn18;
    private GridColumn gridColumn19;
    private GridColumn gridColumn20;
    private GridColumn gridColumn21;
    private GridColumn gridColumn22;
    private GridColumn gridColumn23;
    private GridColumn gridColumn24;
    private GridColumn gridColumn25;
    private GridColumn gridColumn26;
    private GridColumn gridColumn27;
    private GridColumn gridColumn28;
    private GridColumn gridColumn29;
    private GridColumn gridColumn30;
    private GridColumn gridColumn31;
    private GridColumn gridColumn32;
    private GridColumn gridColumn33;
    private GridColumn gridColumn34;
    private GridColumn gridColumn35;
    private GridColumn gridColumn36;
    private GridColumn gridColumn37;
    private GridColumn gridColumn38;
    private GridColumn gridColumn39;
    private GridColumn gridColumn40;
    private GridColumn gridColumn41;
    private GridColumn gridColumn42;
    private GridColumn gridColumn43;
    private GridColumn gridColumn44;
    private GridColumn gridColumn45;
    private GridColumn gridColumn46;
    private GridColumn gridColumn47;
    private GridColumn gridColumn48;
    private GridColumn gridColumn49;
    private GridColumn gridColumn50;
    private GridColumn gridColumn51;
    private GridColumn gridColumn52;
    private GridColumn gridColumn53;
    private SimpleButton simpleButton1;
    private LabelControl labelControl1;
    private TextEdit invoiceNumberEdit;
    private DateEdit invoiceDateEdit;
    private MyButtonEdit branchEdit;
    private MyButtonEdit cashRegisterEdit;
    private MyButtonEdit warehouseEdit;
    private MemoEdit descriptionMemo;
    private MyButtonEdit myButtonEdit1;
    private MyButtonEdit myButtonEdit2;
    private MyButtonEdit myButtonEdit3;
    private MyButtonEdit myButtonEdit4;
    private MyButtonEdit myButtonEdit5;
    private MyButtonEdit myButtonEdit6;
    private LabelControl titleLabel;
    private DateEdit timeEdit;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    private ButtonEdit customerEdit;
    private LabelControl labelControl11;
    private LabelControl labelControl12;
    private LabelControl labelControl13;

    private LabelControl labelControl14;
    private LabelControl labelControl15;
    private TextEdit textEdit1;
    private TextEdit textEdit2;
    private TextEdit textEdit3;
    private TextEdit textEdit4;
    private TextEdit textEdit5;
    private LabelControl labelControl16;
    private LabelControl labelControl17;
    private LabelControl labelControl18;
    private LabelControl labelControl19;
    private LabelControl labelControl20;
    private LabelControl labelControl21;
    private LabelControl labelControl22;
    private MemoEdit memoEdit1;
    private MyButtonEdit myButtonEdit7;
    private MyButtonEdit myButtonEdit8;
    private MyButtonEdit myButtonEdit9;

    private LabelControl labelControl23;
    private LabelControl labelControl24;
    private SimpleButton simpleButton2;
    private BarButtonItem barButtonItem3;
    private MySimpleButtonDropDown dropDownButton1;
    private GridColumn gridColumn54;
    private TablePanel tablePanel1;
    private TablePanel tablePanel2;
    private TablePanel tablePanel3;
    private TablePanel tablePanel4;
    private TablePanel tablePanel5;
    private LabelControl labelControl25;
    private LabelControl labelControl26;
    private TextEdit textEdit6;
    private TextEdit discountEdit;
    private MySimpleButtonDropDown dropDownButton2;
    private PopupMenu popupMenu2;
    private BarSubItem barSubItem1;
    private BarButtonItem barButtonItem4;
    private BarButtonItem barButtonItem5;
    private BarButtonItem barButtonItem6;
    private LabelControl labelControl27;


    /// <summary>
    /// Opens an invoice screen. id 0 starts a new document of type belge; a negative id leaves the
    /// form without loading any invoice; a positive id loads the stored invoice with that id.
    /// orderId, the order the invoice is made from, is only kept here.
    /// </summary>
    public InvoiceForm(string cariKodu, Brineria.Data.TanimTuruInfo belge, int id = 0, int orderId = 0)
    {
        InitializeComponent();

        this.orderId = orderId;
        documentType = belge;
        // The line grid's focus column starts as gridColumn10.
        focusColumn = gridColumn10;

        try
        {
            if (id == 0)
            {
                documentType = belge;
                titleLabel.Text = Dil.RM.GetString("YeniFatura") + belge.Ad;
                // CariGetir and YeniKayit run before the header objects are built, because the
                // new invoice and its customer movement copy the customer and warehouse IDs from
                // documentInfo.cariHesap and documentInfo.depoTanim. If those are still null at
                // that point, the exception goes to the catch block below.
                CariGetir(cariKodu);
                YeniKayit();
                #region Yeni Nesilerin Oluşturulması
                // New invoices start with Durum 1 and take firm, user, branch and cash register
                // from the global session.
                documentInfo.fatura = new Brineria.Data.Fatura()
                {
                    BelgeTuru = belge.Ad,
                    Durum = 1,
                    CariKodu = documentInfo.cariHesap.CariKodu,
                    CariAdi = documentInfo.cariHesap.CariAdi,
                    FirmaID = Genel.Firma.ID,
                    CariID = documentInfo.cariHesap.ID,
                    KullaniciID = Genel.Kullanici.ID,
                    DepoID = documentInfo.depoTanim.ID,
                    Sube = Genel.Sube.SubeAdi,
                    SubeID = Genel.Sube.ID,
                    Kasa = Genel.Kasa.KasaTanimi
                };

                // A new customer movement is in local currency, so its exchange rate is fixed at
                // 1.
                documentInfo.cariHareket = new Brineria.Data.CariHareketler()
                {
                    DovizBirimi = Dil.RM.GetString("YerelDovizBirimi"),
                    DovizKuru = 1,
                    BelgeTuru = belge.Ad,
                    FirmaID = Genel.Firma.ID,
                    SubeID = Genel.Sube.ID,
                    CariID = documentInfo.cariHesap.ID,
                    KullaniciID = Genel.Kullanici.ID,
                    Sube = Genel.Sube.SubeAdi,
                    Kasa = Genel.Kasa.KasaTanimi

                };

                documentInfo.faturaHareket = new List<FaturaHareketleri>();

                #endregion

                // The date field holds only the date and the time field keeps the current clock
                // time, so an invoice stores the day and the time separately.
                invoiceDateEdit.DateTime = DateTime.Now.Date;
                timeEdit.DateTime = DateTime.Now;
                // Totals are refreshed and lines cleared only after the empty line list exists, so
                // both work on an initialised document.
                RefreshTotals();
                ClearLines();
                LoadDefaults();
            }
            else
            {
                // Negative ids return at once, which also skips the grid binding and the context
                // menu setup below.
                if (id < 0)
                {
                    return;
                }

                int result = LoadInvoice(id);

                // LoadInvoice(id) result codes: 1 means loaded, 2 means the form should close with
                // OnayliCikis set, anything else means not found.
                if (result == 1)
                {
                    titleLabel.Text = belge.Ad + Dil.RM.GetString("_Dash_") + Dil.RM.GetString("_No_") + documentInfo.fatura.FaturaNumarasi;
                    invoiceNumberEdit.Text = documentInfo.fatura.FaturaNumarasi;
                    timeEdit.Text = documentInfo.fatura.Saat;
                    invoiceDateEdit.DateTime = documentInfo.fatura.Tarih;
                    descriptionMemo.Text = documentInfo.fatura.Aciklama;
                    discountEdit.EditValue = documentInfo.fatura.AltIskonto;
                    RefreshTotals();
                    TahsilatlariGetir(id);
                    cashRegisterEdit.Text = documentInfo.kasaTanim.KasaTanimi;
                    warehouseEdit.Text = documentInfo.depoTanim.DepoTanimi;
                    branchEdit.Text = Genel.Sube.SubeTanimi;
                    customerEdit.Text = documentInfo.cariHesap.CariAdi;
                }
                else if (result == 2)
                {
                    // Returning here also skips the grid binding and the context menu setup.
                    OnayliCikis = true;
                    return;
                }
                else
                {
                    HataGoster(id + Dil.RM.GetString("Numarali") + documentType.Ad + Dil.RM.GetString("BulunamadiKontrolEdiniz"));
                }
            }

            // Loaded invoices may come back with no line list; an empty list gives the grid
            // something to bind to.
            if (documentInfo.faturaHareket == null)
            {
                documentInfo.faturaHareket = new List<FaturaHareketleri>();
            }

            linesGrid.DataSource = documentInfo.faturaHareket;
        }
        catch (Exception ex)
        {
            HataGoster(documentType.Ad + Dil.RM.GetString("BilgileriGetirilirkenHataMeydanaGeldi") + ex.Message);
        }

        ((linesGrid.contextMenu.Items[2] as ToolStripMenuItem)).DropDownItems[3].Visible = false;
        // These items are appended after the grid's built-in menu. They run on every path that
        // reaches this point, including after a load error.
        linesGrid.contextMenu.Items.Add(new ToolStripSeparator());
        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem("Faturaya Özel Erp4000 Ürünü Ekle", null, OzelUrunEkle));

        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem(Dil.RM.GetString("CokluBarkodEkle"), null, CokluBarkodEkle));
        linesGrid.contextMenu.Items.Add(new ToolStripSeparator());
        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem(Dil.RM.GetString("ImzaEkle"), null, ImzaEkle));
        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem(Dil.RM.GetString("AntetEkle"), null, AntetEkle));
        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem(Dil.RM.GetString("AntetSil"), null, AntetSil));

        linesGrid.contextMenu.Items.Add(new ToolStripSeparator());

        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem(Dil.RM.GetString("KurMenuYukle"), null, KurMenuYukle));
        linesGrid.contextMenu.Items.Add(new ToolStripMenuItem(Dil.RM.GetString("ToplamlariHesapla"), null, ToplamlariHesapla));

    }

    /// <summary>
    /// Disposes the designer component container before the base form.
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
