using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Data;
using Brineria.Data.Araclar;

public sealed partial class ConnectionSettingsForm
{
    /// <summary>
    /// The SQL Server connection's row in Brineria.db (the GirisBilgileri view names it
    /// BrineriaUygulamaSQLServer).
    /// </summary>
    private const string SqlServerID = "2";

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.pnl = new PanelControl();
        this.grpbaglan = new GroupControl();
        this.labelControl1 = new LabelControl();
        this.labelControl2 = new LabelControl();
        this.labelControl3 = new LabelControl();
        this.labelControl4 = new LabelControl();
        this.labelControl5 = new LabelControl();
        this.txtSvrAdd = new TextEdit();
        this.txtUser = new TextEdit();
        this.txtPass = new TextEdit();
        this.cbxLast = new TextEdit();
        this.ckTrusted = new CheckEdit();
        this.cmbVeritabani = new ComboBoxEdit();
        this.btnBaglan = new SimpleButton();
        this.simpleButton1 = new SimpleButton();
        this.btnSilSql = new SimpleButton();
        this.pnl.SuspendLayout();
        this.grpbaglan.SuspendLayout();
        this.SuspendLayout();
        // 
        // labels and editors: one row each
        // 
        var satirlar = new (LabelControl etiket, string metin, Control alan)[]
        {
            (labelControl1, "Sunucu", txtSvrAdd), (labelControl3, "Port", cbxLast), (labelControl2, "Kullanıcı Adı", txtUser),
            (labelControl4, "Şifre", txtPass), (null, null, ckTrusted), (labelControl5, "Veritabanı", cmbVeritabani)
        };
        for (int i = 0; i < satirlar.Length; i++)
        {
            int y = 32 + i * 30;
            if (satirlar[i].etiket != null)
            {
                satirlar[i].etiket.Text = satirlar[i].metin;
                satirlar[i].etiket.Location = new Point(14, y + 3);
                this.grpbaglan.Controls.Add(satirlar[i].etiket);
            }
            satirlar[i].alan.Location = new Point(120, y);
            satirlar[i].alan.Size = new Size(250, 22);
            this.grpbaglan.Controls.Add(satirlar[i].alan);
        }
        this.txtPass.Properties.UseSystemPasswordChar = true;
        this.ckTrusted.Text = "Windows kimlik doğrulaması (Trusted)";
        // 
        // buttons
        // 
        this.btnBaglan.Text = "Bağlan";
        this.btnBaglan.Location = new Point(120, 218);
        this.btnBaglan.Size = new Size(80, 28);
        this.btnBaglan.Click += new EventHandler(this.btnBaglan_Click);
        this.simpleButton1.Text = "Kaydet";
        this.simpleButton1.Location = new Point(205, 218);
        this.simpleButton1.Size = new Size(80, 28);
        this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
        this.btnSilSql.Text = "Sil";
        this.btnSilSql.Location = new Point(290, 218);
        this.btnSilSql.Size = new Size(80, 28);
        this.btnSilSql.Click += new EventHandler(this.btnSilSql_Click);
        this.grpbaglan.Controls.Add(this.btnBaglan);
        this.grpbaglan.Controls.Add(this.simpleButton1);
        this.grpbaglan.Controls.Add(this.btnSilSql);
        // 
        // grpbaglan
        // 
        this.grpbaglan.Text = "SQL Server Bağlantısı";
        this.grpbaglan.Location = new Point(10, 10);
        this.grpbaglan.Size = new Size(390, 262);
        // 
        // pnl
        // 
        this.pnl.Dock = DockStyle.Fill;
        this.pnl.Controls.Add(this.grpbaglan);
        // 
        // ConnectionSettingsForm
        // 
        this.ClientSize = new Size(412, 284);
        this.Controls.Add(this.pnl);
        this.Name = "ConnectionSettingsForm";
        this.Text = "Bağlantı Ayarları";
        this.Load += new EventHandler(this.ConnectionSettingsForm_Load);
        this.grpbaglan.ResumeLayout(false);
        this.pnl.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Shows the stored SQL Server connection, if there is one.
    /// </summary>
    private void ConnectionSettingsForm_Load(object sender, EventArgs e)
    {
        using (var db = new SqlBaglantilari().BaglantiSqlite())
            _connection = db.Queryable<TblConnection>().First(x => x.ConnectID == SqlServerID);
        if (_connection == null)
            return;
        txtSvrAdd.Text = GuvenliSifreleme.SifreCoz(_connection.Server);
        cbxLast.Text = GuvenliSifreleme.SifreCoz(_connection.Port);
        txtUser.Text = GuvenliSifreleme.SifreCoz(_connection.Username);
        txtPass.Text = GuvenliSifreleme.SifreCoz(_connection.Password);
        cmbVeritabani.Text = GuvenliSifreleme.SifreCoz(_connection.DatabaseName);
        ckTrusted.Checked = _connection.Trusted == bool.TrueString;
    }

    /// <summary>
    /// The empty fields, as one message; user and password are not needed for a trusted
    /// connection, the database only for saving.
    /// </summary>
    private string EksikAlanlar(bool veritabani)
    {
        string eksik = string.Empty;
        if (txtSvrAdd.Text.Trim() == "") eksik += "Sunucu Adı Giriniz !\n";
        if (!ckTrusted.Checked && txtUser.Text.Trim() == "") eksik += "Kullanıcı Adı Giriniz !\n";
        if (!ckTrusted.Checked && txtPass.Text == "") eksik += "Şifre Giriniz !\n";
        if (veritabani && cmbVeritabani.Text.Trim() == "") eksik += "Veritabanı Seçiniz !\n";
        return eksik;
    }

    private SqlConnectionStringBuilder BaglantiBilgisi() => new SqlConnectionStringBuilder
    {
        DataSource = txtSvrAdd.Text.Trim() + (cbxLast.Text.Trim() == "" ? "" : "," + cbxLast.Text.Trim()),
        IntegratedSecurity = ckTrusted.Checked,
        UserID = ckTrusted.Checked ? "" : txtUser.Text.Trim(),
        Password = ckTrusted.Checked ? "" : txtPass.Text,
        ConnectTimeout = 5
    };

    /// <summary>
    /// Connects to the server and lists its databases.
    /// </summary>
    private void btnBaglan_Click(object sender, EventArgs e)
    {
        string eksik = EksikAlanlar(false);
        if (eksik != "")
        {
            HataGoster(eksik);
            return;
        }
        try
        {
            using var baglanti = new SqlConnection(BaglantiBilgisi().ConnectionString);
            baglanti.Open();
            using var komut = new SqlCommand("SELECT name FROM sys.databases ORDER BY name", baglanti);
            using var okuyucu = komut.ExecuteReader();
            cmbVeritabani.Properties.Items.Clear();
            while (okuyucu.Read())
                cmbVeritabani.Properties.Items.Add(okuyucu.GetString(0));
        }
        catch (Exception ex)
        {
            HataGoster("Bağlantı Hatası: " + ex.Message);
        }
    }

    /// <summary>
    /// Stores the connection, encrypted as the settings screen stores it, in place of the old one.
    /// </summary>
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        string eksik = EksikAlanlar(true);
        if (eksik != "")
        {
            HataGoster(eksik);
            return;
        }
        _connection = new TblConnection
        {
            ConnectID = SqlServerID,
            Server = GuvenliSifreleme.Sifrele(txtSvrAdd.Text.Trim()),
            Port = GuvenliSifreleme.Sifrele(cbxLast.Text.Trim()),
            Username = GuvenliSifreleme.Sifrele(txtUser.Text.Trim()),
            Password = GuvenliSifreleme.Sifrele(txtPass.Text),
            DatabaseName = GuvenliSifreleme.Sifrele(cmbVeritabani.Text.Trim()),
            Trusted = ckTrusted.Checked.ToString()
        };
        using (var db = new SqlBaglantilari().BaglantiSqlite())
        {
            db.Deleteable<TblConnection>().Where(x => x.ConnectID == SqlServerID).ExecuteCommand();
            db.Insertable(_connection).ExecuteCommand();
        }
        XtraMessageBox.Show("Kaydedildi!");
    }

    /// <summary>
    /// Deletes the stored SQL Server connection and empties the fields.
    /// </summary>
    private void btnSilSql_Click(object sender, EventArgs e)
    {
        using (var db = new SqlBaglantilari().BaglantiSqlite())
            db.Deleteable<TblConnection>().Where(x => x.ConnectID == SqlServerID).ExecuteCommand();
        _connection = null;
        foreach (var alan in new Control[] { txtSvrAdd, cbxLast, txtUser, txtPass, cmbVeritabani })
            alan.Text = "";
        cmbVeritabani.Properties.Items.Clear();
        ckTrusted.Checked = false;
    }
}
