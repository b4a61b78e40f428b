/*
 * Opens an order or quote document: an id of zero starts a new record, any other id loads an
 * existing one. A new record gets its header from the session in Genel plus the account and
 * warehouse held in siparis. A loaded record fills the header editors from siparis. FormAc's
 * result code decides between loaded, quiet exit and a not-found error. Both paths bind
 * siparis.siparisHareket to the grid. Then the row context menu gets approval, season, kind,
 * gender, branch and floor commands.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class OrderQuoteForm : GenelFormBase
{
    /// <summary>
    /// Column treated as the current one; the constructor starts it at gridColumn10.
    /// </summary>
    private GridColumn focusedColumn;
    /// <summary>
    /// Id of a document this one is based on; it comes from the constructor and is zero when not
    /// given.
    /// </summary>
    int _basedOn;
    private TanimTuruInfo belgeTuruClass;
    List<TeraziKodTanim> scaleCodes;
    private ReportDesignForm reportDesignForm;
    private StockMovementForm stockMovementForm;

    bool _ilkAcilis;

    private IContainer components;
    private MyDataGridView table_hareket;
    private MyGridView gridView_hareket;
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
    private TextEdit TxtBelgeNo;
    private DateEdit CmbSaat;
    private MyButtonEdit TxtSube;
    private MyButtonEdit TxtKasa;
    private MyButtonEdit TxtDepo;
    private MemoEdit txtaciklama;
    private MyButtonEdit myButtonEdit1;
    private MyButtonEdit myButtonEdit2;
    private MyButtonEdit myButtonEdit3;
    private MyButtonEdit myButtonEdit4;
    private MyButtonEdit myButtonEdit5;
    private MyButtonEdit myButtonEdit6;
    private LabelControl LblBaslik;
    private DateEdit TmrSaat;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private LabelControl labelControl10;
    private ButtonEdit TxtCariKodu;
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
    private MySimpleButtonDropDown mySimpleButtonDropDown1;
    private BarButtonItem barButtonItem4;
    private BarButtonItem barButtonItem5;
    private GridColumn gridColumn54;
    private TablePanel tablePanel1;
    private TablePanel tablePanel2;
    private TablePanel tablePanel3;
    private TablePanel tablePanel4;
    private TablePanel tablePanel5;
    private LabelControl labelControl25;
    private LabelControl labelControl26;
    private TextEdit textEdit6;
    private TextEdit TxtAltIskonto;

    /// <summary>
    /// Holds the header, the lines, the account, the warehouse and the register for the open
    /// document. It exists from construction, so the constructor can fill it before binding the
    /// grid.
    /// </summary>
    private SiparisTeklifBilgi siparis = new SiparisTeklifBilgi();

    public OrderQuoteForm(string belgeTuru, TanimTuruInfo belgeTuruSinif, int _id = 0, int basedOn = 0)
    {
        InitializeComponent();

        // Stored before the try, so it survives a failure while the document opens.
        _basedOn = basedOn;

        try
        {
            focusedColumn = gridColumn10;
            belgeTuruClass = belgeTuruSinif;

            // Zero means a new document; any other value is looked up.
            if (_id == 0)
            {
                LblBaslik.Text = "Yeni " + belgeTuruSinif.Ad;
                // FormAc(belgeTuru) and YeniKayit run before the header is built, because the
                // header copies siparis.cariHesap and siparis.depoTanim. If either is still null,
                // the exception is caught below and no header is set.
                FormAc(belgeTuru);
                YeniKayit();
                // Durum starts at 1 and BelgeTuru is the definition's name. The ! operators only
                // silence nullable warnings; a null branch or register still throws.
                siparis.siparis = new SiparisTeklif
                {
                    BelgeTuru = belgeTuruSinif.Ad,
                    Durum = 1,
                    CariKodu = siparis.cariHesap.CariKodu,
                    CariAdi = siparis.cariHesap.CariAdi,
                    SubeID = Genel.Sube.ID,
                    FirmaID = Genel.Firma.ID,
                    CariID = siparis.cariHesap.ID,
                    KullaniciID = Genel.Kullanici.ID,
                    DepoID = siparis.depoTanim.ID,
                    Sube = Genel.Sube!.SubeAdi,
                    Kasa = Genel.Kasa!.KasaTanimi
                };
                // An empty line list gives the grid a real list to bind to.
                siparis.siparisHareket = new List<SiparisTeklifHareketleri>();

                // The date editor gets today's date at midnight, while TmrSaat keeps the clock
                // time. For example, at 14:35 CmbSaat shows 00:00 and TmrSaat shows 14:35.
                CmbSaat.DateTime = DateTime.Now.Date;
                TmrSaat.DateTime = DateTime.Now;

                // These three loading steps run only for new documents.
                TeraziKodlariGetir();
                IslemDetaylariGetir();
                KategoriTuruAyarla();
            }
            else
            {
                // FormAc(_id) returns 1 when the document loaded. A result of 2 sets OnayliCikis
                // and returns at once, which skips the grid binding and the menu additions. Any
                // other value shows a not-found error.
                var sonuc = FormAc(_id);
                if (sonuc == 1)
                {
                    LblBaslik.Text = belgeTuruSinif.Ad + " | No: " + siparis.siparis.FaturaNumarasi;
                    // The discount calculation runs before the header editors are filled.
                    IskontoHesapla(_id);

                    TxtBelgeNo.Text = siparis.siparis.FaturaNumarasi;
                    TxtKasa.Text = siparis.kasaTanim.KasaTanimi;
                    TxtDepo.Text = siparis.depoTanim.DepoTanimi;
                    // Branch text comes from the session, not from the loaded document.
                    TxtSube.Text = Genel.Sube.SubeTanimi;
                    TxtCariKodu.Text = siparis.cariHesap.CariAdi;
                    // Time comes from the stored string and date from the stored DateTime, so each
                    // goes to its own editor.
                    TmrSaat.Text = siparis.siparis.Saat;
                    CmbSaat.DateTime = siparis.siparis.Tarih;
                    txtaciklama.Text = siparis.siparis.Aciklama;
                    TxtAltIskonto.EditValue = siparis.siparis.AltIskonto;
                }
                else if (sonuc == 2)
                {
                    OnayliCikis = true;
                    return;
                }
                else
                {
                    // After the error the constructor carries on: it binds whatever lines siparis
                    // holds and adds the menu items.
                    HataGoster($"{_id} id'li {belgeTuruSinif.Ad} bulunamadı!");
                }
            }

            // Covers a load that left the lines null and a failed lookup, so the grid always
            // receives a list.
            if (siparis.siparisHareket == null)
            {
                siparis.siparisHareket = new List<SiparisTeklifHareketleri>();
            }

            // The grid binds to the same list object siparis holds, so edits made in the grid
            // change the objects in siparis.siparisHareket.
            table_hareket.DataSource = siparis.siparisHareket;

        }
        catch (Exception ex)
        {
            // The error is shown and swallowed, so the form can open partly filled, and the menu
            // code below still runs.
            HataGoster("Form açılırken bir hata oluştu: " + ex.Message);
        }

        ((ToolStripMenuItem)table_hareket.contextMenu.Items[2]).DropDownItems[3].Visible = false;
        // The line above needs Items[2] to be a ToolStripMenuItem with at least four sub-items;
        // otherwise it throws, and it sits outside the try. The new entries go after the grid's
        // built-in items, grouped by separators, with handlers on this form.
        table_hareket.contextMenu.Items.Add(new ToolStripSeparator());
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Münferit Onay Durumu", null, MunferitOnay));
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Münferit Onay Kaldır", null, MunferitOnayKaldir));
        table_hareket.contextMenu.Items.Add(new ToolStripSeparator());
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Sezon Belirle", null, SezonBelirle));
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Cins Belirle", null, CinsBelirle));
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Cinsiyet Belirle", null, CinsiyetBelirle));
        table_hareket.contextMenu.Items.Add(new ToolStripSeparator());
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Şube Seç", null, SubeSec));
        table_hareket.contextMenu.Items.Add(new ToolStripMenuItem("Kat Seç", null, KatSec));
    }

    protected override void Dispose(bool disposing)
    {
        // The container is released only on an explicit dispose; the finalizer path goes straight
        // to the base cleanup.
        if (disposing && (components != null))
        {
            components.Dispose();
        }


        base.Dispose(disposing);
    }
}
