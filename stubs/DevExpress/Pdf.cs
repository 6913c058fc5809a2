// Stands in for the PDF document processor of DevExpress 17.2 (DevExpress.Pdf), written from the
// calls in this repository only. It works on the plain text documents this stand-in's report
// exports write: AppendDocument appends the pages of a file (pages are separated by a form feed),
// the graphics put the strings drawn on them onto a page as text lines, and SaveDocument writes
// all pages into one file. Lines, rectangles, images and links draw nothing in text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace DevExpress.Pdf
{
    public partial class PdfDocumentProcessor : IDisposable
    {
        PdfDocument document = new PdfDocument();

        public PdfDocument Document { get { return document; } }

        public void AppendDocument(string path)
        {
            foreach (string text in File.ReadAllText(path).Split('\f'))
                document.Pages.Add(new PdfPage(text));
        }

        /// <summary>Inserts an empty page so that it becomes page number pageNumber (from 1).</summary>
        public PdfPage InsertNewPage(int pageNumber, PdfRectangle mediaBox)
        {
            PdfPage page = new PdfPage(string.Empty) { MediaBox = mediaBox };
            document.Pages.Insert(Math.Max(0, Math.Min(pageNumber - 1, document.Pages.Count)), page);
            return page;
        }

        public PdfGraphics CreateGraphics() { return new PdfGraphics(); }

        public void SaveDocument(string path)
        {
            List<string> texts = new List<string>();
            foreach (PdfPage page in document.Pages) texts.Add(page.Text.ToString());
            File.WriteAllText(path, string.Join("\f", texts), new UTF8Encoding(false));
        }

        public void Dispose() { }
    }

    public partial class PdfDocument
    {
        List<PdfPage> pages = new List<PdfPage>();
        public List<PdfPage> Pages { get { return pages; } }
    }

    public partial class PdfPage
    {
        internal PdfPage(string text) { Text = new StringBuilder(text); MediaBox = new PdfRectangle(0, 0, 595, 842); }
        internal StringBuilder Text { get; private set; }
        public PdfRectangle MediaBox { get; set; }
    }

    public partial class PdfRectangle
    {
        public PdfRectangle(double left, double bottom, double right, double top)
        {
            Left = left; Bottom = bottom; Right = right; Top = top;
        }
        public double Left { get; private set; }
        public double Bottom { get; private set; }
        public double Right { get; private set; }
        public double Top { get; private set; }
    }

    /// <summary>Collects the strings drawn on it and writes them, one per line, onto a page.</summary>
    public partial class PdfGraphics : IDisposable
    {
        readonly StringBuilder text = new StringBuilder();

        public void DrawString(string s, Font font, Brush brush, float x, float y)
        {
            text.Append(s).Append('\n');
        }

        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2) { }
        public void DrawRectangle(Pen pen, RectangleF bounds) { }
        public void DrawImage(Image image, RectangleF bounds) { }
        public void AddLinkToPage(RectangleF linkArea, int pageNumber, float destinationX, float destinationY) { }

        public void AddToPageForeground(PdfPage page)
        {
            page.Text.Append(text.ToString());
        }

        public void Dispose() { }
    }
}
