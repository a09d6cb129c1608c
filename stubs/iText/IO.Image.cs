// Stand-in for the iText 8 PDF library (namespace iText.IO.Image), written for this project.
// It hands on to the PDFsharp 6.2.4 package, which reads the image.
using System.IO;
using PdfSharp.Drawing;

namespace iText.IO.Image
{
    /// <summary>An image read from a file.</summary>
    public class ImageData
    {
        internal readonly XImage image;

        internal ImageData(XImage image)
        {
            this.image = image;
        }
    }

    public static class ImageDataFactory
    {
        /// <summary>Reads the image file (the caller passes PNGs) at once, so it may be deleted afterwards.</summary>
        public static ImageData Create(string filename)
        {
            return new ImageData(XImage.FromStream(new MemoryStream(File.ReadAllBytes(filename))));
        }
    }
}
