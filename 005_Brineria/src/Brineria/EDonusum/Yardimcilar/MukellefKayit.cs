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
        /// okur. İndirme listenin tamamıdır: aynı kaydın (mükellefte GibID; aliasta GibID, Alias,
        /// belge ve alias türü) eski satırları silinir, kopya eklenmez.
        /// </summary>
        public static void DataSqlKaydet(this List<EDonusumMukellefler> liste)
        {
            var gibIdler = liste.Select(m => m.GibID).ToList();
            Kaydet(liste, m => gibIdler.Contains(m.GibID));
        }

        public static void DataSqlKaydet(this List<EDonusumAlias> liste)
        {
            var gibIdler = liste.Select(a => a.GibID).ToList();
            var eskiler = BrineriaRepo.EDonusumAlias.ToList(e => gibIdler.Contains(e.GibID))
                .Where(e => liste.Any(a => a.GibID == e.GibID && a.Alias == e.Alias && a.GibBelgeTuru == e.GibBelgeTuru && a.AliasTuru == e.AliasTuru))
                .Select(e => e.ID).ToList();
            Kaydet(liste, e => eskiler.Contains(e.ID));
        }

        static void Kaydet<T>(List<T> liste, System.Linq.Expressions.Expression<Func<T, bool>> eskiler) where T : Brineria.Data.Araclar.BaseModel, new()
        {
            liste.ForEach(k => k.Durum = 1);
            BrineriaRepo.Context.Deleteable<T>().Where(eskiler).ExecuteCommand();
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
