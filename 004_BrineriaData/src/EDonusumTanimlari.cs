/*
 * Holds one firm's electronic document settings: its tax or identity number and a user name and
 * password, all in nullable text columns.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class EDonusumTanimlari : BaseModel
    {
        int _FirmaID;
        public int FirmaID { get => _FirmaID; set => _FirmaID = value; }

        String _VergiTcNo;
        [SugarColumn(Length = 20, IsNullable = true)]
        public string VergiTcNo { get => _VergiTcNo; set => _VergiTcNo = value; }

        String _Kullanici;
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Kullanici { get => _Kullanici; set => _Kullanici = value; }

        /// <summary>
        /// Sifre is stored exactly as assigned, in a column of up to 100 characters.
        /// </summary>
        String _Sifre;
        [SugarColumn(Length = 100, IsNullable = true)]
        public string Sifre { get => _Sifre; set => _Sifre = value; }
    }
}
