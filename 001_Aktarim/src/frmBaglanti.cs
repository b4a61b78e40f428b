/*
 * Collects settings for a SQL Server and a PostgreSQL database and test-opens each one, keeping a
 * working connection string in KCon or OCon. Each test button builds its string from the text
 * boxes, opens and disposes a connection, and sets its field only on success, clearing it on any
 * failure. The save button closes the form only when both fields are set.
 */
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using Npgsql;
using System;

namespace Aktarim
{
    public partial class frmBaglanti : XtraForm
    {
        /// <summary>
        /// Holds the SQL Server string from the last successful test. It is empty before any test
        /// and after a failed one.
        /// </summary>
        public string KCon = string.Empty;
        public string OCon = string.Empty;

        public frmBaglanti()
        {
            InitializeComponent();
        }

        private void btnTest_KCon_Click(object sender, EventArgs e)
        {
            // The port follows the server name after a comma, as SQL Server expects. No database
            // name is added.
            string CnnStr = "Server=" + txtVeritabani.Text + ", " + txtPort.Text + ";" +
                  "User Id = " + txtKullanici.Text + ";" +
                  "Password = " + txtSifre.Text + ";";

            SqlConnection CNN = new SqlConnection(CnnStr);
            try
            {
                CNN.Open();
                if (CNN.State == System.Data.ConnectionState.Open)
                {
                    System.Windows.Forms.MessageBox.Show("Bağlantı Başarılı!");
                    KCon = CnnStr;
                }
                else
                {
                    KCon = string.Empty;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Bağlantı Hatası: " + ex.Message);
                KCon = string.Empty;
            }
            finally
            {
                // Runs on success and on failure, so no test leaves a connection open.
                CNN.Dispose();
            }
        }

        private void btnKayitEt_Click(object sender, EventArgs e)
        {
            // A later failed test clears its field, so a connection that passed earlier no longer
            // counts after it fails.
            if (string.IsNullOrEmpty(KCon) || string.IsNullOrEmpty(OCon))
            {
                System.Windows.Forms.MessageBox.Show("Bağlantı doğrulanmadı", "Hata",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            this.Close();
        }
        private void btnTest_OCon_Click(object sender, EventArgs e)
        {
            // Npgsql reads the host and port as separate keywords.
            string CnnStr = "Host=" + txtVeritabani_Oper.Text + "; Port=" +
                txtPort_Oper.Text + ";" +
                "Username=" + txtKullanici_Oper.Text + "; Password=" + txtSifre_Oper.Text + ";";

            NpgsqlConnection CNN = new NpgsqlConnection(CnnStr);
            try
            {
                CNN.Open();
                if (CNN.State == System.Data.ConnectionState.Open)
                {
                    System.Windows.Forms.MessageBox.Show("Bağlantı Başarılı!");
                    OCon = CnnStr;
                }
                else
                {
                    OCon = string.Empty;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Bağlantı Hatası: " + ex.Message);
                OCon = string.Empty;
            }
            finally
            {
                CNN.Dispose();
            }
        }

        private void frmBaglanti_Shown(object sender, EventArgs e)
        {
            // On one named machine, fills both password fields and the operations port, replacing
            // the defaults set in the designer.
            if (System.Environment.MachineName == "DESKTOP-7O9V2RP")
            {
                txtSifre.Text = "sa";
                txtSifre_Oper.Text = "sa";
                txtPort_Oper.Text = "123";
            }
        }
    }
}
