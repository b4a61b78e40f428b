/*
 * Maps a serial number to a stock ID. The serial column holds up to 100 characters and passes
 * IsUnique=true as an extended attribute.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class SerinoTanimlari : BaseModel, IBaseModel

    {
        public SerinoTanimlari()
        {
 
        }

        private string serino;
        private int stokID;

        [SugarColumn(Length = 100, ExtendedAttribute = "IsUnique=true")]
        public string Serino { get => serino; set => serino = value; }
        public int StokID { get => stokID; set => stokID = value; }
    }
}
