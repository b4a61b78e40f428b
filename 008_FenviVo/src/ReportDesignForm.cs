using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using Brineria.Component.Formlar;

/// <summary>
/// Shows a prepared report as it prints, with a button that prints it.
/// </summary>
public sealed class ReportDesignForm : GenelFormBase
{
    public readonly PdfViewer goruntu = new PdfViewer { Dock = DockStyle.Fill };
    public readonly SimpleButton btnYazdir = new SimpleButton { Text = "Yazdır", Dock = DockStyle.Bottom, Height = 32 };

    public ReportDesignForm(FastReport.Report rapor)
    {
        Text = rapor.Name;
        ClientSize = new System.Drawing.Size(800, 700);
        Controls.Add(goruntu);
        Controls.Add(btnYazdir);
        using (var pdf = new MemoryStream())
        {
            rapor.Prepare();
            rapor.Export(pdf);
            pdf.Position = 0;
            goruntu.LoadDocument(pdf);
        }
        btnYazdir.Click += (s, e) => rapor.Print();
    }
}
