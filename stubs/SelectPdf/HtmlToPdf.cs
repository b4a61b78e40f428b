// Stand-in for SelectPdf's HtmlToPdf, HtmlToPdfOptions, PdfDocument and their enums (only the members
// 005 XmltoPdf calls). The HTML is rendered by Debian's wkhtmltopdf (apt package wkhtmltopdf).
using System.Diagnostics;
using PdfSharp.Pdf.IO;

namespace SelectPdf
{
    public enum PdfPageSize { A4, A3, A5, Letter, Legal }
    public enum PdfPageOrientation { Portrait, Landscape }
    public enum HtmlToPdfPageFitMode { NoAdjustment, ShrinkOnly, AutoFit }

    public class HtmlToPdfOptions
    {
        public PdfPageSize PdfPageSize { get; set; } = PdfPageSize.A4;
        public PdfPageOrientation PdfPageOrientation { get; set; }
        // Margins are in points, as in SelectPdf.
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        // Debian's wkhtmltopdf (unpatched Qt) cannot set the viewport; the widths are kept only.
        public int WebPageWidth { get; set; } = 1024;
        public int WebPageHeight { get; set; }
        public HtmlToPdfPageFitMode AutoFitWidth { get; set; } = HtmlToPdfPageFitMode.ShrinkOnly;
        public HtmlToPdfPageFitMode AutoFitHeight { get; set; }
        public bool JavaScriptEnabled { get; set; } = true;
        // Seconds: the least time given to scripts, and the most the whole conversion may take.
        public int MinPageLoadTime { get; set; }
        public int MaxPageLoadTime { get; set; } = 60;
    }

    public class HtmlToPdf
    {
        public HtmlToPdfOptions Options { get; } = new HtmlToPdfOptions();

        public PdfDocument ConvertHtmlString(string html)
        {
            string klasor = Path.Combine(Path.GetTempPath(), "selectpdf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            try
            {
                string giris = Path.Combine(klasor, "sayfa.html"), cikis = Path.Combine(klasor, "sayfa.pdf");
                File.WriteAllText(giris, html, new System.Text.UTF8Encoding(false));
                var o = Options;
                string args = $"-q --encoding utf-8 --page-size {o.PdfPageSize} --orientation {o.PdfPageOrientation}" +
                    $" -T {o.MarginTop}pt -B {o.MarginBottom}pt -L {o.MarginLeft}pt -R {o.MarginRight}pt" +
                    (o.AutoFitWidth == HtmlToPdfPageFitMode.NoAdjustment ? " --disable-smart-shrinking" : "") +
                    (o.JavaScriptEnabled ? $" --enable-javascript --javascript-delay {o.MinPageLoadTime * 1000}" : " --disable-javascript") +
                    $" \"{giris}\" \"{cikis}\"";
                var psi = new ProcessStartInfo("wkhtmltopdf", args) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
                // No window system is needed: Qt draws off screen.
                psi.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
                using (var p = Process.Start(psi))
                {
                    var hata = p.StandardError.ReadToEndAsync();
                    p.StandardOutput.ReadToEndAsync();
                    if (!p.WaitForExit(Math.Max(1, o.MaxPageLoadTime) * 1000)) { p.Kill(); throw new TimeoutException("wkhtmltopdf: " + o.MaxPageLoadTime + " s"); }
                    if (!File.Exists(cikis)) throw new InvalidOperationException("wkhtmltopdf: " + hata.Result);
                }
                return new PdfDocument(File.ReadAllBytes(cikis));
            }
            finally { Directory.Delete(klasor, true); }
        }
    }

    public class PdfViewerPreferences
    {
        public bool FitWindow { get; set; }
    }

    public class PdfDocument
    {
        byte[] icerik;
        internal PdfDocument(byte[] icerik) { this.icerik = icerik; }

        public PdfViewerPreferences ViewerPreferences { get; } = new PdfViewerPreferences();

        public void Save(string dosya)
        {
            if (icerik == null) throw new ObjectDisposedException(nameof(PdfDocument));
            if (!ViewerPreferences.FitWindow) { File.WriteAllBytes(dosya, icerik); return; }
            using (var d = PdfReader.Open(new MemoryStream(icerik), PdfDocumentOpenMode.Modify))
            {
                d.ViewerPreferences.FitWindow = true;
                d.Save(dosya);
            }
        }

        public void Close() => icerik = null;
    }
}
