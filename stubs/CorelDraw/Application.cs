// Stand-in for CorelDRAW's application: a plain host that lets Program.cs's output run where
// CorelDRAW and COM can't be had. It is not CorelDRAW and draws nothing. Its objects reach the
// program through StubProxy.
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CorelDraw.StandIn
{
    public class StubApplication
    {
        /// <summary>
        /// A new stand-in, as the program takes CorelDRAW.
        /// </summary>
        public static Corel.Interop.CorelDRAW.Application start()
        {
            return (Corel.Interop.CorelDRAW.Application)StubProxy.wrap(new StubApplication(), typeof(Corel.Interop.CorelDRAW.Application));
        }

        internal readonly List<StubDocument> _documents = new List<StubDocument>();
        internal StubShape _clipboard = null;

        public bool Visible { get; set; }

        /// <summary>
        /// The family names of the fonts installed on this machine.
        /// </summary>
        public string[] FontList
        {
            get
            {
                using (InstalledFontCollection fonts = new InstalledFontCollection())
                    return fonts.Families.Select(family => family.Name).ToArray();
            }
        }

        public StubColorContext CreateColorContext2(string ColorProfileList, object RenderingIntent, object BlendingColorModel)
        {
            return new StubColorContext { _profiles = ColorProfileList, _intent = RenderingIntent, _model = BlendingColorModel };
        }

        public StubCreateOptions CreateStructCreateOptions() { return new StubCreateOptions(); }

        public StubShapeRange CreateShapeRange() { return new StubShapeRange(); }

        public StubDocument CreateDocumentEx(object Options)
        {
            return new StubDocument(this, 1);
        }

        /// <summary>
        /// One empty page for each page object of a PDF file, one page for any other file.
        /// </summary>
        public StubDocument OpenDocument(string FileName)
        {
            string content = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(FileName));
            if (!content.StartsWith("%PDF"))
                return new StubDocument(this, 1);
            return new StubDocument(this, Regex.Matches(content, @"/Type\s*/Page(?![A-Za-z])").Count);
        }

        public StubColor CreateCMYKColor(int C, int M, int Y, int K)
        {
            return new StubColor(string.Format("CMYK({0},{1},{2},{3})", C, M, Y, K));
        }

        public StubColor CreateBWColor(bool White) { return new StubColor(White ? "white" : "black"); }

        public void Quit()
        {
            foreach (StubDocument doc in _documents.ToList())
                doc.Close();
        }
    }

    public class StubColor
    {
        internal readonly string _name;
        internal StubColor(string name) { _name = name; }
        public override string ToString() { return _name; }
    }

    public class StubColorContext
    {
        internal string _profiles;
        internal object _intent, _model;
    }

    public class StubCreateOptions
    {
        public object ColorContext { get; set; }
    }

    public class StubPDFSettings
    {
        public string Author { get; set; }
        public string PageRange { get; set; }
        public object PublishRange { get; set; }
    }
}
