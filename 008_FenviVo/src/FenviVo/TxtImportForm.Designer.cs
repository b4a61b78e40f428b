using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Brineria.Component;

namespace FenviVo
{
    public sealed partial class TxtImportForm
    {
        /// <summary>
        /// Builds the form: the file, the field separator, the read button and the grid of the
        /// products read, with their count and the button that hands them over.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.UsbVeriAlZiyan = new GroupControl { Dock = DockStyle.Top, Height = 120, Text = "Terazi Dosyasından Ürün Al" };
            this.labelControl235 = new LabelControl { Text = "Dosya", Location = new Point(14, 35) };
            this.buttonEdit1 = new MyButtonEdit { Location = new Point(110, 32), Size = new Size(420, 22) };
            this.buttonEdit1.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));
            this.labelControl236 = new LabelControl { Text = "Ayraç", Location = new Point(14, 72) };
            this.comboBoxEdit13 = new DevExpress.XtraEditors.RadioGroup { Location = new Point(110, 64), Size = new Size(340, 30) };
            var ayraclar = new[] { ("Noktalı virgül", ';'), ("Virgül", ','), ("Sekme", '\t') };
            for (int i = 0; i < ayraclar.Length; i++)
                this.comboBoxEdit13.Controls.Add(new RadioButton { Text = ayraclar[i].Item1, Tag = ayraclar[i].Item2, Checked = i == 0, Location = new Point(i * 110, 4), Width = 106 });
            this.simpleButton75 = new SimpleButton { Text = "Oku", Location = new Point(540, 30), Size = new Size(90, 28) };
            this.TeraziVeri = new MyDataGridView { Dock = DockStyle.Fill };
            this.gridView8 = new MyGridView();
            this.gridColumn77 = new GridColumn { Caption = "Kod", FieldName = "Kod", Visible = true };
            this.gridColumn78 = new GridColumn { Caption = "Ürün Adı", FieldName = "Adi", Visible = true };
            this.CommandButtonPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 40 };
            this.labelControl240 = new LabelControl { Text = "Okunan ürün", Location = new Point(10, 12) };
            this.textEdit175 = new DevExpress.XtraEditors.TextEdit { Location = new Point(110, 9), Size = new Size(80, 22), ReadOnly = true };
            this.uygunal = new SimpleButton { Text = "Tamam", Location = new Point(440, 6), Size = new Size(90, 28) };
            this.SuspendLayout();
            this.buttonEdit1.ButtonClick += new ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            this.simpleButton75.Click += new EventHandler(this.simpleButton75_Click);
            this.uygunal.Click += new EventHandler((s, e) => { this.DialogResult = DialogResult.OK; this.Close(); });
            this.UsbVeriAlZiyan.Controls.AddRange(new Control[] { this.labelControl235, this.buttonEdit1, this.labelControl236, this.comboBoxEdit13, this.simpleButton75 });
            this.TeraziVeri.MainView = this.gridView8;
            this.gridView8.Columns.AddRange(new[] { this.gridColumn77, this.gridColumn78 });
            this.CommandButtonPanel.Controls.AddRange(new Control[] { this.labelControl240, this.textEdit175, this.uygunal });
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.TeraziVeri);
            this.Controls.Add(this.UsbVeriAlZiyan);
            this.Controls.Add(this.CommandButtonPanel);
            this.Name = "TxtImportForm";
            this.Text = "TXT Ürün Aktarımı";
            this.ResumeLayout(false);
        }

        private void buttonEdit1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using var secim = new OpenFileDialog { Filter = "TXT|*.txt|Tümü|*.*" };
            if (secim.ShowDialog(this) == DialogResult.OK)
                buttonEdit1.Text = secim.FileName;
        }

        /// <summary>
        /// Reads the file, one product a line: its code, the separator and its name; empty lines are
        /// left out. The products go into importedProducts and the grid.
        /// </summary>
        private void simpleButton75_Click(object sender, EventArgs e)
        {
            if (!File.Exists(buttonEdit1.Text))
            {
                HataGoster("Dosya bulunamadı: " + buttonEdit1.Text);
                return;
            }
            var ayrac = (char)comboBoxEdit13.Controls.OfType<RadioButton>().First(r => r.Checked).Tag;
            importedProducts = File.ReadAllLines(buttonEdit1.Text, System.Text.Encoding.UTF8)
                .Where(satir => satir.Trim().Length > 0)
                .Select(satir => satir.Split(new[] { ayrac }, 2))
                .Select(alan => new FenviVo.Ortak.DosyaTxtUrun { Kod = alan[0].Trim(), Adi = alan.Length > 1 ? alan[1].Trim() : "" })
                .ToList();
            TeraziVeri.DataSource = importedProducts;
            textEdit175.Text = importedProducts.Count.ToString();
        }
    }
}
