// Stand-in for CorelDRAW's shapes: each keeps its kind, its bounds, rotation, text, fill and
// outline, and the shapes it groups or was flattened from. Nothing is drawn or rendered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CorelDraw.StandIn
{
    public class StubShape
    {
        internal readonly string _kind;
        // Left, top, right and bottom, y upwards; a line's start and end.
        internal double _left, _top, _right, _bottom;
        internal double _rotation = 0;
        internal string _text = null, _font = null, _file_name = null, _pixels = null;
        internal float _size = 0;
        internal object _alignment = null;
        internal StubOutline _outline = new StubOutline();
        internal StubFill _fill = new StubFill();
        internal List<StubShape> _members = new List<StubShape>();
        internal StubLayer _layer = null;

        internal StubShape(string kind, double left, double top, double right, double bottom)
        {
            _kind = kind;
            _left = left;
            _top = top;
            _right = right;
            _bottom = bottom;
        }

        internal static StubShape text(double left, double top, double right, double bottom, string text, string font, float size, object alignment)
        {
            StubShape shape = new StubShape("text", left, top, right, bottom);
            shape._text = text;
            shape._font = font;
            shape._size = size;
            shape._alignment = alignment;
            return shape;
        }

        public StubOutline Outline { get { return _outline; } }
        public StubFill Fill { get { return _fill; } }
        public StubShape Text { get { return this; } }
        public StubShape Story { get { return this; } }

        internal double minX { get { return Math.Min(_left, _right); } }
        internal double maxX { get { return Math.Max(_left, _right); } }
        internal double minY { get { return Math.Min(_top, _bottom); } }
        internal double maxY { get { return Math.Max(_top, _bottom); } }

        public void Copy() { _layer._page._doc._app._clipboard = this; }

        internal StubShape clone()
        {
            StubShape copy = (StubShape)MemberwiseClone();
            copy._outline = new StubOutline { Width = _outline.Width, Color = _outline.Color };
            copy._fill = new StubFill { _color = _fill._color };
            copy._members = _members.Select(member => member.clone()).ToList();
            return copy;
        }

        /// <summary>
        /// Maps the shape and its members by x' = a x + b y + c, y' = d x + e y + f; a line keeps
        /// its two ends, any other shape the bounds of its four mapped corners.
        /// </summary>
        void map(double a, double b, double c, double d, double e, double f)
        {
            double[] xs = { _left, _right, _left, _right }, ys = { _top, _bottom, _bottom, _top };
            int corners = _kind == "line" ? 2 : 4;
            double[] nx = new double[corners], ny = new double[corners];
            for (int i = 0; i < corners; i++)
            {
                nx[i] = a * xs[i] + b * ys[i] + c;
                ny[i] = d * xs[i] + e * ys[i] + f;
            }
            if (_kind == "line")
            {
                _left = nx[0]; _top = ny[0]; _right = nx[1]; _bottom = ny[1];
            }
            else
            {
                _left = nx.Min(); _top = ny.Max(); _right = nx.Max(); _bottom = ny.Min();
            }
            foreach (StubShape member in _members)
                member.map(a, b, c, d, e, f);
        }

        void turn(double angle)
        {
            _rotation = (_rotation + angle) % 360;
            foreach (StubShape member in _members)
                member.turn(angle);
        }

        /// <summary>
        /// Turns the shape anticlockwise about the centre of its bounds.
        /// </summary>
        public void Rotate(double Angle)
        {
            double cx = (minX + maxX) / 2, cy = (minY + maxY) / 2;
            double cos = Math.Cos(Angle * Math.PI / 180), sin = Math.Sin(Angle * Math.PI / 180);
            map(cos, -sin, cx - cx * cos + cy * sin, sin, cos, cy - cx * sin - cy * cos);
            turn(Angle);
        }

        /// <summary>
        /// Stretches the shape to the size, its top-left corner staying where it is.
        /// </summary>
        public void SetSize(double Width, double Height)
        {
            double x = minX, y = maxY, sx = Width / (maxX - minX), sy = Height / (maxY - minY);
            map(sx, 0, x - x * sx, 0, sy, y - y * sy);
        }

        public void SetPosition(double PositionX, double PositionY)
        {
            SetPositionEx("cdrTopLeft", PositionX, PositionY);
        }

        /// <summary>
        /// Moves the named point of the bounds (top-left, middle-left or centre) to (x, y).
        /// </summary>
        public void SetPositionEx(object ReferencePoint, double x, double y)
        {
            string point = ReferencePoint.ToString();
            double px = point == "cdrCenter" ? (minX + maxX) / 2 : minX;
            double py = point == "cdrTopLeft" ? maxY : (minY + maxY) / 2;
            map(1, 0, x - px, 0, 1, y - py);
        }

        public StubShape ConvertToBitmap(int BitDepth, bool Grayscale, bool Dithered, bool TransparentBG, int Resolution, object AntiAliasing, bool UseColorProfile,
            bool MultiChannel, bool AlwaysOverprintBlackObjects, int OverprintBlackLimit)
        {
            return toBitmap();
        }

        public StubShape ConvertToBitmapEx(object Mode, bool Dithered, bool Transparent, int Resolution, object AntiAliasing, bool UseColorProfile,
            bool AlwaysOverprintBlackObjects, int OverprintBlackLimit)
        {
            return toBitmap();
        }

        /// <summary>
        /// Puts a bitmap of the same bounds in this shape's place in its layer; it lists this shape.
        /// </summary>
        StubShape toBitmap()
        {
            StubShape bitmap = new StubShape("bitmap", minX, maxY, maxX, minY);
            bitmap._members.Add(this);
            bitmap._layer = _layer;
            _layer._shapes[_layer._shapes.IndexOf(this)] = bitmap;
            return bitmap;
        }

        internal static string number(double value)
        {
            return (Math.Round(value, 3) + 0.0).ToString("0.###", CultureInfo.InvariantCulture);
        }

        internal void describe(StringBuilder text, string indent)
        {
            text.Append(indent + _kind + " " + number(_left) + " " + number(_top) + " " + number(_right) + " " + number(_bottom) + " rotation " + number(_rotation));
            if (_text != null)
                text.Append(" \"" + _text.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t") + "\" font " + _font + " size " + number(_size) + " " + _alignment);
            if (_file_name != null)
                text.Append(" file " + _file_name + " " + _pixels);
            text.Append(" fill " + (_fill._color ?? (object)"none") + " outline " + (_outline.Color ?? (object)"none") + " " + number(_outline.Width) + "\n");
            foreach (StubShape member in _members)
                member.describe(text, indent + "  ");
        }
    }

    public class StubShapeRange : List<StubShape>
    {
        /// <summary>
        /// Puts one group that bounds the shapes in the place of the first of them, and takes the
        /// others out of their layers.
        /// </summary>
        public StubShape Group()
        {
            StubShape group = new StubShape("group", this.Min(shape => shape.minX), this.Max(shape => shape.maxY), this.Max(shape => shape.maxX), this.Min(shape => shape.minY));
            group._members.AddRange(this);
            group._layer = this[0]._layer;
            group._layer._shapes[group._layer._shapes.IndexOf(this[0])] = group;
            foreach (StubShape shape in this.Skip(1))
                shape._layer._shapes.Remove(shape);
            return group;
        }
    }

    public class StubOutline
    {
        public double Width { get; set; }
        public StubColor Color { get; set; }
    }

    public class StubFill
    {
        internal StubColor _color = null;
        public void ApplyUniformFill(StubColor Color) { _color = Color; }
    }
}
