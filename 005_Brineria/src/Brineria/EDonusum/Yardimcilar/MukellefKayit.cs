using Brineria.Data;
using Brineria.EDonusum.Modeller;

namespace Brineria.EDonusum.Yardimcilar
{
    /// <summary>
    /// Mükellef ve alias listesinden gelen kayıt gruplarını veritabanına yazar ve indirme
    /// ilerlemesini tutar.
    /// </summary>
    public static class MukellefKayit
    {
        /// <summary>
        /// Son bildirilen ilerleme.
        /// </summary>
        public static MukellefIndirmeIlerlemesi SonIlerleme { get; private set; }

        /// <summary>
        /// Kayıtlar etkin (Durum 1) olarak tek seferde eklenir; alias sorgusu yalnız etkin kayıtları
        /// okur.
        /// </summary>
        public static void DataSqlKaydet(this List<EDonusumMukellefler> liste) => Kaydet(liste);

        public static void DataSqlKaydet(this List<EDonusumAlias> liste) => Kaydet(liste);

        static void Kaydet<T>(List<T> liste) where T : Brineria.Data.Araclar.BaseModel, new()
        {
            liste.ForEach(k => k.Durum = 1);
            BrineriaRepo.Context.Insertable(liste).ExecuteCommand();
        }

        /// <summary>
        /// İlerlemeyi saklar; bekleme penceresi açıksa yazısına yazar.
        /// </summary>
        public static void DataSqlGuncelle(this MukellefIndirmeIlerlemesi ilerleme)
        {
            SonIlerleme = ilerleme;
            BeklemeForm.MesajDegistir($"{ilerleme.Durum} {ilerleme.IslenenKayit}");
        }
    }
}
