/*
 * Edits five database connection settings (server, user name, password, database name and port)
 * that are kept encrypted in the TblConnection row whose ConnectID is '1' in a local SQLite file.
 * When the form loads, sqlayaroku reads that row into the raw fields. DBSettings_Load then
 * decrypts each Base64 value with TripleDES, keyed by the MD5 digest of the hash text, and fills
 * the text boxes. Saving reverses the path: the text boxes are checked, each value is encrypted
 * into a hidden label, and the labels are written back by UPDATE, or by INSERT when no row exists
 * yet. Closing the form ends the whole process.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Security.Cryptography;
using Npgsql;
using Microsoft.Win32;




namespace BrineriaALFA
{
    /// <summary>
    /// One form holds all the state: the SQLite connection, the raw and decrypted setting strings,
    /// the key text and the controls. The Load, Click and FormClosed handlers are attached in
    /// InitializeComponent.
    /// </summary>
    public class DBSettings : System.Windows.Forms.Form
    {

        /// <summary>
        /// Points at Brineria.db in the executable's startup folder. The connection is created once
        /// per form, and each method opens it only for as long as its own read or write takes.
        /// </summary>
        public SQLiteConnection sqllitebaglan = new SQLiteConnection("Data Source=" + System.Windows.Forms.Application.StartupPath + "/Brineria.db;Version=3;New=False;Compress=True;");



        /// <summary>
        /// These five fields hold the Base64 ciphertext exactly as read from TblConnection by
        /// sqlayaroku. They stay null when no row was found.
        /// </summary>
        private string serveroku;
        private string dboku;
        private string useroku;
        private string passoku;
        private string portoku;
        /// <summary>
        /// These fields receive the UTF-8 plaintext that sqlayaroku decrypts from the matching raw
        /// field.
        /// </summary>
        private string serveroku2;
        private string dboku2;
        private string useroku2;
        private string passoku2;
        private string portoku2;
        /// <summary>
        /// The MD5 digest of this text is the TripleDES key for every encryption and decryption in
        /// the form. If it changes, rows saved under the old text no longer decrypt to their
        /// original values.
        /// </summary>
        private string hash = "<settings-encryption-key>";

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox hataaciklama;
        private System.Windows.Forms.Button dbsave;
        private System.Windows.Forms.Label portname2;
        private System.Windows.Forms.Label dbname2;
        private System.Windows.Forms.Label dbpass2;
        private System.Windows.Forms.Label dbuser2;
        private System.Windows.Forms.Label server2;
        private System.Windows.Forms.TextBox portname;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox dbname;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox dbpass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dbuser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox server;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DBSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the settings row into the raw fields, then decrypts each one into its matching
        /// field ending in 2. Any exception, including a missing row, is shown in a message box
        /// rather than passed on to the caller.
        /// </summary>
        private void sqlayaroku()
        {
            try
            {
                // Closing first means Open cannot fail just because the connection was left open
                // earlier. Closing a connection that is already closed does nothing.
                sqllitebaglan.Close();
                sqllitebaglan.Open();
                // ConnectID is compared as the text '1'. If several rows match, only the first one
                // returned is read.
                SQLiteCommand sqlsqliteokuyazcmd = new SQLiteCommand("SELECT * FROM TblConnection WHERE ConnectID='1'", sqllitebaglan);
                SQLiteDataReader sqliteokuyazdr = sqlsqliteokuyazcmd.ExecuteReader();
                // When no row exists, the raw fields stay null. Convert.FromBase64String then
                // throws further down, and the catch at the end shows that message after the one
                // below.
                if (sqliteokuyazdr.Read())
                {
                    serveroku = sqliteokuyazdr["Server"].ToString();
                    dboku = sqliteokuyazdr["DatabaseName"].ToString();
                    useroku = sqliteokuyazdr["Username"].ToString();
                    passoku = sqliteokuyazdr["Password"].ToString();
                    portoku = sqliteokuyazdr["Port"].ToString();
                }
                else
                {
                    MessageBox.Show("Can not read Connection Settings !");
                }
                // The reader is closed before the connection, and the connection is closed before
                // any decryption, so the file is not held open during the crypto work.
                sqliteokuyazdr.Close();
                sqllitebaglan.Close();


                // Each value goes through Base64 decode, then TripleDES-ECB decrypt with PKCS7
                // padding, then UTF-8 decode. This is the exact reverse of the steps in
                // dbsave_Click.
                byte[] encryptedBytesserveroku = Convert.FromBase64String(serveroku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    // MD5 always yields 16 bytes, and TripleDES accepts that length as a two-part
                    // key. The same text therefore gives the same key on every run.
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    // ECB uses no IV, so the stored Base64 is all that decryption needs. As a
                    // result, the same plaintext always encrypts to the same stored string.
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    // This using statement disposes the provider created above, because both
                    // variables refer to the same object.
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        // TransformFinalBlock strips the PKCS7 padding. The decoded input must be
                        // a whole number of 8-byte blocks, or decryption throws into the catch
                        // below.
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesserveroku, 0, encryptedBytesserveroku.Length);
                        serveroku2 = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                // All five fields share one try block, so if an earlier value fails to decode or
                // decrypt, the fields after it keep their previous contents.
                byte[] encryptedBytesdboku = Convert.FromBase64String(dboku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesdboku, 0, encryptedBytesdboku.Length);
                        dboku2 = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytesuseroku = Convert.FromBase64String(useroku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesuseroku, 0, encryptedBytesuseroku.Length);
                        useroku2 = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytespassoku = Convert.FromBase64String(passoku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytespassoku, 0, encryptedBytespassoku.Length);
                        passoku2 = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytesportoku = Convert.FromBase64String(portoku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesportoku, 0, encryptedBytesportoku.Length);
                        portoku2 = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message);
            }
        }

        /// <summary>
        /// Saves the form: it first requires all five boxes to be filled, then encrypts them, then
        /// writes the row. A failure during encryption or writing is shown in hataaciklama instead
        /// of a message box.
        /// </summary>
        private void dbsave_Click(object sender, EventArgs e)
        {
            // Only the first empty box, checked in the order server, user, password, database
            // name, port, produces a message. A box holding only spaces passes this check.
            if (server.Text.Equals(""))
            {
                MessageBox.Show("Sunucu Adı Giriniz !");
            }
            else if (dbuser.Text.Equals(""))
            {
                MessageBox.Show("Kullanıcı Adı Giriniz !");
            }
            else if (dbpass.Text.Equals(""))
            {
                MessageBox.Show("Şifre Giriniz !");
            }
            else if (dbname.Text.Equals(""))
            {
                MessageBox.Show("Database Adı Giriniz !");
            }
            else if (portname.Text.Equals(""))
            {
                MessageBox.Show("Port Giriniz !");
            }
            else
            {
                try
                {
                    // UTF-8 text is encrypted with the same key and mode as in sqlayaroku and then
                    // Base64-encoded. For example, the port text "5432" is 4 bytes, PKCS7 pads it
                    // to one 8-byte block, and Base64 turns that into 12 characters. A 9-character
                    // ASCII server name pads to 16 bytes and becomes 24 characters.
                    byte[] encodeServer = UTF8Encoding.UTF8.GetBytes(server.Text);
                    using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                    {
                        byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                        TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                        _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                        _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                        _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                        using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                        {
                            ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateEncryptor();
                            byte[] resultArray = _cTransform.TransformFinalBlock(encodeServer, 0, encodeServer.Length);
                            // The hidden label holds the ciphertext until it is bound as a
                            // parameter below. server2 through portname2 are created with Visible
                            // set to false.
                            server2.Text = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                        }
                    }
                    byte[] encryptedBytesUserName = UTF8Encoding.UTF8.GetBytes(dbuser.Text);
                    using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                    {
                        byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                        TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                        _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                        _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                        _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                        using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                        {
                            ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateEncryptor();
                            byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesUserName, 0, encryptedBytesUserName.Length);
                            dbuser2.Text = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                        }
                    }
                    byte[] encryptedBytesPassword = UTF8Encoding.UTF8.GetBytes(dbpass.Text);
                    using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                    {
                        byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                        TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                        _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                        _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                        _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                        using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                        {
                            ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateEncryptor();
                            byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesPassword, 0, encryptedBytesPassword.Length);
                            dbpass2.Text = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                        }
                    }
                    byte[] encryptedBytesDB = UTF8Encoding.UTF8.GetBytes(dbname.Text);
                    using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                    {
                        byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                        TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                        _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                        _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                        _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                        using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                        {
                            ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateEncryptor();
                            byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesDB, 0, encryptedBytesDB.Length);
                            dbname2.Text = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                        }
                    }
                    byte[] encryptedBytesPort = UTF8Encoding.UTF8.GetBytes(portname.Text);
                    using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                    {
                        byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                        TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                        _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                        _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                        _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                        using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                        {
                            ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateEncryptor();
                            byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesPort, 0, encryptedBytesPort.Length);
                            portname2.Text = Convert.ToBase64String(resultArray, 0, resultArray.Length);
                        }
                    }
                    // The connection opens only after all five values have been encrypted, so an
                    // encryption failure above writes nothing to the file.
                    sqllitebaglan.Open();
                    // Parameters carry the Base64 strings, so the SQL text never contains the
                    // values themselves. Only the row whose ConnectID is '1' is touched.
                    String uydsatir = "UPDATE TblConnection SET Server=@server,Username=@username,Password=@password,DatabaseName=@databasename, Port=@port  WHERE ConnectID='1'";
                    SQLiteCommand cmd = new SQLiteCommand(uydsatir, sqllitebaglan);
                    cmd.Parameters.AddWithValue("@server", server2.Text);
                    cmd.Parameters.AddWithValue("@username", dbuser2.Text);
                    cmd.Parameters.AddWithValue("@password", dbpass2.Text);
                    cmd.Parameters.AddWithValue("@databasename", dbname2.Text);
                    cmd.Parameters.AddWithValue("@port", portname2.Text);
                    // ExecuteNonQuery returns the number of rows changed. Zero means the UPDATE
                    // found no row whose ConnectID is '1'.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        // A new machine has no row to update yet: the first save adds it.
                        cmd.CommandText = "INSERT INTO TblConnection (ID, ConnectID, Server, Username, Password, DatabaseName, Port) VALUES (1, '1', @server, @username, @password, @databasename, @port)";
                        // The INSERT reuses the five parameters already bound to cmd. It writes
                        // ConnectID '1', which is the value that sqlayaroku looks up on the next
                        // load.
                        cmd.ExecuteNonQuery();
                    }
                    sqllitebaglan.Close();
                    MessageBox.Show("Kaydedildi!");
                }
                catch (Exception hata)
                {
                    // Closing here means the next save or load can open the connection again even
                    // after a failed write.
                    sqllitebaglan.Close();
                    hataaciklama.Text = hata.Message;
                }
            }
        }

        /// <summary>
        /// Runs when the form first loads. sqlayaroku fills the raw fields, and this method then
        /// decrypts those fields again, this time into the editable text boxes.
        /// </summary>
        private void DBSettings_Load(object sender, EventArgs e)
        {
            sqlayaroku();

            // If no row was found, serveroku is null and the first decode throws. The error text
            // then appears in hataaciklama, and the boxes keep their designer defaults.
            try
            {
                byte[] encryptedBytesserveroku = Convert.FromBase64String(serveroku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesserveroku, 0, encryptedBytesserveroku.Length);
                        // The decrypted server name goes into the editable box, so saving without
                        // any changes writes back the same values.
                        server.Text = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytesdboku = Convert.FromBase64String(dboku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesdboku, 0, encryptedBytesdboku.Length);
                        dbname.Text = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytesuseroku = Convert.FromBase64String(useroku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesuseroku, 0, encryptedBytesuseroku.Length);
                        dbuser.Text = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytespassoku = Convert.FromBase64String(passoku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytespassoku, 0, encryptedBytespassoku.Length);
                        dbpass.Text = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
                byte[] encryptedBytesportoku = Convert.FromBase64String(portoku);
                using (MD5CryptoServiceProvider _md5CryptoServiceProvider = new MD5CryptoServiceProvider())
                {
                    byte[] securityKeyArray = _md5CryptoServiceProvider.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.hash));
                    TripleDESCryptoServiceProvider _tripleDESCryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    _tripleDESCryptoServiceProvider.Key = securityKeyArray;
                    _tripleDESCryptoServiceProvider.Mode = CipherMode.ECB;
                    _tripleDESCryptoServiceProvider.Padding = PaddingMode.PKCS7;
                    using (TripleDESCryptoServiceProvider _tripleDesCryptoServiceProvider = _tripleDESCryptoServiceProvider)
                    {
                        ICryptoTransform _cTransform = _tripleDesCryptoServiceProvider.CreateDecryptor();
                        byte[] resultArray = _cTransform.TransformFinalBlock(encryptedBytesportoku, 0, encryptedBytesportoku.Length);
                        portname.Text = UTF8Encoding.UTF8.GetString(resultArray);
                    }
                }
            }
            catch (Exception hata)
            {

                // The red read-only box shows the failure without a second dialog, since
                // sqlayaroku may already have shown one.
                hataaciklama.Text = hata.Message;
            }
        }

        /// <summary>
        /// Environment.Exit ends the entire process with the current ExitCode, so closing this
        /// dialog shuts down the application rather than returning to another form.
        /// </summary>
        private void DBSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here. sqllitebaglan is not part
            // of that container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and lays them out in the group box. The five labels ending in 2 are
        /// created hidden and serve only as holders for ciphertext. This method also attaches
        /// dbsave_Click, DBSettings_Load and DBSettings_FormClosed, so none of the behavior above
        /// runs unless it is called first from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBSettings));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.hataaciklama = new System.Windows.Forms.TextBox();
            this.dbsave = new System.Windows.Forms.Button();
            this.portname2 = new System.Windows.Forms.Label();
            this.dbname2 = new System.Windows.Forms.Label();
            this.dbpass2 = new System.Windows.Forms.Label();
            this.dbuser2 = new System.Windows.Forms.Label();
            this.server2 = new System.Windows.Forms.Label();
            this.portname = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dbname = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dbpass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dbuser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.server = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.hataaciklama);
            this.groupBox1.Controls.Add(this.dbsave);
            this.groupBox1.Controls.Add(this.portname2);
            this.groupBox1.Controls.Add(this.dbname2);
            this.groupBox1.Controls.Add(this.dbpass2);
            this.groupBox1.Controls.Add(this.dbuser2);
            this.groupBox1.Controls.Add(this.server2);
            this.groupBox1.Controls.Add(this.portname);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dbname);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dbpass);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dbuser);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.server);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(459, 237);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MASTER DB Ayarları";
            // 
            // hataaciklama
            // 
            this.hataaciklama.ForeColor = System.Drawing.Color.Red;
            this.hataaciklama.Location = new System.Drawing.Point(9, 189);
            this.hataaciklama.Multiline = true;
            this.hataaciklama.Name = "hataaciklama";
            this.hataaciklama.ReadOnly = true;
            this.hataaciklama.Size = new System.Drawing.Size(350, 42);
            this.hataaciklama.TabIndex = 8;
            // 
            // dbsave
            // 
            this.dbsave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dbsave.BackgroundImage")));
            this.dbsave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.dbsave.FlatAppearance.BorderSize = 0;
            this.dbsave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dbsave.Location = new System.Drawing.Point(374, 189);
            this.dbsave.Name = "dbsave";
            this.dbsave.Size = new System.Drawing.Size(59, 42);
            this.dbsave.TabIndex = 6;
            this.dbsave.UseVisualStyleBackColor = true;
            this.dbsave.Click += new System.EventHandler(this.dbsave_Click);
            // 
            // portname2
            // 
            this.portname2.AutoSize = true;
            this.portname2.Location = new System.Drawing.Point(439, 130);
            this.portname2.Name = "portname2";
            this.portname2.Size = new System.Drawing.Size(10, 13);
            this.portname2.TabIndex = 1;
            this.portname2.Text = ".";
            this.portname2.Visible = false;
            // 
            // dbname2
            // 
            this.dbname2.AutoSize = true;
            this.dbname2.Location = new System.Drawing.Point(439, 104);
            this.dbname2.Name = "dbname2";
            this.dbname2.Size = new System.Drawing.Size(10, 13);
            this.dbname2.TabIndex = 1;
            this.dbname2.Text = ".";
            this.dbname2.Visible = false;
            // 
            // dbpass2
            // 
            this.dbpass2.AutoSize = true;
            this.dbpass2.Location = new System.Drawing.Point(439, 78);
            this.dbpass2.Name = "dbpass2";
            this.dbpass2.Size = new System.Drawing.Size(10, 13);
            this.dbpass2.TabIndex = 1;
            this.dbpass2.Text = ".";
            this.dbpass2.Visible = false;
            // 
            // dbuser2
            // 
            this.dbuser2.AutoSize = true;
            this.dbuser2.Location = new System.Drawing.Point(439, 52);
            this.dbuser2.Name = "dbuser2";
            this.dbuser2.Size = new System.Drawing.Size(10, 13);
            this.dbuser2.TabIndex = 1;
            this.dbuser2.Text = ".";
            this.dbuser2.Visible = false;
            // 
            // server2
            // 
            this.server2.AutoSize = true;
            this.server2.Location = new System.Drawing.Point(439, 26);
            this.server2.Name = "server2";
            this.server2.Size = new System.Drawing.Size(10, 13);
            this.server2.TabIndex = 1;
            this.server2.Text = ".";
            this.server2.Visible = false;
            // 
            // portname
            // 
            this.portname.Location = new System.Drawing.Point(155, 127);
            this.portname.Name = "portname";
            this.portname.Size = new System.Drawing.Size(278, 20);
            this.portname.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 130);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Port";
            // 
            // dbname
            // 
            this.dbname.Location = new System.Drawing.Point(155, 101);
            this.dbname.Name = "dbname";
            this.dbname.Size = new System.Drawing.Size(278, 20);
            this.dbname.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "DB";
            // 
            // dbpass
            // 
            this.dbpass.Location = new System.Drawing.Point(155, 75);
            this.dbpass.Name = "dbpass";
            this.dbpass.Size = new System.Drawing.Size(278, 20);
            this.dbpass.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Şifre";
            // 
            // dbuser
            // 
            this.dbuser.Location = new System.Drawing.Point(155, 49);
            this.dbuser.Name = "dbuser";
            this.dbuser.Size = new System.Drawing.Size(278, 20);
            this.dbuser.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Kullanıcı Adı";
            // 
            // server
            // 
            this.server.Location = new System.Drawing.Point(155, 23);
            this.server.Name = "server";
            this.server.Size = new System.Drawing.Size(278, 20);
            this.server.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sunucu";
            // 
            // DBSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 270);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DBSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DB Ayarları";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DBSettings_FormClosed);
            this.Load += new System.EventHandler(this.DBSettings_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
