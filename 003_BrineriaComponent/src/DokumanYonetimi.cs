using System.Drawing.Imaging;
using System.IO;
using DevExpress.XtraEditors;
using Brineria.Data;

namespace Brineria.Component
{
    /// <summary>
    /// Pictures of records, kept in Dokumanlar: DocID is the record's id, Aciklama the kind's name
    /// (the web service finds the stock pictures by "Stok").
    /// </summary>
    public static class DokumanYonetimi
    {
        public enum DokumanEnum { Cari }

        /// <summary>
        /// Shows the record's picture in the editor (an empty one when it has none) and gives its
        /// row, or null.
        /// </summary>
        public static Dokumanlar ResimGetir(PictureEdit resim, int id, DokumanEnum tur)
        {
            string aciklama = tur.ToString();
            var dokuman = BrineriaRepo.Dokuman.FirstOrDefault(x => x.DocID == id && x.Aciklama == aciklama && x.Durum == (int)EntityDurum.AKTIF);
            resim.EditValue = dokuman?.Dokuman;
            return dokuman;
        }

        /// <summary>
        /// Stores the editor's picture as the record's, over its row when it has one, and gives the
        /// row. An empty editor stores nothing.
        /// </summary>
        public static Dokumanlar ResimKaydet(PictureEdit resim, Dokumanlar dokuman, int id, DokumanEnum tur)
        {
            if (resim.Image == null)
                return dokuman;
            using var akis = new MemoryStream();
            resim.Image.Save(akis, ImageFormat.Png);
            dokuman ??= new Dokumanlar { Durum = (int)EntityDurum.AKTIF };
            dokuman.DocID = id;
            dokuman.Adi = dokuman.Aciklama = tur.ToString();
            dokuman.Dokuman = akis.ToArray();
            if (dokuman.ID == 0)
                dokuman.ID = BrineriaRepo.Dokuman.Insert(dokuman);
            else
                BrineriaRepo.Dokuman.Update(dokuman, x => x.ID == dokuman.ID);
            return dokuman;
        }
    }
}
