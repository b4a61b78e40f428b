/*
 * Dialog for entering a payment of one payment type. The constructor stores the payment info and
 * type and labels the window, the warning label and the amount group with the type's name. It can
 * also seed the movement list. Movements is public, so code outside the form can read the
 * collected OdemeHareket entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Araclar;

public sealed partial class PaymentForm : GenelFormBase
{
    private OdemeBilgi bilgi;
    private OdemeTurleriInfo odemeTuru;
    /// <summary>
    /// Initialized at declaration, so it is never null once construction is done, even when no
    /// kartHarcama is given.
    /// </summary>
    public List<OdemeHareket> Movements = new();

    private System.ComponentModel.IContainer components;
    private GroupControl grpOdedigiTutar;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private DateEdit dateEdit1;
    private LabelControl labelControl3;
    private TextEdit textEdit1;
    private LabelControl labelControl4;
    private TextEdit textEdit2;
    private CheckEdit checkEdit1;
    private PanelControl panelControl1;
    private SimpleButton simpleButton1;
    private ComboBoxEdit comboBoxEdit1;
    private TextEdit textEdit3;
    private LabelControl lblOdemeTuruUyari;
    private LabelControl labelControl5;
    private TextEdit textEdit4;
    private LabelControl labelControl6;
    private SimpleButton simpleButton2;
    private MemoEdit memoEdit1;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private DevExpress.Utils.Layout.TablePanel tablePanel2;
    private ComboBoxEdit comboBoxEdit2;

    public PaymentForm(OdemeBilgi odemeBilgi, OdemeTurleriInfo odemeTurleriInfo, OdemeHareket kartHarcama = null)
    {
        // Must run first, because the caption assignments below use controls it creates.
        InitializeComponent();

        bilgi = odemeBilgi;
        odemeTuru = odemeTurleriInfo;

        // Each caption is the type's Ad with a different table suffix appended.
        this.Text = odemeTuru.Ad + StringTable.eot(-684779723);
        lblOdemeTuruUyari.Text = odemeTuru.Ad + StringTable.eot(-684779692);
        grpOdedigiTutar.Text = odemeTuru.Ad + StringTable.eot(-684779703);

        // A non-null kartHarcama becomes the first entry in Movements; null leaves the list empty.
        if (kartHarcama != null)
        {
            Movements.Add(kartHarcama);
        }
         
    }

    protected override void Dispose(bool disposing)
    {
        // components is released only on explicit disposal, not from a finalizer, and the base
        // form then disposes its own resources.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
