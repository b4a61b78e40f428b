/*
 * Database entity for a payment document header, with SqlSugar attributes fixing the length,
 * decimal precision and nullability of each column. It links firm, branch, customer account, bank
 * and user by integer IDs and carries the customer's code and name, dates, document number and
 * type, and a grand total. A new instance starts with currency TL at rate 1, and these stay unless
 * a caller overwrites them.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class Odeme : BaseModel, IBaseModel
    {
        private int firmaid;
        private int subeid;
        private int cariid;
        private int bankaid;
        private int kullaniciid;
        private string sube;
        private string kasa;
        private string aciklama;
        private string carikodu;
        private string cariadi;
        /// <summary>
        /// VadeTarih and Tarih are non-nullable DateTime fields, so an instance that is never given
        /// a date holds DateTime.MinValue.
        /// </summary>
        private DateTime vadetarih;
        private DateTime tarih;
        private string saat;
        private string faturanumarasi;
        private string dovizbirimi = "TL";
        private decimal dovizkuru = decimal.One;
        private decimal geneltoplam;
        private string belgeturu;
        private string islem;
        private string iptalsebebi;
        private string odemekod1;
        private string odemekod2;
        private string odemekod3;
        private string projekodu;

        public Odeme()
        { }
        public int FirmaID { get => firmaid; set => firmaid = value; }
        public int SubeID { get => subeid; set => subeid = value; }
        public int CariID { get => cariid; set => cariid = value; }
        public int BankaID { get => bankaid; set => bankaid = value; }
        public int KullaniciID { get => kullaniciid; set => kullaniciid = value; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Sube { get => sube; set => sube = value; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Kasa { get => kasa; set => kasa = value; }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string Aciklama { get => aciklama; set => aciklama = value; }

        [SugarColumn(Length = 50, IsNullable = true)]
        public string CariKodu { get => carikodu; set => carikodu = value; }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string CariAdi { get => cariadi; set => cariadi = value; }
        public DateTime VadeTarih { get => vadetarih; set => vadetarih = value; }
        public DateTime Tarih { get => tarih; set => tarih = value; }

        [SugarColumn(Length = 10, IsNullable = true)]
        public string Saat { get => saat; set => saat = value; }

        /// <summary>
        /// FaturaNumarasi, like BelgeTuru and GenelToplam, leaves IsNullable at SqlSugar's default
        /// of false, so it maps to a required column, unlike the neighbouring strings.
        /// </summary>
        [SugarColumn(Length = 20)]
        public string FaturaNumarasi { get => faturanumarasi; set => faturanumarasi = value; }

        [SugarColumn(Length = 5, IsNullable = true)]
        public string DovizBirimi { get => dovizbirimi; set => dovizbirimi = value; }

        /// <summary>
        /// Length 10 with 5 decimal digits leaves five digits before the point, so a rate must stay
        /// below 100000.
        /// </summary>
        [SugarColumn(Length = 10, DecimalDigits = 5, IsNullable = true)]
        public decimal DovizKuru { get => dovizkuru; set => dovizkuru = value; }

        /// <summary>
        /// Length 18 with 5 decimal digits leaves up to 13 integer digits for the total.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5)]
        public decimal GenelToplam { get => geneltoplam; set => geneltoplam = value; }

        [SugarColumn(Length = 25)]
        public string BelgeTuru { get => belgeturu; set => belgeturu = value; }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Islem { get => islem; set => islem = value; }
        /// <summary>
        /// This attribute applies to IptalSebebi below despite the blank lines, limiting it to 50
        /// nullable characters.
        /// </summary>
        [SugarColumn(Length = 50, IsNullable = true)]


        public string IptalSebebi { get => iptalsebebi; set => iptalsebebi = value; }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string OdemeKod1 { get => odemekod1; set => odemekod1 = value; }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string OdemeKod2 { get => odemekod2; set => odemekod2 = value; }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string OdemeKod3 { get => odemekod3; set => odemekod3 = value; }

        [SugarColumn(Length = 30, IsNullable = true)]
        public string ProjeKodu { get => projekodu; set => projekodu = value; }


    }
}
