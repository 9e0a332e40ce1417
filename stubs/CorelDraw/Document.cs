// Stand-in for CorelDRAW's documents, pages and layers. PublishToPDF writes no PDF: it writes
// the published pages and their shapes as plain UTF-8 text, for tests and people to read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CorelDraw.StandIn
{
    public class StubDocument
    {
        internal readonly StubApplication _app;
        internal readonly StubList<StubPage> _pages = new StubList<StubPage>();
        internal StubShape _active_shape = null;
        readonly StubPDFSettings _pdf_settings = new StubPDFSettings();

        internal StubDocument(StubApplication app, int pages_count)
        {
            _app = app;
            _app._documents.Add(this);
            AddPagesEx(pages_count, 210, 297);
        }

        public object Unit { get; set; }
        public StubList<StubPage> Pages { get { return _pages; } }
        /// <summary>
        /// The shape last created, pasted or imported in this document.
        /// </summary>
        public StubShape ActiveShape { get { return _active_shape; } }
        public StubPDFSettings PDFSettings { get { return _pdf_settings; } }

        public StubPage AddPagesEx(int NumberOfPages, double Width, double Height)
        {
            int first = _pages.Count;
            for (int i = 0; i < NumberOfPages; i++)
                _pages._list.Add(new StubPage(this, Width, Height));
            return _pages._list[first];
        }

        /// <summary>
        /// Writes the author, then each page of the range with its size and shapes, one line a shape.
        /// </summary>
        public void PublishToPDF(string FileName)
        {
            int first = 1, last = _pages.Count;
            if ("pdfPageRange".Equals(_pdf_settings.PublishRange?.ToString()))
            {
                string[] range = _pdf_settings.PageRange.Split('-');
                first = int.Parse(range[0]);
                last = int.Parse(range[1]);
            }
            StringBuilder text = new StringBuilder();
            text.Append("author " + _pdf_settings.Author + "\n");
            for (int i = first; i <= last; i++)
            {
                StubPage page = _pages._list[i - 1];
                text.Append(string.Format("page {0} {1} x {2}\n", i, StubShape.number(page._width), StubShape.number(page._height)));
                foreach (StubShape shape in page._layers._list.SelectMany(layer => layer._shapes))
                    shape.describe(text, "  ");
            }
            File.WriteAllText(FileName, text.ToString(), new UTF8Encoding(false));
        }

        public void Close() { _app._documents.Remove(this); }
    }

    /// <summary>
    /// Pages and layers, counted from 1.
    /// </summary>
    public class StubList<T>
    {
        internal readonly List<T> _list = new List<T>();
        public T this[object Index] { get { return _list[Convert.ToInt32(Index) - 1]; } }
        public int Count { get { return _list.Count; } }
    }

    public class StubPage
    {
        internal readonly StubDocument _doc;
        internal readonly StubList<StubLayer> _layers = new StubList<StubLayer>();
        internal double _width, _height;

        internal StubPage(StubDocument doc, double width, double height)
        {
            _doc = doc;
            _width = width;
            _height = height;
            // Layer 2 is the one the program draws on.
            _layers._list.Add(new StubLayer(this));
            _layers._list.Add(new StubLayer(this));
        }

        public StubList<StubLayer> Layers { get { return _layers; } }
        public StubPage Shapes { get { return this; } }

        public void SetSize(double Width, double Height)
        {
            _width = Width;
            _height = Height;
        }

        public void Activate() { }

        public StubShapeRange All()
        {
            StubShapeRange all = new StubShapeRange();
            all.AddRange(_layers._list.SelectMany(layer => layer._shapes));
            return all;
        }
    }

    public class StubLayer
    {
        internal readonly StubPage _page;
        internal readonly List<StubShape> _shapes = new List<StubShape>();

        internal StubLayer(StubPage page) { _page = page; }

        internal StubShape add(StubShape shape)
        {
            shape._layer = this;
            _shapes.Add(shape);
            _page._doc._active_shape = shape;
            return shape;
        }

        public void Activate() { }

        /// <summary>
        /// Adds a copy of the shape last copied with Shape.Copy.
        /// </summary>
        public StubShape Paste() { return add(_page._doc._app._clipboard.clone()); }

        /// <summary>
        /// Adds a bitmap shape, one unit a pixel, that names the file and its pixel size.
        /// </summary>
        public void Import(string FileName)
        {
            // System.Drawing opens the file as it was saved, as the program's Bitmap.Save wrote it.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(FileName))
            {
                StubShape bitmap = new StubShape("bitmap", 0, image.Height, image.Width, 0);
                bitmap._file_name = FileName;
                bitmap._pixels = image.Width + "x" + image.Height;
                add(bitmap);
            }
        }

        public StubShape CreateRectangle(double Left, double Top, double Right, double Bottom, int CornerUL = 0, int CornerUR = 0, int CornerLR = 0, int CornerLL = 0)
        {
            return add(new StubShape("rectangle", Left, Top, Right, Bottom));
        }

        public StubShape CreateEllipse(double Left, double Top, double Right, double Bottom)
        {
            return add(new StubShape("ellipse", Left, Top, Right, Bottom));
        }

        public StubShape CreateLineSegment(double StartX, double StartY, double EndX, double EndY)
        {
            return add(new StubShape("line", StartX, StartY, EndX, EndY));
        }

        /// <summary>
        /// The text stands on its left and bottom; it is as high as its size in points, counted in
        /// millimetres, and each character is 0.6 of that wide.
        /// </summary>
        public StubShape CreateArtisticText(double Left, double Bottom, string Text, object LanguageID, object CharSet, string Font, float Size)
        {
            double height = Size * 25.4 / 72;
            return add(StubShape.text(Left, Bottom + height, Left + Text.Length * height * 0.6, Bottom, Text, Font, Size, "cdrLeftAlignment"));
        }

        public StubShape CreateParagraphText(double Left, double Top, double Right, double Bottom, string Text, object LanguageID, object CharSet, string Font, float Size,
            object Bold, object Italic, object Underline, object Alignment)
        {
            return add(StubShape.text(Left, Top, Right, Bottom, Text, Font, Size, Alignment));
        }

        public StubShape CreateParagraphTextWide(double Left, double Top, double Right, double Bottom, string Text, object LanguageID, object CharSet, string Font, float Size,
            object Bold, object Italic, object Underline, object Alignment)
        {
            return CreateParagraphText(Left, Top, Right, Bottom, Text, LanguageID, CharSet, Font, Size, Bold, Italic, Underline, Alignment);
        }
    }
}
