/*
 * Stores a sale header for a customer as a SqlSugar entity. It holds the customer ID with stored
 * copies of the customer's name and code, a note, a price field kept as text, the date with a
 * separate time string, and a total amount. Its line items are carried only in memory.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class SatisBeklet : BaseModel, IBaseModel
    {
        public SatisBeklet()
        {

        }

        private int firmaID;
        private int cariID;
        private string aciklama;
        private string satisFiyat;
        private DateTime tarih;
        private string saat;
        private decimal tutar;
        private string cariAdi;
        private string cariKodu;
        private List<FaturaHareketleri> hareketList;

        public int FirmaID { get => firmaID; set => firmaID = value; }
        public int CariID { get => cariID; set => cariID = value; }

        [SugarColumn(Length = 255, IsNullable = (true))]
        public string Aciklama { get => aciklama; set => aciklama = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string SatisFiyat { get => satisFiyat; set => satisFiyat = value; }

        /// <summary>
        /// The date and the time are kept apart, and the time is a string of up to 10 characters
        /// instead of part of this DateTime.
        /// </summary>
        public DateTime Tarih { get => tarih; set => tarih = value; }

        [SugarColumn(Length = 10, IsNullable = (true))]
        public string Saat { get => saat; set => saat = value; }

        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal Tutar { get => tutar; set => tutar = value; }

        [SugarColumn(Length = 255, IsNullable = (true))]
        public string CariAdi { get => cariAdi; set => cariAdi = value; }

        [SugarColumn(Length = 50, IsNullable = (true))]
        public string CariKodu { get => cariKodu; set => cariKodu = value; }

        /// <summary>
        /// IsIgnore keeps this list out of the table mapping, so it is neither saved nor loaded
        /// with the header. It stays null until a caller assigns it, because the backing field has
        /// no initializer.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public virtual List<FaturaHareketleri> hareketler
        {
            get { return hareketList; }
            set { hareketList = value; }
        }
        

    }
}
