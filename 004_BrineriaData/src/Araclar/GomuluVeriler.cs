using System.IO;
using System.Reflection;

namespace Brineria.Data.Araclar
{
    /// <summary>
    /// Province and district lists shipped inside the assembly (Veri/*.json), in the iLler and
    /// iLceler shapes.
    /// </summary>
    public static class GomuluVeriler
    {
        public static string IllerJson() => Oku("Iller.json");

        public static string IlcelerJson() => Oku("Ilceler.json");

        private static string Oku(string dosya)
        {
            var assembly = typeof(GomuluVeriler).Assembly;
            var ad = assembly.GetManifestResourceNames().First(n => n.EndsWith(dosya));
            using (var okuyucu = new StreamReader(assembly.GetManifestResourceStream(ad)))
                return okuyucu.ReadToEnd();
        }
    }
}
