using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using FastReport;
using Brineria.Data;
using Brineria.Component;
using Brineria.Component.Formlar;

public sealed partial class DocumentInfoForm : GenelFormBase
{
    #region Fields

    /// <summary>
    /// Belge bilgisi.
    /// </summary>
    private BelgeBilgi _belge;
    /// <summary>
    /// Rapor basımında kullanılacak obje.
    /// </summary>
    private Report _report;
    /// <summary>
    /// POS terazi tanımı.
    /// </summary>
    private PosTeraziTanim _posAyar;
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    public SimpleButton printButton;
    private XtraTabControl tabControl;
    private XtraTabPage tabPage1;
    private XtraTabPage tabPage2;
    private ComboBoxEdit comboBoxEdit1;
    private LabelControl labelControl1;
    private ComboBoxEdit comboBoxEdit2;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private CheckEdit checkEdit1;
    private XtraTabPage tabPage3;
    private SimpleButton simpleButton1;
    private ToggleSwitch toggleSwitch1;
    private MyButtonEdit myButtonEdit1;
    public SimpleButton browseButton;
    private ComboBoxEdit comboBoxEdit3;
    private LabelControl labelControl4;
    private CheckEdit checkEdit2;
    private TextEdit textEdit1;
    private MyLookUpEdit lookUpEdit1;
    private LabelControl labelControl5;

    #endregion

    /// <summary>
    /// Formu oluşturur.
    /// </summary>
    /// <param name="belge">Belgeye ait bilgiler.</param>
    public DocumentInfoForm(BelgeBilgi belge)
    {
        InitializeComponent();
        // The document info is kept by reference rather than cloned, so changes made through the
        // form reach the caller's object.
        _belge = belge;
        // Each print or preview fills a new Report, so it shows the document as it is then; the last
        // one is released in Dispose below.
        _report = new Report();
    }
    protected override void Dispose(bool disposing)
    {
        // The null-conditional call covers a form whose designer created no container, so
        // disposing never throws here.
        if (disposing)
        {
            components?.Dispose();
            _report?.Dispose();
        }
        base.Dispose(disposing);
    }
}
