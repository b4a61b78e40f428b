/*
 * SqlSugar entity pairing an integer YetkiGrubuId with a YetkiKodu text and a boolean Onay.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class YetkiGrubuYetki : BaseModel, IBaseModel
    {
        public YetkiGrubuYetki()
        {
            // ctor
        }

        int _YetkiGrubuId;
        string _YetkiKodu;
        bool _Onay;

        public int YetkiGrubuId
        {
            get { return _YetkiGrubuId; }
            set { _YetkiGrubuId = value; }
        }

        /// <summary>
        /// IsIgnore = false is the default, so the column is mapped normally; without IsNullable it
        /// is created not nullable, 50 characters wide.
        /// </summary>
        [SugarColumn(Length = 50, IsIgnore = false)]
        public string YetkiKodu
        {
            get { return _YetkiKodu; }
            set { _YetkiKodu = value; }
        }

        public bool Onay
        {
            get { return _Onay; }
            set { _Onay = value; }
        }
    }

}
