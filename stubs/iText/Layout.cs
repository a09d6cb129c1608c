// Stand-in for the iText 8 PDF library (namespace iText.Layout), written for this project.
// It hands on to the PDFsharp 6.2.4 package, which draws the elements and writes the PDF.
using iText.Kernel.Pdf;
using iText.Layout.Element;

namespace iText.Layout
{
    /// <summary>Draws elements at their fixed positions onto the pages of a PdfDocument.</summary>
    public class Document
    {
        private readonly PdfDocument pdfDoc;

        public Document(PdfDocument pdfDoc)
        {
            this.pdfDoc = pdfDoc;
        }

        /// <summary>Draws the element now, so an element added again after a new SetFixedPosition is drawn twice.</summary>
        public Document Add(AbstractElement element)
        {
            element.Draw(pdfDoc.Page(element.page));
            return this;
        }

        /// <summary>Writes the PDF file.</summary>
        public void Close()
        {
            pdfDoc.Close();
        }
    }
}
