/*
 * Table entity for a user, with a login name of up to 30 characters, Sifre of up to 50, a full
 * name of up to 100, a permission group ID and a CariID. CariID is a nullable string here while
 * KasaHareketleri stores it as int, so matching the two needs a conversion.
 */
using Brineria.Data.Araclar;
using SqlSugar;

namespace Brineria.Data
{
    public class Kullanicilar : BaseModel, IBaseModel
    {
        private string? adi;
        [SugarColumn(Length = 30, IsNullable = true)]
        public string? KullaniciAdi { get => adi; set => adi = value; }
        private string? sifre;
        [SugarColumn(Length = 50, IsNullable = true)]
        public string? Sifre { get => sifre; set => sifre = value; }
        private string? adisoyadi;
        [SugarColumn(Length = 100, IsNullable = true)]
        public string? AdiSoyadi { get => adisoyadi; set => adisoyadi = value; }
        private string? cariid;
        public string? CariID { get => cariid; set => cariid = value; }
        private int yetkigrupid;
        public int YetkiGrupID { get => yetkigrupid; set => yetkigrupid = value; }
    }
}
