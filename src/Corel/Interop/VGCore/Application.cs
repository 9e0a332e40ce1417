namespace Corel.Interop.VGCore {
    /// <summary>
    /// Local declarations of the host's object model: only the members that Program.cs calls,
    /// in the forms it calls them. CorelDRAW (or a stand-in for it) implements them.
    /// </summary>
    public interface Application {
        bool Visible { get; set; }
        FontList FontList { get; }
        /// <summary>
        /// Compared with CreateCMYKColor, the call accepts any number as a component. The tests
        /// expect output such as CMYK(0,100,100,0), so each value is a percentage from 0 to 100.
        /// </summary>
        ColorContext CreateColorContext2(string ColorProfileList, clrRenderingIntent RenderingIntent, clrColorModel BlendingColorModel);
        StructCreateOptions CreateStructCreateOptions();
        ShapeRange CreateShapeRange();
        Document CreateDocumentEx(StructCreateOptions Options);
        Document OpenDocument(string FileName);
        Color CreateCMYKColor(int C, int M, int Y, int K);
        Color CreateBWColor(bool White);
        void Quit();
    }

    public interface Document {
        /// <summary>
        /// Coordinates and sizes given to this document's pages and shapes are read in this unit.
        /// Set it before creating any geometry, or earlier numbers are taken in a different unit.
        /// </summary>
        cdrUnit Unit { get; set; }
        Pages Pages { get; }
        Shape ActiveShape { get; }
        PDFSettings PDFSettings { get; }
        Page AddPagesEx(int NumberOfPages, double Width, double Height);
        void PublishToPDF(string FileName);
        void Close();
    }

    public interface Pages {
        Page this[int Index] { get; }
        int Count { get; }
    }

    public interface Page {
        Layers Layers { get; }
        Shapes Shapes { get; }
        void SetSize(double Width, double Height);
        void Activate();
    }

    public interface Layers {
        /// <summary>
        /// Declared as object so that one indexer accepts either a numeric position or a layer
        /// name. A string and an int with the same digits select different layers.
        /// </summary>
        Layer this[object IndexOrName] { get; }
    }

    public interface Layer {
        void Activate();
        /// <summary>
        /// Pastes whatever the last Shape.Copy put on the clipboard, so the Copy must come first.
        /// Any other copy in between replaces what gets pasted.
        /// </summary>
        Shape Paste();
        void Import(string FileName);
        /// <summary>
        /// The corner defaults are compiled into each caller. Changing them here has no effect on a
        /// caller until that caller is rebuilt, and 0 leaves a corner square.
        /// </summary>
        Shape CreateRectangle(double Left, double Top, double Right, double Bottom, int CornerUL = 0, int CornerUR = 0, int CornerLR = 0, int CornerLL = 0);
        Shape CreateEllipse(double Left, double Top, double Right, double Bottom);
        Shape CreateLineSegment(double StartX, double StartY, double EndX, double EndY);
        /// <summary>
        /// Unlike the rectangle and paragraph text, this is placed by its left and bottom edges,
        /// not by its top.
        /// </summary>
        Shape CreateArtisticText(double Left, double Bottom, string Text, cdrTextLanguage LanguageID, cdrTextCharSet CharSet, string Font, float Size);
        Shape CreateParagraphText(double Left, double Top, double Right, double Bottom, string Text, cdrTextLanguage LanguageID, cdrTextCharSet CharSet, string Font, float Size,
            cdrTriState Bold, cdrTriState Italic, cdrFontLine Underline, cdrAlignment Alignment);
        Shape CreateParagraphTextWide(double Left, double Top, double Right, double Bottom, string Text, cdrTextLanguage LanguageID, cdrTextCharSet CharSet, string Font, float Size,
            cdrTriState Bold, cdrTriState Italic, cdrFontLine Underline, cdrAlignment Alignment);
    }

    public interface Shapes {
        ShapeRange All();
    }

    public interface ShapeRange {
        void Add(Shape Shape);
        Shape Group();
    }

    public interface Shape {
        Outline Outline { get; }
        Fill Fill { get; }
        Text Text { get; }
        void Copy();
        void Rotate(double Angle);
        void SetSize(double Width, double Height);
        void SetPosition(double PositionX, double PositionY);
        void SetPositionEx(cdrReferencePoint ReferencePoint, double x, double y);
        /// <summary>
        /// Returns a new bitmap shape, and the mask test shows that bitmap wrapping the former
        /// group. Keep using the returned shape, not the one the call was made on.
        /// </summary>
        Shape ConvertToBitmap(int BitDepth, bool Grayscale, bool Dithered, bool TransparentBG, int Resolution, cdrAntiAliasingType AntiAliasing, bool UseColorProfile,
            bool MultiChannel, bool AlwaysOverprintBlackObjects, int OverprintBlackLimit);
        Shape ConvertToBitmapEx(cdrImageType Mode, bool Dithered, bool Transparent, int Resolution, cdrAntiAliasingType AntiAliasing, bool UseColorProfile,
            bool AlwaysOverprintBlackObjects, int OverprintBlackLimit);
    }

    public interface Outline {
        double Width { get; set; }
        Color Color { get; set; }
    }

    public interface Fill {
        void ApplyUniformFill(Color Color);
    }

    public interface Text {
        TextRange Story { get; }
    }

    public interface TextRange {
        Fill Fill { get; }
    }

    public interface Color {
    }

    /// <summary>
    /// Non-generic, so enumeration yields object. Each item needs a cast before use.
    /// </summary>
    public interface FontList : System.Collections.IEnumerable {
    }

    public interface ColorContext {
    }

    public interface StructCreateOptions {
        ColorContext ColorContext { get; set; }
    }

    public interface PDFSettings {
        string Author { get; set; }
        string PageRange { get; set; }
        pdfExportRange PublishRange { get; set; }
    }
}
