/*
 * Describes one POS or scale device for a firm and branch as a SqlSugar entity. It stores the
 * device's brand, label, network address, serial and port, the linked till ID, stored copies of
 * the branch and till names, and a receipt amount limit.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class PosTeraziTanim : BaseModel, IBaseModel
    {
        public PosTeraziTanim()
        {

        }

        private int firmaID;
        private int subeID;
        private string marka;
        private string tanim;
        private string ipAdres;
        private string seriNo;
        private string portNo;
        private int kasaId;


        private string subeAdi;
        private string kasaAdi;
        /// <summary>
        /// New instances start with a limit of 12000 until a caller or a loaded row sets another
        /// value.
        /// </summary>
        private decimal fisLimiti = 12000;

        public int FirmaID { get => firmaID; set => firmaID = value; }
        public int SubeID { get => subeID; set => subeID = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string Marka { get => marka; set => marka = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string Tanim { get => tanim; set => tanim = value; }

        /// <summary>
        /// A 20-character column holds a dotted IPv4 address, which is at most 15 characters.
        /// </summary>
        [SugarColumn(Length = 20, IsNullable = (true))]
        public string IpAdres { get => ipAdres; set => ipAdres = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string SeriNo { get => seriNo; set => seriNo = value; }

        /// <summary>
        /// The port is kept as text of up to 10 characters rather than as a number.
        /// </summary>
        [SugarColumn(Length = 10, IsNullable = (true))]
        public string PortNo { get => portNo; set => portNo = value; }

        public int KasaId { get => kasaId; set => kasaId = value; }

        /// <summary>
        /// The branch and till names are stored columns kept beside SubeID and KasaId, and this
        /// class does not refresh them from those IDs.
        /// </summary>
        [SugarColumn(Length = 20, IsNullable = (true))]
        public string SubeAdi { get => subeAdi; set => subeAdi = value; }

        [SugarColumn(Length = 20, IsNullable = (true))]
        public string KasaAdi { get => kasaAdi; set => kasaAdi = value; }

        /// <summary>
        /// Perakente olarak kesilen fişlerde
        /// bu tutardan fazla fiyat kesilirse kart ile ödeme zorunlu hale getirlir.
        /// </summary>
        [SugarColumn(Length = 18, DecimalDigits = 5, IsNullable = true)]
        public decimal FisLimiti { get => fisLimiti; set => fisLimiti = value; }
    }
}
