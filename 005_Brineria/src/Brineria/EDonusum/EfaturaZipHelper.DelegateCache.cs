using System.IO.Compression;

public static partial class EfaturaZipHelper
{
    private sealed partial class DelegateCache
    {
        /// <summary>
        /// Faturanın zip'inde UBL belgesini tutan girdiyi seçer: ilk .xml dosyası.
        /// </summary>
        internal bool XmlGirdisiMi(ZipArchiveEntry girdi)
        {
            return girdi.Name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
        }
    }
}
