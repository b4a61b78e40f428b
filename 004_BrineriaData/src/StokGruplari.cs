/*
 * Maps a stock group row for SqlSugar: a firm ID, a FirmalarOrtakGrup number, a nullable name of
 * up to 20 characters and a flag.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class StokGruplari : BaseModel, IBaseModel
    {
        public int FirmaID { get; set; }
        public int FirmalarOrtakGrup { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string GrupAdi { get; set; }
        public bool PostaGorunur { get; set; }
    }
}
