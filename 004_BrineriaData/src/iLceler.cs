/*
 * SqlSugar entity with an integer il_ID and a nullable Aciklama text of up to 20 characters.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class iLceler : BaseModel, IBaseModel
    {
        public iLceler()
        {
            // ctor
        }

        int _il_ID;
        string _Aciklama;

        /// <summary>
        /// Not nullable, so an unset value is stored as 0.
        /// </summary>
        public int il_ID
        {
            get { return _il_ID; }
            set { _il_ID = value; }
        }

        [SugarColumn(Length = 20, IsNullable = true)]
        public string Aciklama
        {
            get { return _Aciklama; }
            set { _Aciklama = value; }
        }
    }

}
