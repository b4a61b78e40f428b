/*
 * Maps a warehouse definition row: the owning firm and branch ids, plus nullable 20-character
 * warehouse and branch names.
 */
using SqlSugar;

namespace Brineria.Data
{
    public class DepoTanimlari : Araclar.BaseModel, IBaseModel
    {
        public DepoTanimlari()
        {
        }
        public int FirmaID { get; set; }
        public int SubeID { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string DepoTanimi { get; set; }
        [SugarColumn(Length = 20, IsNullable = true)]
        public string SubeTanimi { get; set; }
    }
}
