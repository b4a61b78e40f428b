/*
 * Passes a spreadsheet link or a local file path, together with stored database connection
 * settings, to a ProcessRunner. Each import method disables its own trigger button and shows
 * progressPP, reads the first stored connection row from a SQLite context, and runs every field
 * through GuvenliSifreleme.SifreCoz. It then awaits the runner with the five values plus the link
 * or path. A finally block restores the button and hides the panel whether the import succeeds or
 * throws.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraWaitForm;
using Brineria.Component.Formlar;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

public sealed partial class ExcelImportForm : GenelFormBase
{
    DataSet excelData;
    DataTable excelSheet;
    /// <summary>
    /// Created once in the constructor and shared by both import methods.
    /// </summary>
    ProcessRunner entegraBiz;
    /// <summary>
    /// Resolved against the application's base directory when the form is constructed; an app in
    /// C:\App\ gives C:\App\Temp/GoogleSheetData/.
    /// </summary>
    string tempUploadDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Temp/GoogleSheetData/");

    private System.ComponentModel.IContainer components;
    private PanelControl panelControl1;
    private PanelControl panelControl2;
    private SimpleButton simpleButton1;
    private LabelControl labelControl1;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage xtraTabPage1;
    private XtraTabPage xtraTabPage2;
    private RadioGroup radioGroup1;
    private PanelControl panelControl3;
    private LabelControl labelControl2;
    private ComboBoxEdit cbVeriBasligi;
    private LabelControl labelControl3;
    private Brineria.Component.MyButtonEdit myButtonEdit1;
    private SimpleButton simpleButton2;
    private PanelControl panelControl4;
    private GridControl grdControl;
    private GridView gridView1;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridControl gridControl2;
    private GridView gridView2;
    private SimpleButton simpleButton3;
    private RepositoryItemComboBox repositoryItemComboBox1;
    private PanelControl panelControl5;
    private GridControl gridControl3;
    private GridView gridView3;
    private ProgressBarControl progressBarControl1;
    private LabelControl labelControl4;
    /// <summary>
    /// Its Text goes to the runner unchanged as the sheet source.
    /// </summary>
    private Brineria.Component.MyButtonEdit txtSpreadSheetLink;
    private SimpleButton simpleButton4;
    private PanelControl panelControl6;
    private SimpleButton btnBaglanti;
    private TablePanel tablePanel1;
    private SimpleButton btnDosyadanAktar;
    private LabelControl labelControl5;
    private ProgressPanel progressPP;
    private TablePanel tablePanel2;
    private GroupControl groupControl1;
    private TablePanel tablePanel3;
    private SimpleButton simpleButton5;
    private Brineria.Component.MySimpleButtonDropDown mySimpleButtonDropDown1;
    private PopupMenu popupMenu1;
    private SkinDropDownButtonItem skinDropDownButtonItem1;
    private SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;
    private BarManager barManager1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private SimpleButton simpleButton6;
    private SimpleButton simpleButton7;

    public ExcelImportForm()
    {
        InitializeComponent();
        // ShowMessage is passed as a method group, so the runner holds a delegate back to this
        // form.
        entegraBiz = new ProcessRunner(ShowMessage);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private async Task GetSiparisDataListAsync()
    {
        // Set before the try, and undone in finally, so the button stays off for the whole import,
        // including when it throws.
        btnBaglanti.Enabled = false;
        progressPP.Visible = true;
        try
        {
            // These stay empty when no connection row exists, and the runner then receives five
            // empty strings.
            string server = string.Empty;
            string port = string.Empty;
            string username = string.Empty;
            string password = string.Empty;
            string database = string.Empty;
            using (var context = new Brineria.Data.SqlBaglantilari().BaglantiSqlite())
            {
                // Only the first row of the connection query is used. The context is disposed
                // before the await below, so it is not held open during the import.
                var connection = context.Ado.SqlQuery<Brineria.Data.TblConnection>(Brineria.Data.Araclar.VeriTabaniIslemleri.Tables.QueryAllTblConnection).FirstOrDefault();
                if (connection is not null)
                {
                    // Every stored field goes through SifreCoz before use; the results live only
                    // in these locals.
                    server = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Server);
                    port = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Port);
                    username = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Username);
                    password = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Password);
                    database = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.DatabaseName);
                }
            }
            // Awaited inside the try, so an exception from the runner still passes through the
            // finally block before it reaches the caller.
            await entegraBiz.GetAllBySheetDataAsync(server, port, username, password, database, txtSpreadSheetLink.Text);
        }
        finally
        {
            btnBaglanti.Enabled = true;
            // progressPP is shared with GetSiparisByFileDataListAsync, so whichever import
            // finishes first hides it.
            progressPP.Visible = false;
        }
    }

    /// <summary>
    /// Follows the same steps as GetSiparisDataListAsync but uses btnDosyadanAktar and a file path.
    /// The file check comes first, so a missing path never opens the SQLite context.
    /// </summary>
    private async Task GetSiparisByFileDataListAsync(string filePath)
    {
        btnDosyadanAktar.Enabled = false;
        progressPP.Visible = true;
        try
        {
            // On a missing file, the path is shown in a message box and the method returns early;
            // the finally block still re-enables btnDosyadanAktar and hides the progress panel.
            if (!File.Exists(filePath))
            {
                MessageBox.Show("Excel data==>" + filePath, "Uyarı");
                return;
            }

            string server = string.Empty;
            string port = string.Empty;
            string username = string.Empty;
            string password = string.Empty;
            string database = string.Empty;
            using (var context = new Brineria.Data.SqlBaglantilari().BaglantiSqlite())
            {
                // As in the sheet import, only the first connection row is read.
                var connection = context.Ado.SqlQuery<Brineria.Data.TblConnection>(Brineria.Data.Araclar.VeriTabaniIslemleri.Tables.QueryAllTblConnection).FirstOrDefault();
                if (connection is not null)
                {
                    server = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Server);
                    port = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Port);
                    username = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Username);
                    password = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.Password);
                    database = Brineria.Data.Araclar.GuvenliSifreleme.SifreCoz(connection.DatabaseName);
                }
            }
            // Reached only when the file existed at the check above; the path is passed on
            // unchanged.
            await entegraBiz.GetAllByFileDataAsync(server, port, username, password, database, filePath);
        }
        finally
        {
            btnDosyadanAktar.Enabled = true;
            progressPP.Visible = false;
        }
    }
}
