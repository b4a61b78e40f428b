using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class MessageDialogForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.panel1 = new Panel { Dock = DockStyle.Top, Height = 40 };
        this.label1 = new Label { Dock = DockStyle.Fill, Font = new Font(Font.FontFamily, 11, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        this.panel2 = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        this.okButton = new SimpleButton { Text = "Tamam", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 90 };
        this.cancelButton = new SimpleButton { Text = "Vazgeç", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 90 };
        this.groupControl1 = new GroupControl { Dock = DockStyle.Fill };
        this.panelControl1 = new PanelControl { Dock = DockStyle.Bottom, Height = 30 };
        this.checkBox1 = new CheckBox { Dock = DockStyle.Fill };
        this.label2 = new Label(); this.label3 = new Label(); this.label4 = new Label(); this.label5 = new Label();
        this.textBox1 = new TextBox(); this.textBox2 = new TextBox(); this.textBox3 = new TextBox(); this.textBox4 = new TextBox();
        var satirlar = new (Label etiket, TextBox alan)[] { (label2, textBox1), (label3, textBox2), (label4, textBox3), (label5, textBox4) };
        for (int i = 0; i < satirlar.Length; i++)
        {
            satirlar[i].etiket.SetBounds(12, 30 + i * 30, 100, 22);
            satirlar[i].alan.SetBounds(120, 27 + i * 30, 250, 22);
            this.groupControl1.Controls.Add(satirlar[i].etiket);
            this.groupControl1.Controls.Add(satirlar[i].alan);
        }
        this.panel1.Controls.Add(this.label1);
        this.panel2.Controls.Add(this.okButton);
        this.panel2.Controls.Add(this.cancelButton);
        this.panelControl1.Controls.Add(this.checkBox1);
        this.groupControl1.Controls.Add(this.panelControl1);
        this.ClientSize = new Size(400, 250);
        this.Controls.Add(this.groupControl1);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.panel2);
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Name = "MessageDialogForm";
    }
}
