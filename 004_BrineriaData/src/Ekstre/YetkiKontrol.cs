using System.Linq;

namespace Brineria.Data.Ekstre
{
    /// <summary>
    /// Holds the single process-wide session and answers permission queries against it.
    /// </summary>
    public static class YetkiKontrol
    {
        public static class Oturum
        {
            /// <summary>
            /// One static slot for the whole process, so only one user can be active at a time and
            /// starting a new session replaces the previous one.
            /// </summary>
            private static GenelBilgi _OturumAktif;
            public static GenelBilgi Aktif => _OturumAktif;

            private static void OturumAktifAyarla(GenelBilgi oturum)
            {
                _OturumAktif = oturum;
            }

            /// <summary>
            /// Yeni bir oturum başlatır ve aktif oturum olarak ayarlar.
            /// </summary>
            /// <param name="genelBilgi">Aktif kullanıcı bilgilerini içeren GenelBilgi nesnesi.</param>
            public static void Baslat(GenelBilgi genelBilgi)
            {
                OturumAktifAyarla(genelBilgi);
            }

            /// <summary>
            /// Mevcut oturumu sonlandırır ve aktif oturum bilgisini null yapar.
            /// </summary>
            public static void Bitir()
            {
                OturumAktifAyarla(null);
            }
        }

        /// <summary>
        /// Kullanıcının belirtilen yetki koduna sahip olup olmadığını kontrol eder.
        /// </summary>
        /// <param name="yetkiKodu">Kontrol edilecek yetki kodu.</param>
        /// <returns>Kullanıcı yetkiye sahipse true, aksi halde false döner.</returns>
        public static bool Onay(string yetkiKodu)
        {
            // Throws if there is no active session or its Yetkiler is null. Grants are exact,
            // case-sensitive matches on Key whose value is true, and parent codes are not consulted.
            return Oturum.Aktif.Yetkiler.Any(x => x.Key == yetkiKodu && x.Value);
        }
    }
}
