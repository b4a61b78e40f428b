using System.IO;
using System.Text;
using Brineria.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace Brineria.Component
{
    /// <summary>
    /// Bir kullanıcının bir formdaki grid görünümünü GridGorunumler tablosunda saklar ve geri yükler.
    /// </summary>
    public static class GridGorunumIslemler
    {
        /// <summary>
        /// Applies the user's saved layout of the form to the view, if there is one. Returns the
        /// stored row, or a new unsaved row for the user and form that GorunumKaydet stores later.
        /// Every caller passes null as the last argument; it is not used.
        /// </summary>
        public static GridGorunumler GorunumGetir(GridView gridView, int kullaniciId, string formAdi, object ek)
        {
            var kayit = BrineriaRepo.Gorunum.FirstOrDefault(x => x.KullaniciID == kullaniciId && x.FormAdi == formAdi)
                ?? new GridGorunumler { KullaniciID = kullaniciId, FormAdi = formAdi, Durum = (int)EntityDurum.AKTIF };
            if (!string.IsNullOrEmpty(kayit.Gorunum))
            {
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(kayit.Gorunum)))
                    gridView.RestoreLayoutFromStream(ms);
            }
            return kayit;
        }

        /// <summary>
        /// Stores the view's current layout in the row: inserted the first time, updated after.
        /// </summary>
        public static void GorunumKaydet(GridView gridView, GridGorunumler kayit)
        {
            using (var ms = new MemoryStream())
            {
                gridView.SaveLayoutToStream(ms);
                kayit.Gorunum = Encoding.UTF8.GetString(ms.ToArray());
            }
            if (kayit.ID == 0)
                kayit.ID = BrineriaRepo.Gorunum.Insert(kayit);
            else
                BrineriaRepo.Gorunum.Update(kayit, x => x.ID == kayit.ID);
        }
    }
}
