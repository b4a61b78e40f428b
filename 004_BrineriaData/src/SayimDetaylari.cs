/*
 * Records one counted stock line as a SqlSugar entity. Each line carries its count, firm,
 * warehouse and stock IDs, stored copies of the stock code, name, barcode and unit, the counted
 * quantity, the sale and purchase prices, and the date and time. It also keeps the stock level
 * taken before counting, and the difference is computed from these two quantities.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class SayimDetaylari : BaseModel, IBaseModel
    {
        private int sayimID;
        private int firmaID;
        private int depoID;
        private int stokID;
        private string stokKodu;
        private string stokAdi;
        private string barkod;
        private decimal sayimAdet;

        private string birim;
        private DateTime tarih;
        private decimal satisFiyati;
        private decimal alisFiyati;
        private string saat;
        private decimal sayimOncesiStok;


        public SayimDetaylari()
        {

        }

        public int SayimID { get => sayimID; set => sayimID = value; }
        public int FirmaID { get => firmaID; set => firmaID = value; }
        public int DepoID { get => depoID; set => depoID = value; }
        public int StokID { get => stokID; set => stokID = value; }

        [SugarColumn(Length = 30, IsNullable = (true))]
        public string StokKodu { get => stokKodu; set => stokKodu = value; }

        [SugarColumn(Length = 100, IsNullable = (true))]
        public string StokAdi { get => stokAdi; set => stokAdi = value; }

        [SugarColumn(Length = 100, IsNullable = (true))]
        public string Barkod { get => barkod; set => barkod = value; }

        public decimal SayimAdet { get => sayimAdet; set => sayimAdet = value; }

        [SugarColumn(Length = 10, IsNullable = (true))]
        public string Birim { get => birim; set => birim = value; }

        public DateTime Tarih { get => tarih; set => tarih = value; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal SatisFiyati { get => satisFiyati; set => satisFiyati = value; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal AlisFiyati { get => alisFiyati; set => alisFiyati = value; }

        [SugarColumn(Length = 10, IsNullable = (true))]
        public string Saat { get => saat; set => saat = value; }

        /// <summary>
        /// This snapshot of the stock before counting is the baseline that Fark subtracts from, so
        /// it must be filled before the difference means anything.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal SayimOncesiStok { get => sayimOncesiStok; set => sayimOncesiStok = value; }

        /// <summary>
        /// Fark is recomputed on every read and never stored. With 10 before the count and 7
        /// counted it gives 3, and with 12 counted it gives -2.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public decimal Fark { get => SayimOncesiStok - SayimAdet; }
    }
}
