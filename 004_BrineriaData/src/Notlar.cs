/*
 * Database entity for a free-text note of up to 255 nullable characters, linked to a user and a
 * firm by integer IDs, with SqlSugar setting the note column's length.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class Notlar : BaseModel, IBaseModel
    {
        private string alinannot;
        private int kullaniciid;
        private int firmaid;
        public Notlar()
        { }

        [SugarColumn(Length = 255, IsNullable = true)]
        public string AlinanNot { get => alinannot; set => alinannot = value; }

        public int KullaniciID { get => kullaniciid; set => kullaniciid = value; }
        public int FirmaID { get => firmaid; set => firmaid = value; }

  
    }
}
