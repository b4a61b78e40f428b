/*
 * Table entity tying a register label to a firm and branch through integer FirmaID and SubeID. Its
 * 20-character branch and register texts match the length KasaHareketleri uses for its Sube and
 * Kasa columns.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class KasaTanimlari : BaseModel, IBaseModel
    {
        private int firmaid = 0;
        public int FirmaID { get => firmaid; set => firmaid = value; }
        private int subeid;
        public int SubeID { get => subeid; set => subeid = value; }
        private string? subetanimi;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string? SubeTanimi { get => subetanimi; set => subetanimi = value; }
        private string? kasatanimi;
        [SugarColumn(Length = 20, IsNullable =true)]
        public string? KasaTanimi { get => kasatanimi; set => kasatanimi = value; }
    }
}
