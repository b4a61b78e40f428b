/*
 * Stores a named binary document with a short description and a DocID number. The bytes go in
 * Dokuman, which has no column length or nullability set here.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class Dokumanlar : BaseModel
    {
        string _Adi;
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Adi { get => _Adi; set => _Adi = value; }

        byte[] _Dokuman;
        public byte[] Dokuman { get => _Dokuman; set => _Dokuman = value; }

        string _Aciklama;
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Aciklama { get => _Aciklama; set => _Aciklama = value; }

        int _DocID;
        public int DocID { get => _DocID; set => _DocID = value; }
    }
}
