/*
 * Maps one SqlSugar row under a FirmaID, pairing an OzelKod of up to 30 characters with an AltKod
 * of up to 10 and an OzelKodTanimi of up to 30.
 */
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using SqlSugar;

namespace Brineria.Data
{
    public class OzelKodTanimlari : BaseModel, IBaseModel
    {
        public int FirmaID { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKod { get; set; }
        [SugarColumn(Length = 10, IsNullable = true)]
        public string AltKod { get; set; }
        [SugarColumn(Length = 30, IsNullable = true)]
        public string OzelKodTanimi { get; set; }
	}
}
