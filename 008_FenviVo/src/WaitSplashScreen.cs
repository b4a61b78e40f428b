using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

public sealed partial class WaitSplashScreen : SplashScreen
{
    private IContainer components;
    private MarqueeProgressBarControl progressBar;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private LabelControl copyrightLabel;
    private PictureEdit pictureEdit1;
    private TablePanel tablePanel1;

    public WaitSplashScreen()
    {
        InitializeComponent();
        // The year is taken from the clock when the splash is created, so it always shows the
        // current year.
        copyrightLabel.Text = "Copyright    ©" + DateTime.Now.Year;
    }

    public override void ProcessCommand(Enum cmd, object arg)
    {
        base.ProcessCommand(cmd, arg);
    }

    /// <summary>
    /// Gives the splash rounded corners by clipping the window region. This runs in OnLoad so Width
    /// and Height already hold the final size.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Each arc is drawn in a 20×20 box, so every corner gets a 10 px radius.
        int koseCapi = 20;
        System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
        // The arcs go clockwise from the top-left: 180°, 270°, 0° and 90°. CloseAllFigures joins
        // them with straight edges.
        graphicsPath.AddArc(0, 0, koseCapi, koseCapi, 180f, 90f);
        graphicsPath.AddArc(base.Width - koseCapi, 0, koseCapi, koseCapi, 270f, 90f);
        graphicsPath.AddArc(base.Width - koseCapi, base.Height - koseCapi, koseCapi, koseCapi, 0f, 90f);
        graphicsPath.AddArc(0, base.Height - koseCapi, koseCapi, koseCapi, 90f, 90f);
        graphicsPath.CloseAllFigures();
        base.Region = new Region(graphicsPath);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
