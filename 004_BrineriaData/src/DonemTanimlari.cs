/*
 * Defines an accounting period for a firm by its start and end dates.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class DonemTanimlari : BaseModel
    {
        /// <summary>
        /// Holds at most four characters, and unlike most text columns in these models it is not
        /// marked nullable.
        /// </summary>
        string _DonemAdi;
        [SugarColumn(Length = 4)]
        public string DonemAdi { get => _DonemAdi; set => _DonemAdi = value; }

        DateTime _DonemBaslangic;
        public DateTime DonemBaslangic { get => _DonemBaslangic; set => _DonemBaslangic = value; }

        DateTime _DonemBitis;
        public DateTime DonemBitis { get => _DonemBitis; set => _DonemBitis = value; }

        int _FirmaID;
        public int FirmaID { get => _FirmaID; set => _FirmaID = value; }
    }
}
