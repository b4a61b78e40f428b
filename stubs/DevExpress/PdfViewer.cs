// A stand-in for DevExpress WinForms (not served): PdfViewer keeps the loaded PDF, shows its pages (PDFtoImage), saves and prints it.
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;

namespace DevExpress.XtraPdfViewer
{
    public enum PdfZoomMode { Custom, ActualSize, PageLevel, FitToWidth, FitToVisible }

    // Pages are drawn by PDFtoImage (PDFium); where its native library cannot load, the viewer shows the
    // document's name and page count (read by PDFsharp) instead.
    public class PdfViewer : Control
    {
        readonly Panel pages = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
        readonly Label info = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.HighlightText, Visible = false };
        byte[] document;
        PdfZoomMode zoomMode = PdfZoomMode.FitToWidth;
        float zoomFactor = 100;

        public PdfViewer() { Controls.Add(pages); pages.Controls.Add(info); pages.Resize += (s, e) => LayoutPages(); }

        public string DocumentFilePath { get; private set; }
        public int PageCount { get; private set; }
        public bool IsDocumentOpened => document != null;
        public PdfZoomMode ZoomMode { get => zoomMode; set { zoomMode = value; LayoutPages(); } }
        public float ZoomFactor { get => zoomFactor; set { zoomFactor = value; zoomMode = PdfZoomMode.Custom; LayoutPages(); } }
        public int CurrentPageNumber { get; set; }

        public void LoadDocument(string path)
        {
            DocumentFilePath = path;
            Load(File.ReadAllBytes(path));
        }
        public void LoadDocument(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            DocumentFilePath = null;
            Load(ms.ToArray());
        }
        void Load(byte[] bytes)
        {
            ClearPages();
            document = bytes;
            try
            {
                PageCount = PDFtoImage.Conversion.GetPageCount(bytes);
                for (int i = 0; i < PageCount; i++)
                    using (var png = new MemoryStream())
                    {
                        PDFtoImage.Conversion.SavePng(png, bytes, i, options: new PDFtoImage.RenderOptions(Dpi: 110));
                        png.Position = 0;
                        pages.Controls.Add(new PictureBox { Image = new Bitmap(png), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White });
                    }
                info.Visible = false;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is TypeInitializationException || ex is BadImageFormatException || ex is EntryPointNotFoundException)
            {
                ClearPages();
                try { using (var d = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Import)) PageCount = d.PageCount; }
                catch (Exception) { PageCount = 0; }
                var name = DocumentFilePath != null ? Path.GetFileName(DocumentFilePath) : "(stream)";
                info.Text = name + "\n" + PageCount + " page(s), " + bytes.Length + " bytes\n(pages cannot be drawn here: " + ex.GetType().Name + ")";
                info.Visible = true;
            }
            CurrentPageNumber = PageCount > 0 ? 1 : 0;
            LayoutPages();
        }
        void ClearPages()
        {
            foreach (var pb in pages.Controls.OfType<PictureBox>().ToList()) { pb.Image?.Dispose(); pb.Dispose(); }
        }
        // Pages stack top to bottom; FitToWidth/FitToVisible/PageLevel scale them to the view, ActualSize/Custom by ZoomFactor.
        void LayoutPages()
        {
            int y = 8, avail = Math.Max(50, pages.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 16);
            foreach (var pb in pages.Controls.OfType<PictureBox>())
            {
                var img = pb.Image.Size;
                float scale = zoomMode == PdfZoomMode.ActualSize ? 96f / 110f : zoomMode == PdfZoomMode.Custom ? zoomFactor / 100f * 96f / 110f : (float)avail / img.Width;
                if (zoomMode == PdfZoomMode.FitToVisible || zoomMode == PdfZoomMode.PageLevel) scale = Math.Min(scale, (float)(pages.ClientSize.Height - 16) / img.Height);
                var size = new Size(Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale)));
                pb.SetBounds(Math.Max(8, (pages.ClientSize.Width - size.Width) / 2) - pages.HorizontalScroll.Value, y - pages.VerticalScroll.Value, size.Width, size.Height);
                y += size.Height + 8;
            }
        }
        public void CloseDocument() { ClearPages(); document = null; DocumentFilePath = null; PageCount = 0; info.Text = ""; }

        // Writes the loaded document, byte for byte, to the path.
        public void SaveDocument(string path)
        {
            if (document == null) throw new InvalidOperationException("No document is loaded.");
            File.WriteAllBytes(path, document);
        }
        public void SaveDocument(Stream stream)
        {
            if (document == null) throw new InvalidOperationException("No document is loaded.");
            stream.Write(document, 0, document.Length);
        }

        // Hands the document to the system's print command: lp where it exists, the shell's print verb on Windows.
        public void Print()
        {
            if (document == null) return;
            var file = DocumentFilePath;
            if (file == null || !File.Exists(file)) { file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf"); File.WriteAllBytes(file, document); }
            var lp = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator)
                .Select(d => Path.Combine(d, "lp")).FirstOrDefault(File.Exists);
            if (lp != null)
            {
                var psi = new ProcessStartInfo(lp) { UseShellExecute = false };
                psi.Arguments = "\"" + file.Replace("\"", "\\\"") + "\"";
                using (var p = Process.Start(psi)) p.WaitForExit(30000);
            }
            else if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(new ProcessStartInfo(file) { Verb = "print", UseShellExecute = true });
            else
                MessageBox.Show("No print command (lp) is installed on this machine; the document was not printed.", "PDF", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
