/*
 * Stores one generic row of four nullable strings of up to 50 characters each, Alan, Veri, Tur and
 * Diger, tagged with an integer FirmaID.
 */
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using SqlSugar;

namespace Brineria.Data
{
    public class OrtakVeri : BaseModel, IBaseModel
    {
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Alan { get; set; }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Veri { get; set; }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Tur { get; set; }
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Diger { get; set; }
        public int FirmaID { get; set; }
	}
}
