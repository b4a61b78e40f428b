// A stand-in for FastReport's Report (not served): what the main program asks of it. It has no
// designer and reads no .frx layout: a prepared report is one A4 document with the name as title,
// the parameters as heading lines and each registered data source as a table (a DataTable's columns,
// or its element type's public properties, are the columns), drawn with PDFsharp. Print writes that PDF to
// PrintSettings.Printer (a folder; the system temp folder when empty) and hands it to lp when lp exists.
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace FastReport
{
    public class PrintSettings
    {
        public string Printer { get; set; } = "";
        public int Copies { get; set; } = 1;
        public bool ShowDialog { get; set; } = true;
    }

    public class Report : IDisposable
    {
        readonly List<KeyValuePair<string, object>> parametreler = new List<KeyValuePair<string, object>>();
        readonly List<KeyValuePair<string, IEnumerable>> veriler = new List<KeyValuePair<string, IEnumerable>>();
        byte[] hazir;

        public string Name { get; set; } = "";
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        /// <summary>The file the last Print wrote.</summary>
        public string PrintedFile { get; private set; }

        public void RegisterData(IEnumerable data, string name)
        {
            veriler.RemoveAll(v => v.Key == name);
            veriler.Add(new KeyValuePair<string, IEnumerable>(name, data));
        }

        public void RegisterData(System.Data.DataTable data, string name) => RegisterData(data.DefaultView, name);

        public void SetParameterValue(string name, object value)
        {
            parametreler.RemoveAll(p => p.Key == name);
            parametreler.Add(new KeyValuePair<string, object>(name, value));
        }

        public object GetParameterValue(string name) => parametreler.FirstOrDefault(p => p.Key == name).Value;

        public bool Prepare()
        {
            FontCozucu.Kur();
            var doc = new PdfDocument();
            doc.Info.Title = Name;
            var yazi = new XFont(FontCozucu.Aile, 8, XFontStyleEx.Regular);
            var kalin = new XFont(FontCozucu.Aile, 8, XFontStyleEx.Bold);
            const double kenar = 30, satir = 14;
            PdfPage sayfa = null; XGraphics g = null; double y = 0;
            void YeniSayfa()
            {
                g?.Dispose();
                sayfa = doc.AddPage();
                sayfa.Size = PdfSharp.PageSize.A4;
                g = XGraphics.FromPdfPage(sayfa);
                y = kenar;
            }
            void Yer(double h) { if (y + h > sayfa.Height.Point - kenar) YeniSayfa(); }
            YeniSayfa();
            g.DrawString(Name, new XFont(FontCozucu.Aile, 14, XFontStyleEx.Bold), XBrushes.Black, new XPoint(kenar, y + 14));
            y += 26;
            foreach (var p in parametreler)
            {
                Yer(satir);
                g.DrawString(p.Key + ": " + Metin(p.Value), yazi, XBrushes.Black, new XPoint(kenar, y + 10));
                y += satir;
            }
            double genislik = sayfa.Width.Point - 2 * kenar;
            foreach (var v in veriler)
            {
                var satirlar = v.Value.Cast<object>().ToList();
                var tur = v.Value.GetType().GetInterfaces().Concat(new[] { v.Value.GetType() })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(t => t.GetGenericArguments()[0]).FirstOrDefault()
                    ?? satirlar.FirstOrDefault()?.GetType() ?? typeof(object);
                var kolonlar = (v.Value is System.ComponentModel.ITypedList tl ? tl.GetItemProperties(null) : System.ComponentModel.TypeDescriptor.GetProperties(tur)).Cast<System.ComponentModel.PropertyDescriptor>().ToList();
                if (kolonlar.Count == 0) continue;
                double w = genislik / kolonlar.Count;
                void Satir(IList<string> hucreler, XFont f, XBrush arka)
                {
                    Yer(satir);
                    for (int i = 0; i < hucreler.Count; i++)
                    {
                        var r = new XRect(kenar + i * w, y, w, satir);
                        if (arka != null) g.DrawRectangle(arka, r);
                        g.DrawRectangle(XPens.Gray, r);
                        g.DrawString(Sigdir(g, hucreler[i], f, w - 4), f, XBrushes.Black, new XRect(r.X + 2, y, w - 4, satir), XStringFormats.CenterLeft);
                    }
                    y += satir;
                }
                y += 8;
                Yer(satir * 2);
                g.DrawString(v.Key, kalin, XBrushes.Black, new XPoint(kenar, y + 10));
                y += satir;
                Satir(kolonlar.Select(k => k.Name).ToList(), kalin, XBrushes.LightGray);
                foreach (var s in satirlar) Satir(kolonlar.Select(k => Metin(k.GetValue(s))).ToList(), yazi, null);
            }
            g.Dispose();
            using (var ms = new MemoryStream()) { doc.Save(ms, false); hazir = ms.ToArray(); }
            return true;
        }

        /// <summary>Writes the prepared report (prepared now when it is not) as PDF.</summary>
        public void Export(Stream stream)
        {
            if (hazir == null) Prepare();
            stream.Write(hazir, 0, hazir.Length);
        }

        public void Print()
        {
            var klasor = string.IsNullOrEmpty(PrintSettings.Printer) ? Path.GetTempPath() : PrintSettings.Printer;
            Directory.CreateDirectory(klasor);
            PrintedFile = Path.Combine(klasor, (Name.Length > 0 ? string.Concat(Name.Split(Path.GetInvalidFileNameChars())) : "Rapor") + "-" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
            using (var f = File.Create(PrintedFile)) Export(f);
            var lp = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Select(d => Path.Combine(d, "lp")).FirstOrDefault(File.Exists);
            if (lp != null)
                using (var p = Process.Start(new ProcessStartInfo(lp, $"-n {Math.Max(1, PrintSettings.Copies)} \"{PrintedFile}\"") { UseShellExecute = false }))
                    p.WaitForExit(30000);
        }

        public void Dispose() { hazir = null; }

        static string Metin(object o) => o is IFormattable f ? f.ToString(o is decimal || o is double ? "N2" : null, CultureInfo.CurrentCulture) : o?.ToString() ?? "";

        static string Sigdir(XGraphics g, string text, XFont f, double w)
        {
            if (g.MeasureString(text, f).Width <= w) return text;
            while (text.Length > 0 && g.MeasureString(text + "…", f).Width > w) text = text.Substring(0, text.Length - 1);
            return text + "…";
        }
    }

    // PDFsharp needs font files: DejaVu Sans on Linux, Arial on Windows.
    sealed class FontCozucu : IFontResolver
    {
        internal const string Aile = "FrSans";
        static readonly object kilit = new object();
        string normal, kalin;

        internal static void Kur()
        {
            lock (kilit)
            {
                if (GlobalFontSettings.FontResolver != null) return;
                var win = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                var r = new FontCozucu { normal = Bul("DejaVuSans.ttf", "arial.ttf", win) ?? throw new InvalidOperationException("No TrueType font (DejaVuSans.ttf or arial.ttf) was found for the report.") };
                r.kalin = Bul("DejaVuSans-Bold.ttf", "arialbd.ttf", win) ?? r.normal;
                GlobalFontSettings.FontResolver = r;
            }
        }
        static string Bul(string linux, string windows, string winDir)
        {
            if (!string.IsNullOrEmpty(winDir) && File.Exists(Path.Combine(winDir, windows))) return Path.Combine(winDir, windows);
            return new[] { "/usr/share/fonts", "/usr/local/share/fonts" }.Where(Directory.Exists)
                .Select(d => Directory.EnumerateFiles(d, linux, SearchOption.AllDirectories).FirstOrDefault()).FirstOrDefault(f => f != null);
        }
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo(isBold ? "fr-bold" : "fr-regular");
        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName == "fr-bold" ? kalin : normal);
    }
}
