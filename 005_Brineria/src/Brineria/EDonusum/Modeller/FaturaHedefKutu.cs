using System.ComponentModel;

namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// e-Arşiv faturanın nereye gideceği.
    /// </summary>
    public enum FaturaHedefKutu
    {
        [Description("Alıcıya Gönder")]
        ALICIYA_GONDER,
        [Description("Fatura Dosyası")]
        FATURA_DOSYASI
    }

    public static class EnumAciklama
    {
        /// <summary>
        /// Değerin [Description] metni; metni olmayan değer (ProfileType gibi) kendi adını verir.
        /// </summary>
        public static string GetDescription(this Enum deger)
        {
            var alan = deger.GetType().GetField(deger.ToString());
            var aciklama = (DescriptionAttribute)Attribute.GetCustomAttribute(alan, typeof(DescriptionAttribute));
            return aciklama?.Description ?? deger.ToString();
        }
    }
}
