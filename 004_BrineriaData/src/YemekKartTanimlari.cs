/*
 * SqlSugar entity for a card definition: a name, a description, a commission decimal(18,5) and a
 * FirmaID integer.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class YemekKartTanimlari : BaseModel, IBaseModel
    {
        public YemekKartTanimlari()
        {
            // ctor
        }

        [SugarColumn(Length = 50, IsNullable = true)]
        public string KartTanimi { get; set; }

        [SugarColumn(Length = 100, IsNullable = true)]
        public string Aciklama { get; set; }

        /// <summary>
        /// No IsNullable, so the column is not nullable and an unset commission is 0.
        /// </summary>
        [SugarColumn(DecimalDigits = 5, Length = 18)]
        public decimal Komisyon { get; set; }

        int _FirmaID;

        public int FirmaID
        {
            get { return _FirmaID; }
            set { _FirmaID = value; }
        }
    }

}
