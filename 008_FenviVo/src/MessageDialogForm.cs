using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class MessageDialogForm : Form
{
    private IContainer components;
    private Panel panel1;
    private Label label1;
    private Panel panel2;
    public SimpleButton okButton;
    private GroupControl groupControl1;
    public SimpleButton cancelButton;
    private TextBox textBox1;
    private Label label2;
    private TextBox textBox2;
    private Label label3;
    private TextBox textBox3;
    private Label label4;
    private TextBox textBox4;
    private Label label5;
    private CheckBox checkBox1;
    private PanelControl panelControl1;
    /// <summary>
    /// Starts empty rather than null so string operations on it need no null check.
    /// </summary>
    private string currentText = string.Empty;
    public MessageDialogForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
