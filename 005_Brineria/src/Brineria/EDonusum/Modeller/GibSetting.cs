namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// e-Fatura/e-Fatura kullanıcı sistemlerindeki URN Bilgileri.
    /// </summary>
    public enum AliasTipi
    {
        /// <summary>
        /// e-Fatura Kullanıcı Sistem Adresi.
        /// </summary>
        PK = 0,
        /// <summary>
        /// e-Faturaya Geçiş Kullanıcı Sistem Adresi.
        /// </summary>
        GB = 1,
        /// <summary>
        /// e-Arşiv Fatura Kullanıcı Sistem Adresi.
        /// </summary>
        EARSIV = 2
    }
    /// <summary>
    /// Event'te Dönen Belgelerin Türleri.
    /// </summary>
    public enum GibDokumanTipi
    {
        /// <summary>
        /// e-Fatura Belgesi.
        /// </summary>
        EFatura = 0,
        /// <summary>
        /// e-İrsaliye Belgesi.
        /// </summary>
        EIrsaliye = 1,
        /// <summary>
        /// e-Arşiv Belgesi.
        /// </summary>
        EArsiv = 2,
        /// <summary>
        /// e-Serbest Meslek Makbuzu Belgesi.
        /// </summary>
        ESmm = 3
    }
    /// <summary>
    /// Kurumların Özel veya Kamu Türünde  Olmalarını Ayırmak için kullanılan kod.
    /// </summary>
    public enum GibHesapTipi
    {
        /// <summary>
        /// Özel Hesap Kodu.
        /// </summary>
        Ozel = 0,
        /// <summary>
        /// Kamu Hesap Kodu.
        /// </summary>
        Kamu = 1
    }
}
