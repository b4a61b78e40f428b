using System.Security.Cryptography;
using System.Text;

namespace Brineria.Data.Araclar
{
    /// <summary>
    /// The settings cipher of DBSettings: TripleDES (ECB, PKCS7) keyed with the MD5 of the settings
    /// key, as Base64. Deterministic, so equal texts give equal ciphertexts.
    /// </summary>
    public static class GuvenliSifreleme
    {
        private const string hash = "<settings-encryption-key>";

        public static string Sifrele(string metin) => Convert.ToBase64String(Donustur(Encoding.UTF8.GetBytes(metin), true));

        public static string SifreCoz(string sifreli) => Encoding.UTF8.GetString(Donustur(Convert.FromBase64String(sifreli), false));

        private static byte[] Donustur(byte[] veri, bool sifrele)
        {
            using (var md5 = MD5.Create())
            using (var tdes = TripleDES.Create())
            {
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(hash));
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                using (var donusturucu = sifrele ? tdes.CreateEncryptor() : tdes.CreateDecryptor())
                    return donusturucu.TransformFinalBlock(veri, 0, veri.Length);
            }
        }
    }
}
