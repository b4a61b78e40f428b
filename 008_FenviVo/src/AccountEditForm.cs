/*
 * Edits one account (CariHesaplar) record in a form. The constructor takes a copy of the given
 * record and binds the form's editors to that copy through one BindingSource, so all edits land on
 * the public Account field. The two toggles are not bound; the constructor sets them from
 * Account's values. A record with ID 0 is treated as new: it gets the current company's ID, both
 * toggles on, and a generated account code. The constructor then loads the record's stored image
 * into the picture editor.
 */
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Component;
using Brineria.Component.Formlar;

public sealed partial class AccountEditForm : GenelFormBase
{
    /// <summary>
    /// Cari kaydına ait alanları içeren model.
    /// </summary>
    public CariHesaplar Account;
    /// <summary>
    /// Set before InitializeComponent and pointed at Account. Every Bind call in the constructor
    /// routes through this one instance.
    /// </summary>
    private readonly BindingSource _bindingSource;
    /// <summary>
    /// Holds what DokumanYonetimi.ResimGetir returns for this record's ID with the Cari document
    /// type. It is set as the last step of the constructor.
    /// </summary>
    private Dokumanlar _mevcutResim;
    private System.ComponentModel.IContainer components;
    private TextEdit textAdi;
    private ComboBoxEdit comboFirmaTipi;
    private TextEdit txtUnvani;
    private TextEdit textVD;
    private TextEdit textTCKT;
    private MemoEdit memoAdres;
    private TextEdit txtCariKodu;
    public SimpleButton commandButton;
    private PictureEdit resimpictureEdit;
    private TextEdit txtSoyadi;
    private XtraTabControl tabControl;
    private XtraTabPage tabPage1;
    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private TextEdit txtRiskLimiti;
    private TextEdit txtCekLimiti;
    private TextEdit txtKomisyon;
    private TextEdit txtIndirimOrani;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private Label label9;
    private TextEdit txtMail;
    private TextEdit txtGSM;
    private TextEdit txtTel;
    private XtraTabPage tabPage2;
    private Label label10;
    private Label label11;
    private ComboBoxEdit comboFiyatGrubu;
    private XtraTabPage tabPage3;
    private Label label12;
    private Label label13;
    private Label label14;
    private Label label15;
    private Label label16;
    private TextEdit textEdit1;
    private Label label17;
    private ComboBoxEdit comboBoxEdit1;
    private Label label18;
    private Label label19;
    private ComboBoxEdit comboBoxEdit2;
    private TextEdit textEdit2;
    private TextEdit textEdit3;
    private TextEdit textEdit4;
    private TextEdit textEdit5;
    private TextEdit textEdit6;
    private Label label20;
    private Label label21;
    private Label label22;
    private Label label23;
    private Label label24;
    private MyLookUpEdit lookUpEdit1;
    private MyLookUpEdit lookUpEdit2;
    /// <summary>
    /// Not data-bound. The constructor turns it on for a new record; otherwise it is on only when
    /// Account.Durum equals 1.
    /// </summary>
    private ToggleSwitch tsDurum;
    private ButtonEdit txtOzelKod1;
    private ButtonEdit buttonEdit1;
    private ButtonEdit buttonEdit2;
    private ButtonEdit buttonEdit3;
    private ButtonEdit buttonEdit4;
    private ButtonEdit buttonEdit5;
    private ButtonEdit buttonEdit6;
    private MemoEdit txtACIK;
    private SimpleButton simpleButton1;
    private TablePanel tablePanel1;
    private TablePanel tablePanel2;
    private TablePanel tablePanel3;
    private TablePanel tablePanel4;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    /// <summary>
    /// Not data-bound. The constructor turns it on for a new record; otherwise it is on only when
    /// Account.FirmaOrtakCari equals 1.
    /// </summary>
    private ToggleSwitch tsOrtakCari;

    public AccountEditForm(CariHesaplar kayit)
    {
        _bindingSource = new BindingSource();
        InitializeComponent();

        // The bindings target the object Klon returns, not kayit itself. A caller reads the edited
        // values back from Account.
        Account = kayit.Klon();
        // DataSource is assigned before the Bind calls below, so each property path resolves
        // against Account.
        _bindingSource.DataSource = Account;

        // Each call ties one editor to the CariHesaplar property chosen by the lambda. Control
        // names don't always match their properties: textAdi edits CariAdi, txtUnvani edits Adi,
        // txtOzelKod1 edits ProjeKodu, and buttonEdit1 through buttonEdit6 edit OzelKod1 through
        // OzelKod6.
        FormNesneBaglama.Bind<CariHesaplar>(this.txtCariKodu, _bindingSource, x => x.CariKodu);
        FormNesneBaglama.Bind<CariHesaplar>(this.comboFirmaTipi, _bindingSource, x => x.CariFirmaTipi);
        FormNesneBaglama.Bind<CariHesaplar>(this.textVD, _bindingSource, x => x.VergiDairesi);
        FormNesneBaglama.Bind<CariHesaplar>(this.textTCKT, _bindingSource, x => x.VergiTcNo);
        FormNesneBaglama.Bind<CariHesaplar>(this.textAdi, _bindingSource, x => x.CariAdi);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtUnvani, _bindingSource, x => x.Adi);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtSoyadi, _bindingSource, x => x.Soyadi);
        FormNesneBaglama.Bind<CariHesaplar>(this.memoAdres, _bindingSource, x => x.Adres);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtGSM, _bindingSource, x => x.GSM);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtTel, _bindingSource, x => x.Telefon);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtMail, _bindingSource, x => x.Mail);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtOzelKod1, _bindingSource, x => x.ProjeKodu);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtACIK, _bindingSource, x => x.Aciklama);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtRiskLimiti, _bindingSource, x => x.RiskLimiti);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtCekLimiti, _bindingSource, x => x.CekLimiti);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtKomisyon, _bindingSource, x => x.Komisyon);
        FormNesneBaglama.Bind<CariHesaplar>(this.txtIndirimOrani, _bindingSource, x => x.IndirimOrani);
        FormNesneBaglama.Bind<CariHesaplar>(this.comboFiyatGrubu, _bindingSource, x => x.SatisFiyatGrubu);
        FormNesneBaglama.Bind<CariHesaplar>(this.buttonEdit1, _bindingSource, x => x.OzelKod1);
        FormNesneBaglama.Bind<CariHesaplar>(this.buttonEdit2, _bindingSource, x => x.OzelKod2);
        FormNesneBaglama.Bind<CariHesaplar>(this.buttonEdit3, _bindingSource, x => x.OzelKod3);
        FormNesneBaglama.Bind<CariHesaplar>(this.buttonEdit4, _bindingSource, x => x.OzelKod4);
        FormNesneBaglama.Bind<CariHesaplar>(this.buttonEdit5, _bindingSource, x => x.OzelKod5);
        FormNesneBaglama.Bind<CariHesaplar>(this.buttonEdit6, _bindingSource, x => x.OzelKod6);
        // ID 0 marks an unsaved record. FirmaID is assigned from Genel.Firma.ID before
        // CariKodOlustur runs, and both toggles start on.
        if (Account.ID == 0)
        {
            Account.FirmaID = Genel.Firma.ID;
            this.tsOrtakCari.IsOn = true;
            this.tsDurum.IsOn = true;
            CariKodOlustur();
        }
        else
        {
            // Only the exact value 1 turns a toggle on; 0 or any other number leaves it off.
            this.tsOrtakCari.IsOn = Account.FirmaOrtakCari == 1;
            this.tsDurum.IsOn = Account.Durum == 1;
        }

        // Loads into resimpictureEdit using Account.ID. For a new record the ID passed here is
        // still 0.
        _mevcutResim = DokumanYonetimi.ResimGetir(resimpictureEdit, Account.ID,
            DokumanYonetimi.DokumanEnum.Cari);
    }

    /// <summary>
    /// Releases the designer's components only when disposing is true, then lets the base form
    /// dispose the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }
}
