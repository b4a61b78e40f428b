/*
 * Holds one personnel record for a firm as a SqlSugar entity, with each property reading and
 * writing its own private field. Column attributes set the stored string lengths and mark those
 * columns nullable, while salary, pay day and the two dates are not marked nullable. The class
 * adds a computed full name and a shallow copy method.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    /// <summary>
    /// Each index covers a single column, so first name and surname are indexed separately, not as
    /// one composite key.
    /// </summary>
    [SugarIndex("idx_personel_adi", nameof(Adi), OrderByType.Asc)]
    [SugarIndex("idx_personel_soyadi", nameof(Soyadi), OrderByType.Asc)]
    public class PersonelTanimlari : BaseModel, IBaseModel
    {
        private int firmaID;
        private string personelKodu;
        private string adi;
        private string soyadi;
        private string tcNo;
        private string adres;
        private string il;
        private string ilce;
        private string gSM;
        private string aciklama;
        private decimal maas;
        /// <summary>
        /// Nothing in this class limits the pay day to the days of a month, and a record created
        /// without one holds 0.
        /// </summary>
        private int maasGunu;
        private DateTime girisTarihi;
        private DateTime cikisTarihi;



        public int FirmaID { get => firmaID; set => firmaID = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string PersonelKodu { get => personelKodu; set => personelKodu = value; }

        [SugarColumn(Length = 50, IsNullable = (true))]
        public string Adi { get => adi; set => adi = value; }

        [SugarColumn(Length = 50, IsNullable = (true))]
        public string Soyadi { get => soyadi; set => soyadi = value; }

        [SugarColumn(Length = 15, IsNullable = (true))]
        public string TcNo { get => tcNo; set => tcNo = value; }

        [SugarColumn(Length = 255, IsNullable = (true))]
        public string Adres { get => adres; set => adres = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string Il { get => il; set => il = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string Ilce { get => ilce; set => ilce = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string GSM { get => gSM; set => gSM = value; }

        [SugarColumn(Length = 100, IsNullable = (true))]
        public string Aciklama { get => aciklama; set => aciklama = value; }

        /// <summary>
        /// Salary is stored with five decimal places in an 18-digit column.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Maas { get => maas; set => maas = value; }

        /// <summary>
        /// Maaşın bankaya yatırılacağı aylık tarih bu alanda belirlenecektir.
        /// </summary>
        [SugarColumn(Length = 3, IsNullable = (true))]
        public int MaasGunu { get => maasGunu; set => maasGunu = value; }

        public DateTime GirisTarihi { get => girisTarihi; set => girisTarihi = value; }
        /// <summary>
        /// Both dates are non-nullable DateTime values, so a record created without an exit date
        /// holds DateTime.MinValue here.
        /// </summary>
        public DateTime CikisTarihi { get => cikisTarihi; set => cikisTarihi = value; }



        public string _AdiSoyadi
        {
            // Concatenation treats a null part as empty text, so Adi "Ali" with a null Soyadi
            // gives "Ali ", and two nulls give a single space.
            get { return Adi + " " + Soyadi; }
        }

        /// <summary>
        /// Bu PersonelTanimlari nesnesinin  shallow kopyasını oluşturur
        /// shallow kopya, nesne değişkenlerinin yalnızca adresini kopyalar
        /// Referans türleri aynı nesneyi gösterir yani değiştirildiğinde hem kopya hemde asıl nesne etkilenir.
        /// </summary>
        /// <returns></returns>
        public PersonelTanimlari Klon()
        {
            // Every field declared in this class is a value type or an immutable string, so
            // assigning a property on the clone leaves the original's copy of these fields
            // unchanged.
            return (PersonelTanimlari)this.MemberwiseClone();
        }

    }
}
