using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// This is the stock count header. Count lines in SayimDetaylari point back to it through
    /// SayimID.
    /// </summary>
    public class Sayim : BaseModel, IBaseModel
    {
        private int firmaID;
        private int kullaniciID;
        private int depoID;
        private string depoAdi;
        private string tanim;
        private string sayimNumarasi;
        private DateTime tarih;
        private string saat;
        private DateTime bitisTarih;
        private string bitisSaat;
        private bool onay;

        public Sayim()
        {

        }

        public int FirmaID { get => firmaID; set => firmaID = value; }

        /// <summary>
        /// This is the user who owns the count.
        /// </summary>
        public int KullaniciID { get => kullaniciID; set => kullaniciID = value; }

        /// <summary>
        /// Sayım yapılan depo id, isleme başlanmadan önce seçilmelidir.
        /// Tek depo ile çalışma karşısında varsayılan olarak ilk depoyu ayarlayın.
        /// </summary>
        public int DepoID { get => depoID; set => depoID = value; }

        /// <summary>
        /// The warehouse name is stored beside DepoID and limited to 20 characters.
        /// </summary>
        [SugarColumn(Length = 20, IsNullable = (true))]
        public string DepoAdi { get => depoAdi; set => depoAdi = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string Tanim { get => tanim; set => tanim = value; }

        /// <summary>
        /// Tool içinden sayim numarası verilmek zorundadır.
        /// </summary>
        [SugarColumn(Length = 20, IsNullable = (true))]
        public string SayimNumarasi { get => sayimNumarasi; set => sayimNumarasi = value; }

        /// <summary>
        /// Start date and time are kept apart. Saat is text of up to 10 characters, and "14:35:20"
        /// uses 8.
        /// </summary>
        public DateTime Tarih { get => tarih; set => tarih = value; }

        [SugarColumn(Length = 10, IsNullable = (true))]
        public string Saat { get => saat; set => saat = value; }

        /// <summary>
        /// BitisTarih is non-nullable, so an unfinished count holds DateTime.MinValue unless it is
        /// assigned.
        /// </summary>
        public DateTime BitisTarih { get => bitisTarih; set => bitisTarih = value; }

        [SugarColumn(Length = 10, IsNullable = (true))]
        public string BitisSaat { get => bitisSaat; set => bitisSaat = value; }

        /// <summary>
        /// Kullanıcı tarafindan sayim tamamlandi ise buraya true degeri gonderilmelidir.
        /// </summary>
        public bool Onay { get => onay; set => onay = value; }
    }


}
