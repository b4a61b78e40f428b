namespace Brineria.Component.Formlar
{
    using DevExpress.XtraEditors;
    using System.Windows.Forms;
    using Brineria.Component;
    using Brineria.Data;

    /// <summary>
    /// IYenilenebilirForm, Genel isimli diğer form fonksiyonlarının kullanabilmesi için oluşturuldı. 
    /// Böylece bu fonksiyonlarda parametre yazılması engellenebilir, sadece çağırıldığı formun FormYenile metodu çalıştırılır.
    /// </summary>
    public class GenelFormBase : XtraForm, IYenilenebilirForm
    {
        static GenelBilgi genel;
        public bool OnayliCikis;
        public GenelFormBase()
        {
            KeyPreview = true;

        }
        /// <summary>
        /// Static, so all forms share one value, which stays null until assigned.
        /// </summary>
        public static GenelBilgi Genel { get => genel; set => genel = value; }
        /// <summary>
        /// Override to return false to block Ctrl+F4 closing; the key is still swallowed.
        /// </summary>
        public virtual bool Kapanabilir => true;
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.F4))
            {
                if (Kapanabilir)
                {
                    Close();
                }
                // Returning true even when Kapanabilir is false consumes Ctrl+F4, so base handling
                // never sees the key and the form stays open.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
        }
        #region Hata Gösterme Fonksiyonu ve Davranış
        public void HataGoster(string mesaj)
        {
            using var frmHata = new frmHataUyari(string.Empty, string.Empty);
            // A null message shows as empty text.
            frmHata.txtmesaj.Text = mesaj ?? string.Empty;
            frmHata.ShowDialog();
        }
        #endregion
        /// <summary>
        /// Bu fonksiyon kapanacak olan Formun yenianmeddan önce çalışacak olan id parametresi atanılan alanı belirleyen fonksiyondur.
        /// </summary>
        /// <param name="id"></param>
        public virtual void FormYenile(int id = 0)
        {

        }

    }
}
