// A stand-in for DevExpress WinForms (not served): GridView export of the shown rows and columns to xls/xlsx (NPOI), pdf (PDFsharp), rtf, html and mht.
using System.Globalization;
using System.Net;
using System.Text;
using DevExpress.Internal;
using DevExpress.XtraGrid.Columns;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        sealed class Snapshot
        {
            public List<GridColumn> Columns;
            public List<object[]> Values = new List<object[]>();
            public List<string[]> Texts = new List<string[]>();
            public string[] Footer;
        }

        // What the grid shows: visible columns in order, the filtered and sorted rows as their cell texts, and the footer.
        Snapshot Take()
        {
            EnsureData();
            var s = new Snapshot { Columns = VisibleColumns.ToList() };
            foreach (var row in rows)
            {
                var v = s.Columns.Select(c => DxData.Get(row, c.FieldName)).ToArray();
                s.Values.Add(v);
                s.Texts.Add(s.Columns.Select((c, i) => c.GetDisplayText(v[i])).ToArray());
            }
            if (OptionsView.ShowFooter)
            {
                s.Footer = s.Columns.Select(FooterText).ToArray();
                if (s.Footer.All(t => t.Length == 0)) s.Footer = null;
            }
            return s;
        }

        public void ExportToXls(string filePath) => ExportExcel(filePath, new HSSFWorkbook());
        public void ExportToXlsx(string filePath) => ExportExcel(filePath, new XSSFWorkbook());

        void ExportExcel(string filePath, IWorkbook wb)
        {
            var s = Take();
            var sheet = wb.CreateSheet(string.IsNullOrEmpty(Name) ? "Sheet1" : Name.Length > 31 ? Name.Substring(0, 31) : Name);
            var bold = wb.CreateFont(); bold.IsBold = true;
            var head = wb.CreateCellStyle(); head.SetFont(bold);
            var fmt = wb.CreateDataFormat();
            var styles = new Dictionary<string, ICellStyle>();
            ICellStyle StyleFor(string f)
            {
                if (!styles.TryGetValue(f, out var st)) { st = wb.CreateCellStyle(); st.DataFormat = fmt.GetFormat(f); styles[f] = st; }
                return st;
            }
            var hr = sheet.CreateRow(0);
            for (int i = 0; i < s.Columns.Count; i++)
            {
                var cell = hr.CreateCell(i); cell.SetCellValue(s.Columns[i].GetCaption()); cell.CellStyle = head;
                sheet.SetColumnWidth(i, Math.Min(255 * 256, Math.Max(8, s.Columns[i].Width / 7 + 2) * 256));
            }
            for (int r = 0; r < s.Values.Count; r++)
            {
                var xr = sheet.CreateRow(r + 1);
                for (int i = 0; i < s.Columns.Count; i++)
                {
                    var v = s.Values[r][i]; var cell = xr.CreateCell(i); var f = s.Columns[i].DisplayFormat.FormatString;
                    if (v is DateTime d) { cell.SetCellValue(d); cell.CellStyle = StyleFor(ExcelFormat(f, "dd.MM.yyyy")); }
                    else if (v != null && DxData.IsNumeric(v.GetType())) { cell.SetCellValue(Convert.ToDouble(v)); cell.CellStyle = StyleFor(ExcelFormat(f, "#,##0.####")); }
                    else cell.SetCellValue(s.Texts[r][i]);
                }
            }
            if (s.Footer != null)
            {
                var fr = sheet.CreateRow(s.Values.Count + 1);
                for (int i = 0; i < s.Footer.Length; i++) { var cell = fr.CreateCell(i); cell.SetCellValue(s.Footer[i]); cell.CellStyle = head; }
            }
            using (var fs = File.Create(filePath)) wb.Write(fs);
            wb.Close();
        }
        // A .NET format that Excel reads the same way ("#,0.00", "dd.MM.yyyy") is kept; others ("n2", "{0:c}") fall back.
        static string ExcelFormat(string f, string fallback)
        {
            if (string.IsNullOrEmpty(f) || f.Contains("{") || f.Length <= 2) return fallback;
            return f;
        }

        public void ExportToHtml(string filePath) => File.WriteAllText(filePath, Html(Take()), new UTF8Encoding(false));

        public void ExportToMht(string filePath)
        {
            var html = Html(Take());
            var boundary = "----=_NextPart_" + Guid.NewGuid().ToString("N");
            var sb = new StringBuilder();
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/related; boundary=\"").Append(boundary).Append("\"; type=\"text/html\"\r\n\r\n");
            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: base64\r\nContent-Location: file:///grid.html\r\n\r\n");
            var b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(html));
            for (int i = 0; i < b64.Length; i += 76) sb.Append(b64, i, Math.Min(76, b64.Length - i)).Append("\r\n");
            sb.Append("\r\n--").Append(boundary).Append("--\r\n");
            File.WriteAllText(filePath, sb.ToString(), Encoding.ASCII);
        }

        string Html(Snapshot s)
        {
            string E(string t) => WebUtility.HtmlEncode(t ?? "");
            string Al(GridColumn c) => DxData.IsNumeric(c.ColumnType) ? " style=\"text-align:right\"" : "";
            var sb = new StringBuilder();
            sb.Append("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>").Append(E(Name)).Append("</title>\n");
            sb.Append("<style>table{border-collapse:collapse;font-family:sans-serif;font-size:9pt}th,td{border:1px solid #999;padding:2px 6px}th{background:#ddd}tfoot td{font-weight:bold}</style></head><body>\n<table>\n<thead><tr>");
            foreach (var c in s.Columns) sb.Append("<th>").Append(E(c.GetCaption())).Append("</th>");
            sb.Append("</tr></thead>\n<tbody>\n");
            foreach (var t in s.Texts)
            {
                sb.Append("<tr>");
                for (int i = 0; i < t.Length; i++) sb.Append("<td").Append(Al(s.Columns[i])).Append('>').Append(E(t[i])).Append("</td>");
                sb.Append("</tr>\n");
            }
            sb.Append("</tbody>\n");
            if (s.Footer != null)
            {
                sb.Append("<tfoot><tr>");
                for (int i = 0; i < s.Footer.Length; i++) sb.Append("<td").Append(Al(s.Columns[i])).Append('>').Append(E(s.Footer[i])).Append("</td>");
                sb.Append("</tr></tfoot>\n");
            }
            sb.Append("</table>\n</body></html>\n");
            return sb.ToString();
        }

        public void ExportToRtf(string filePath)
        {
            var s = Take();
            string E(string t)
            {
                var b = new StringBuilder();
                foreach (var ch in t ?? "")
                {
                    if (ch == '\\' || ch == '{' || ch == '}') b.Append('\\').Append(ch);
                    else if (ch == '\n') b.Append("\\line ");
                    else if (ch < 128) b.Append(ch);
                    else b.Append("\\u").Append((int)(short)ch).Append('?');
                }
                return b.ToString();
            }
            var sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0\\fswiss Arial;}}\\f0\\fs18\n");
            void Row(IList<string> cells, bool bold)
            {
                sb.Append("\\trowd\\trgaph60");
                int x = 0;
                for (int i = 0; i < cells.Count; i++)
                {
                    x += Math.Max(20, s.Columns[i].Width) * 15;
                    sb.Append("\\clbrdrt\\brdrs\\clbrdrl\\brdrs\\clbrdrb\\brdrs\\clbrdrr\\brdrs\\cellx").Append(x);
                }
                sb.Append("\n");
                for (int i = 0; i < cells.Count; i++)
                    sb.Append("\\pard\\intbl").Append(DxData.IsNumeric(s.Columns[i].ColumnType) && !bold ? "\\qr " : " ")
                      .Append(bold ? "\\b " : "").Append(E(cells[i])).Append(bold ? "\\b0" : "").Append("\\cell\n");
                sb.Append("\\row\n");
            }
            Row(s.Columns.Select(c => c.GetCaption()).ToList(), true);
            foreach (var t in s.Texts) Row(t, false);
            if (s.Footer != null) Row(s.Footer, true);
            sb.Append("\\pard\n}");
            File.WriteAllText(filePath, sb.ToString(), Encoding.ASCII);
        }

        public void ExportToPdf(string filePath)
        {
            var s = Take();
            DxFontResolver.Install();
            var doc = new PdfDocument();
            doc.Info.Title = Name ?? "";
            var font = new XFont(DxFontResolver.Family, 8, XFontStyleEx.Regular);
            var bold = new XFont(DxFontResolver.Family, 8, XFontStyleEx.Bold);
            const double margin = 30, rowH = 14;
            int total = Math.Max(1, s.Columns.Sum(c => c.Width));
            PdfPage page = null; XGraphics gfx = null; double y = 0, scale = 1, width = 0;
            void NewPage()
            {
                gfx?.Dispose();
                page = doc.AddPage();
                page.Size = PdfSharp.PageSize.A4;
                page.Orientation = total > 700 ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait;
                gfx = XGraphics.FromPdfPage(page);
                width = page.Width.Point - 2 * margin;
                scale = width / total;
                y = margin;
                DrawRow(s.Columns.Select(c => c.GetCaption()).ToList(), bold, XBrushes.LightGray);
            }
            void DrawRow(IList<string> cells, XFont f, XBrush back)
            {
                double x = margin;
                for (int i = 0; i < cells.Count; i++)
                {
                    double w = s.Columns[i].Width * scale;
                    var rect = new XRect(x, y, w, rowH);
                    if (back != null) gfx.DrawRectangle(back, rect);
                    gfx.DrawRectangle(XPens.Gray, rect);
                    var text = Fit(gfx, cells[i] ?? "", f, w - 4);
                    var al = DxData.IsNumeric(s.Columns[i].ColumnType) && back == null ? XStringFormats.CenterRight : XStringFormats.CenterLeft;
                    gfx.DrawString(text, f, XBrushes.Black, new XRect(x + 2, y, w - 4, rowH), al);
                    x += w;
                }
                y += rowH;
            }
            NewPage();
            foreach (var t in s.Texts)
            {
                if (y + rowH > page.Height.Point - margin) NewPage();
                DrawRow(t, font, null);
            }
            if (s.Footer != null) { if (y + rowH > page.Height.Point - margin) NewPage(); DrawRow(s.Footer, bold, XBrushes.WhiteSmoke); }
            gfx.Dispose();
            doc.Save(filePath);
        }
        static string Fit(XGraphics g, string text, XFont f, double w)
        {
            if (g.MeasureString(text, f).Width <= w) return text;
            while (text.Length > 0 && g.MeasureString(text + "…", f).Width > w) text = text.Substring(0, text.Length - 1);
            return text + "…";
        }
    }

    // PDFsharp needs font files: a sans-serif TrueType font from the system (DejaVu Sans on Linux, Arial on Windows).
    internal sealed class DxFontResolver : IFontResolver
    {
        internal const string Family = "DxSans";
        static readonly object gate = new object();
        static bool installed;
        string regular, boldPath;

        internal static void Install()
        {
            lock (gate)
            {
                if (installed) return;
                installed = true;
                if (GlobalFontSettings.FontResolver != null) return;
                var r = new DxFontResolver();
                var win = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                r.regular = Find("DejaVuSans.ttf", "arial.ttf", win) ?? throw new InvalidOperationException("No TrueType font (DejaVuSans.ttf or arial.ttf) was found for the PDF export.");
                r.boldPath = Find("DejaVuSans-Bold.ttf", "arialbd.ttf", win) ?? r.regular;
                GlobalFontSettings.FontResolver = r;
            }
        }
        static string Find(string linuxName, string windowsName, string windowsDir)
        {
            if (!string.IsNullOrEmpty(windowsDir) && File.Exists(Path.Combine(windowsDir, windowsName))) return Path.Combine(windowsDir, windowsName);
            foreach (var dir in new[] { "/usr/share/fonts", "/usr/local/share/fonts" })
                if (Directory.Exists(dir))
                {
                    var f = Directory.EnumerateFiles(dir, linuxName, SearchOption.AllDirectories).FirstOrDefault();
                    if (f != null) return f;
                }
            return null;
        }
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo(isBold ? "dx-bold" : "dx-regular");
        public byte[] GetFont(string faceName) => File.ReadAllBytes(faceName == "dx-bold" ? boldPath : regular);
    }
}
