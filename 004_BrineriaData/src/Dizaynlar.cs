/*
 * Stores a named layout as XML text, together with the user it belongs to and a module name; all
 * three text columns allow null.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class Dizaynlar : BaseModel
    {
        string _Ad;
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Ad { get => _Ad; set => _Ad = value; }

        /// <summary>
        /// KullaniciID is a non-nullable int, so it holds 0 on a new row until it is set.
        /// </summary>
        int _KullaniciID;
        public int KullaniciID { get => _KullaniciID; set => _KullaniciID = value; }

        /// <summary>
        /// The layout's XML, of any length: a large text (IsClob) column.
        /// </summary>
        string _XmlDizayn;
        [SugarColumn(IsNullable = true, ExtendedAttribute = "IsClob=True")]
        public string XmlDizayn { get => _XmlDizayn; set => _XmlDizayn = value; }

        string _Modul;
        [SugarColumn(Length = 50, IsNullable = true)]
        public string Modul { get => _Modul; set => _Modul = value; }
    }
}
