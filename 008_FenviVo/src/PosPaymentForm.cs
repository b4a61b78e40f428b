public sealed partial class PosPaymentForm : global::Brineria.Component.Formlar.GenelFormBase
{
    /// <summary>
    /// Payment lines entered on the form, and the same list the grid is bound to. Each add or
    /// removal raises ListChanged, which EkKilitSistemiKur wires to Kilit, so the totals and the
    /// collect button follow every change. Open-account lines store their amount in nakit.
    /// </summary>
    public global::System.ComponentModel.BindingList<global::FenviVo.OdemeGeciciTip> PaymentTypes;

    private global::Brineria.Data.BelgeBilgi belgeBilgi;

    /// <summary>
    /// Amount still to pay: toplamTutar minus the lines' cash and card. It goes negative when the
    /// lines exceed the total, and Kilit enables collecting only at zero or below, and only when at
    /// least one line exists.
    /// </summary>
    private decimal kalanTutar;

    /// <summary>
    /// When true, the amount to collect is the account's open balance over the current firm's
    /// movements instead of the invoice total.
    /// </summary>
    private bool tumVadeAktarim;

    private global::Brineria.Data.Ayarlar.PosAyarlar posAyar;

    /// <summary>
    /// Register definition of this till. It is null when none matches posAyar.KasaID, and
    /// PosIslemiYap then reports success without contacting a device.
    /// </summary>
    private global::Brineria.Data.PosTeraziTanim teraziTanim;

    private global::System.ComponentModel.IContainer components = null;

    private global::System.Windows.Forms.Label label1;

    private global::System.Windows.Forms.Label label2;

    private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;

    private global::System.Windows.Forms.Label label3;

    public global::DevExpress.XtraEditors.SimpleButton btnKaydet;

    private global::DevExpress.XtraEditors.GroupControl groupControl1;

    private global::DevExpress.XtraEditors.GroupControl groupControl2;

    private global::DevExpress.XtraEditors.GroupControl groupControl3;

    private global::Brineria.Component.MyRoundedLabel roundedLabel1;

    private global::Brineria.Component.MyRoundedLabel roundedLabel2;

    private global::Brineria.Component.MyRoundedLabel roundedLabel3;

    private global::Brineria.Component.MyRoundedLabel roundedLabel4;

    private global::Brineria.Component.MyRoundedLabel roundedLabel5;

    private global::Brineria.Component.MyRoundedLabel roundedLabel6;

    private global::Brineria.Component.MyRoundedLabel roundedLabel7;

    private global::Brineria.Component.MyRoundedLabel roundedLabel8;

    private global::Brineria.Component.MyRoundedLabel roundedLabel9;

    private global::Brineria.Component.MyRoundedLabel roundedLabel10;

    private global::Brineria.Component.MyRoundedLabel roundedLabel11;

    private global::Brineria.Component.MyRoundedLabel roundedLabel12;

    private global::DevExpress.XtraEditors.TextEdit txtFaturaTutari;

    private global::DevExpress.XtraEditors.TextEdit textEdit2;

    private global::DevExpress.XtraEditors.TextEdit textEdit3;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton2;

    private global::DevExpress.XtraEditors.GroupControl groupControl4;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton3;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton4;

    private global::DevExpress.XtraGrid.GridControl grdOdemeler;

    private global::DevExpress.XtraGrid.Views.Grid.GridView gridView1;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn1;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn2;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn3;

    private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel1;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel2;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel3;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel4;

    private global::DevExpress.XtraEditors.SimpleButton simpleButton5;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel5;

    private global::System.Windows.Forms.ImageList imageList1;

    private global::DevExpress.XtraEditors.LabelControl labelControl1;

    private global::DevExpress.XtraEditors.LabelControl labelControl2;

    private global::DevExpress.XtraEditors.LabelControl labelControl3;

    private global::DevExpress.XtraEditors.LabelControl labelControl4;

    private global::DevExpress.XtraEditors.LabelControl labelControl5;

    private global::DevExpress.XtraEditors.LabelControl labelControl6;

    private global::System.Windows.Forms.Label label4;

    private global::DevExpress.XtraEditors.TextEdit textEdit4;

    private global::DevExpress.Utils.Layout.TablePanel tablePanel6;

    public PosPaymentForm(global::Brineria.Data.BelgeBilgi belge, global::Brineria.Data.Ayarlar.PosAyarlar posAyarlar, bool tumVade = false)
    {
        InitializeComponent();
        // Created before EkKilitSistemiKur, which subscribes to its ListChanged event and needs a
        // non-null list.
        PaymentTypes = new global::System.ComponentModel.BindingList<global::FenviVo.OdemeGeciciTip>();
        // Supplies the account, the invoice total and the invoice number used for the amounts and
        // for the register call.
        belgeBilgi = belge;
        posAyar = posAyarlar;
        // The register of this till, from the POS definitions.
        teraziTanim = BrineriaRepo.PosTerazi.FirstOrDefault(t => t.KasaId == posAyar.KasaID);
        tumVadeAktarim = tumVade;
        // The shown amount uses the same sum that EkKilitSistemiKur uses for toplamTutar. For
        // example, movements of Borc 100 with Alacak 40 and Borc 20 with Alacak 0 give 80.
        if (tumVade)
        {
            this.txtFaturaTutari.Text = BrineriaRepo.CariHareket
                .Where(h => h.CariID == this.belgeBilgi.cariHesap.ID && h.FirmaID == Genel.Firma.ID)
                .Sum(h => h.Borc - h.Alacak)
                .ToString(StringTable.eot(-684753184));
        }
        else
        {
            this.txtFaturaTutari.Text = belge.fatura.GenelToplam.ToString(StringTable.eot(-684753184));
        }

        // Runs Kilit once on the empty list: paid is 0, the amount left equals the total, and the
        // collect button stays disabled because there are no lines yet.
        EkKilitSistemiKur();
        // The grid shows the same list object, so adds and removals appear without rebinding.
        this.grdOdemeler.DataSource = PaymentTypes;
    }

    /// <summary>
    /// Disposes the container only on an explicit Dispose, then lets the base form release the
    /// rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
