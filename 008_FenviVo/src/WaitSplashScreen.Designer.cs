using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;

public sealed partial class WaitSplashScreen
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tablePanel1 = new TablePanel();
        this.pictureEdit1 = new PictureEdit();
        this.labelControl1 = new LabelControl();
        this.labelControl2 = new LabelControl();
        this.progressBar = new MarqueeProgressBarControl();
        this.copyrightLabel = new LabelControl();
        this.tablePanel1.BeginInit();
        this.SuspendLayout();
        // 
        // tablePanel1
        // 
        this.tablePanel1.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 80F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
        this.tablePanel1.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Relative, 60F), new TablePanelRow(TablePanelEntityStyle.Relative, 40F), new TablePanelRow(TablePanelEntityStyle.Absolute, 24F), new TablePanelRow(TablePanelEntityStyle.Absolute, 24F) });
        this.tablePanel1.Controls.Add(this.pictureEdit1, 0, 0);
        this.tablePanel1.Controls.Add(this.labelControl1, 1, 0);
        this.tablePanel1.Controls.Add(this.labelControl2, 1, 1);
        this.tablePanel1.Controls.Add(this.progressBar, 0, 2);
        this.tablePanel1.Controls.Add(this.copyrightLabel, 0, 3);
        this.tablePanel1.SetColumnSpan(this.progressBar, 2);
        this.tablePanel1.SetColumnSpan(this.copyrightLabel, 2);
        this.tablePanel1.Dock = DockStyle.Fill;
        this.tablePanel1.Padding = new Padding(12);
        this.tablePanel1.BackColor = Color.White;
        // 
        // pictureEdit1
        // 
        this.pictureEdit1.Dock = DockStyle.Fill;
        this.pictureEdit1.Image = SystemIcons.Application.ToBitmap();
        this.pictureEdit1.SizeMode = PictureBoxSizeMode.CenterImage;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.Font = new Font("Tahoma", 18F, FontStyle.Bold);
        this.labelControl1.Dock = DockStyle.Fill;
        this.labelControl1.Text = "FenviVo";
        // 
        // labelControl2
        // 
        this.labelControl2.Dock = DockStyle.Fill;
        this.labelControl2.Text = "Başlatılıyor...";
        // 
        // progressBar
        // 
        this.progressBar.Dock = DockStyle.Fill;
        // 
        // copyrightLabel
        // 
        this.copyrightLabel.Dock = DockStyle.Fill;
        // 
        // WaitSplashScreen
        // 
        this.ClientSize = new Size(420, 200);
        this.Controls.Add(this.tablePanel1);
        this.Name = "WaitSplashScreen";
        this.Text = "FenviVo";
        this.tablePanel1.EndInit();
        this.ResumeLayout(false);
    }
}
