// Stand-in for the iText 8 PDF library (namespace iText.Kernel.Pdf), written for this project.
// It hands on to the PDFsharp 6.2.4 package, which writes the PDF file.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace iText.Kernel.Pdf
{
    /// <summary>Names the file that the PDF is written to.</summary>
    public class PdfWriter
    {
        internal readonly string path;

        public PdfWriter(string filename)
        {
            path = filename;
        }
    }

    /// <summary>The PDF's A4 pages; Close writes them to the writer's file.</summary>
    public class PdfDocument
    {
        private readonly PdfWriter writer;
        private readonly PdfSharp.Pdf.PdfDocument pdf = new PdfSharp.Pdf.PdfDocument();
        private readonly List<XGraphics> pages = new List<XGraphics>();
        private bool closed;

        public PdfDocument(PdfWriter writer)
        {
            this.writer = writer;
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new SansFontResolver();
        }

        /// <summary>Drawing surface of page number (1-based), adding A4 pages up to it.</summary>
        internal XGraphics Page(int number)
        {
            while (pages.Count < number)
            {
                PdfSharp.Pdf.PdfPage page = pdf.AddPage();
                page.Width = XUnit.FromPoint(595);
                page.Height = XUnit.FromPoint(842);
                pages.Add(XGraphics.FromPdfPage(page));
            }
            return pages[number - 1];
        }

        public bool IsClosed()
        {
            return closed;
        }

        public void Close()
        {
            closed = true;
            foreach (XGraphics page in pages)
                page.Dispose();
            pdf.Save(writer.path);
        }
    }

    /// <summary>
    /// Gives every font family one sans-serif face, regular or bold, with Helvetica's widths:
    /// Arial on Windows, elsewhere Liberation Sans (fonts-liberation) where installed, else the
    /// wider DejaVu Sans Condensed (fonts-dejavu-core).
    /// </summary>
    internal class SansFontResolver : IFontResolver
    {
        private static readonly bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "bold" : "regular");
        }

        public byte[] GetFont(string faceName)
        {
            bool bold = faceName == "bold";
            if (windows)
                return File.ReadAllBytes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), bold ? "arialbd.ttf" : "arial.ttf"));
            string liberation = Path.Combine("/usr/share/fonts/truetype/liberation", bold ? "LiberationSans-Bold.ttf" : "LiberationSans-Regular.ttf");
            if (File.Exists(liberation))
                return File.ReadAllBytes(liberation);
            return File.ReadAllBytes(Path.Combine("/usr/share/fonts/truetype/dejavu", bold ? "DejaVuSansCondensed-Bold.ttf" : "DejaVuSansCondensed.ttf"));
        }
    }
}
