public sealed partial class AmountInputForm : Brineria.Component.Formlar.GenelFormBase {
    /// <summary>
    /// Amount handed to the constructor. It is kept only to fill totalEdit.
    /// </summary>
    private decimal total;
    /// <summary>
    /// Maximum and Balance are public and not set by the constructor, so they stay 0 unless a
    /// caller assigns them.
    /// </summary>
    public decimal Maximum;
    public decimal Balance;
    private System.ComponentModel.IContainer components;
    public DevExpress.XtraEditors.SimpleButton OkButton;
    private DevExpress.XtraEditors.RadioGroup radioGroup;
    private DevExpress.XtraEditors.SimpleButton button1;
    private DevExpress.XtraEditors.SimpleButton button2;
    private DevExpress.XtraEditors.SimpleButton button3;
    private DevExpress.XtraEditors.SimpleButton button4;
    private DevExpress.XtraEditors.SimpleButton button5;
    private DevExpress.XtraEditors.SimpleButton button6;
    private DevExpress.XtraEditors.TextEdit textEdit1;
    private DevExpress.XtraEditors.TextEdit totalEdit;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraEditors.TextEdit textEdit2;
    private DevExpress.XtraEditors.LabelControl label2;
    private DevExpress.XtraEditors.TextEdit textEdit3;
    private DevExpress.XtraEditors.LabelControl label3;
    private DevExpress.XtraEditors.TextEdit textEdit4;
    private DevExpress.XtraEditors.LabelControl label4;
    private DevExpress.Utils.Layout.TablePanel tablePanel1;
    private DevExpress.Utils.Layout.TablePanel tablePanel2;
    public DevExpress.XtraEditors.SimpleButton CancelButton;
    /// <summary>
    /// The caller supplies the total. The form shows it at once, formatted with a format string
    /// taken from StringTable.eot.
    /// </summary>
    public AmountInputForm(decimal total) {
        InitializeComponent();
        this.total = total;
        // decimal.ToString with a format applies the current culture, so the separators shown
        // follow the machine's settings.
        totalEdit.Text = this.total.ToString(StringTable.eot(-684753184));
    }
    /// <summary>
    /// Releases the designer container only when it exists and disposing is true, then disposes the
    /// base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
