/*
 * SqlSugar entity with a YetkiGrubu text and an integer ModulID.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class YetkiGruplari : BaseModel, IBaseModel
    {
        public YetkiGruplari()
        {
            // ctor
        }

        string _YetkiGrubu;
        int _ModulID;

        /// <summary>
        /// IsIgnore = false keeps the column mapped; without IsNullable it is created not nullable
        /// and 25 characters wide.
        /// </summary>
        [SugarColumn(Length = 25, IsIgnore = false)]
        public string YetkiGrubu
        {
            get { return _YetkiGrubu; }
            set { _YetkiGrubu = value; }
        }

        public int ModulID
        {
            get { return _ModulID; }
            set { _ModulID = value; }
        }
    }

}
