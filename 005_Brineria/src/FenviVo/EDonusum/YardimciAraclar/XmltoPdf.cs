/*
 * Turns an XML document into a PDF file on disk in two steps. An XSLT stylesheet is applied to the
 * XML to produce HTML text, and that HTML is rendered to an A4 portrait PDF. The PDF is saved
 * under the temp folder, and its path is returned. Both public methods run the same path.
 */
using System;
using System.Xml;
using System.Text;
using System.IO;

using SelectPdf;

namespace FenviVo.EDonusum.YardimciAraclar
{
    public static class XmltoPdf
    {
        /// <summary>
        /// Behaves the same as ConvertXsltXmlToPdf, since both pass the stylesheet text straight to
        /// MakeHtml.
        /// </summary>
        public static string ConvertXmlToPdf(string xml, string xslt, string fno)
        {
            return MakePdf(MakeHtml(xml, xslt), fno);
        }

        /// <summary>
        /// Returns the path of a new temp file, which the caller is left to use or delete.
        /// </summary>
        public static string ConvertXsltXmlToPdf(string xml,string xsltString, string fno)
        {
            return MakePdf(MakeHtml(xml, xsltString), fno);
        }

        private static string MakeHtml(string xml, string xslt)
        {
            // DTDs are ignored and no resolver is set, so external resources referenced by the XML
            // or the stylesheet are not fetched while reading.
            XmlReaderSettings xmlSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, ValidationType = ValidationType.None };
            XmlReaderSettings xsltSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            System.Xml.Xsl.XslCompiledTransform transform = new System.Xml.Xsl.XslCompiledTransform();

            using (StringReader reader = new StringReader(xslt))
            {
                using (XmlReader xsltReader = XmlReader.Create(reader, xsltSettings))
                {
                    transform.Load(xsltReader);
                }
            }

            using (StringReader xmlTextReader = new StringReader(xml))
            {
                using (XmlReader xmlReader = XmlReader.Create(xmlTextReader, xmlSettings))
                {
                    // Reports UTF-8 so the output's encoding declaration says utf-8, where a plain
                    // StringWriter would report UTF-16.
                    using (StringWriter write = new Utf8StringWriter())
                    {
                        transform.Transform(xmlReader, null, write);
                        return write.ToString();
                    }
                }
            }
        }

        private sealed class Utf8StringWriter : StringWriter
        {

            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }

        private static string MakePdf(string html,string fno)
        {

            string result = Path.GetTempPath();
            HtmlToPdf converter = new HtmlToPdf();

            converter.Options.PdfPageSize = PdfPageSize.A4;
            converter.Options.PdfPageOrientation = PdfPageOrientation.Portrait;
            converter.Options.MarginTop = 10;
            converter.Options.MarginBottom = 10;
            converter.Options.MarginLeft = 10;
            converter.Options.MarginRight = 10;
            converter.Options.WebPageWidth = 1024;
            // A height of 0 lets the page height follow the content. Content wider than 1024
            // pixels is shrunk to fit, and narrower content is left as is.
            converter.Options.WebPageHeight = 0;
            converter.Options.AutoFitWidth = HtmlToPdfPageFitMode.ShrinkOnly;
            converter.Options.AutoFitHeight = HtmlToPdfPageFitMode.NoAdjustment;
            converter.Options.JavaScriptEnabled = true;
            // Rendering waits at least 2 and at most 30 seconds, which leaves time for the enabled
            // JavaScript to run.
            converter.Options.MinPageLoadTime = 2;
            converter.Options.MaxPageLoadTime = 30;

            PdfDocument doc = converter.ConvertHtmlString(html);
            doc.ViewerPreferences.FitWindow = true;
            // The GUID prefix keeps repeated conversions of the same fno from overwriting each
            // other, for example "<guid>-A001.pdf".
            result = Path.Combine(result, string.Format(@"{0}-{1}.pdf", Guid.NewGuid(), fno));
            doc.Save(result);
            doc.Close();

            return result;
        }

    }
}
