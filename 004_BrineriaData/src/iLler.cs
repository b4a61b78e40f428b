/*
 * SqlSugar entity with an integer Plaka and a nullable Aciklama text of up to 20 characters.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class iLler : BaseModel, IBaseModel
    {
        public iLler()
        {
            // ctor
        }

        int _Plaka;
        string _Aciklama;

        /// <summary>
        /// Not nullable, so an unset value is stored as 0.
        /// </summary>
        public int Plaka
        {
            get { return _Plaka; }
            set { _Plaka = value; }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
    }

}
