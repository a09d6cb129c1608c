// Stand-in for the iText 8 PDF library (namespace iText.Layout.Element), written for this project.
// It hands on to the PDFsharp 6.2.4 package, which draws the texts and images.
using System.Collections.Generic;
using iText.IO.Image;
using iText.Layout.Properties;
using PdfSharp.Drawing;

namespace iText.Layout.Element
{
    /// <summary>
    /// An element placed at a fixed position: page number (1-based, page 1 unless given) and
    /// left and bottom in points from the page's bottom-left corner.
    /// </summary>
    public abstract class AbstractElement
    {
        internal int page = 1;
        internal float left;
        internal float bottom;

        /// <summary>Draws the element on the page, whose origin is at the top-left.</summary>
        internal abstract void Draw(XGraphics gfx);
    }

    /// <summary>
    /// Text in Helvetica-like 12 pt, wrapped to the given width. Its box of 4 pt margins above and
    /// below lines 1.35 times the font size high sits with its bottom edge on the given bottom.
    /// </summary>
    public class Paragraph : AbstractElement
    {
        private const float Margin = 4f;
        private const float Leading = 1.35f;

        private readonly string text;
        private float width;
        private bool bold;
        private float fontSize = 12f;
        private TextAlignment alignment = TextAlignment.LEFT;

        public Paragraph(string text)
        {
            this.text = text;
        }

        public Paragraph SetFixedPosition(float left, float bottom, float width)
        {
            this.left = left;
            this.bottom = bottom;
            this.width = width;
            return this;
        }

        public Paragraph SetFixedPosition(int pageNumber, float left, float bottom, float width)
        {
            page = pageNumber;
            return SetFixedPosition(left, bottom, width);
        }

        public Paragraph SetBold()
        {
            bold = true;
            return this;
        }

        public Paragraph SetFontSize(float fontSize)
        {
            this.fontSize = fontSize;
            return this;
        }

        public Paragraph SetTextAlignment(TextAlignment alignment)
        {
            this.alignment = alignment;
            return this;
        }

        internal override void Draw(XGraphics gfx)
        {
            XFont font = new XFont("Helvetica", fontSize, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);

            // Line breaks in the text start new lines; words that would pass the width go on the next line.
            List<string> lines = new List<string>();
            foreach (string part in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = null;
                foreach (string word in part.Split(' '))
                {
                    string longer = line == null ? word : line + " " + word;
                    if (line != null && line.Trim().Length > 0 && gfx.MeasureString(longer, font).Width > width)
                    {
                        lines.Add(line);
                        longer = word;
                    }
                    line = longer;
                }
                lines.Add(line);
            }

            // The glyphs are centred in each line, which puts the baseline 0.42 times the font
            // size above the line's bottom.
            double lineHeight = Leading * fontSize;
            double baseline = gfx.PageSize.Height - bottom - Margin - lines.Count * lineHeight + lineHeight - 0.42 * fontSize;
            foreach (string line in lines)
            {
                double x = left;
                if (alignment == TextAlignment.CENTER)
                    x += (width - gfx.MeasureString(line, font).Width) / 2;
                gfx.DrawString(line, font, XBrushes.Black, x, baseline);
                baseline += lineHeight;
            }
        }
    }

    /// <summary>An image drawn at a fixed position and size.</summary>
    public class Image : AbstractElement
    {
        private readonly XImage image;
        private float width;
        private float height;

        /// <summary>Takes one point per pixel until ScaleAbsolute sets the size.</summary>
        public Image(ImageData img)
        {
            image = img.image;
            width = image.PixelWidth;
            height = image.PixelHeight;
        }

        public Image ScaleAbsolute(float fitWidth, float fitHeight)
        {
            width = fitWidth;
            height = fitHeight;
            return this;
        }

        public Image SetFixedPosition(float left, float bottom)
        {
            this.left = left;
            this.bottom = bottom;
            return this;
        }

        public Image SetFixedPosition(int pageNumber, float left, float bottom)
        {
            page = pageNumber;
            return SetFixedPosition(left, bottom);
        }

        internal override void Draw(XGraphics gfx)
        {
            gfx.DrawImage(image, left, gfx.PageSize.Height - bottom - height, width, height);
        }
    }
}
