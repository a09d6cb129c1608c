// Stand-in for the iText 8 PDF library (namespace iText.Layout.Properties), written for this project.
// The layout it steers is drawn by the PDFsharp 6.2.4 package.
namespace iText.Layout.Properties
{
    /// <summary>Horizontal alignment of a paragraph's lines within its width.</summary>
    public enum TextAlignment
    {
        LEFT,
        CENTER
    }
}
