// Stand-in for DevExpress.Utils (enums, format and appearance objects), Utils.Svg, Utils.Menu and DevExpress.Images.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum Locations { Default, Top, Bottom, Left, Right }

    public enum FormatType { None, Numeric, DateTime, Custom }

    // A .NET format string and the kind of value it applies to.
    public class FormatInfo
    {
        public FormatInfo()
        {
            FormatString = "";
        }

        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }

        // The value formatted with FormatString, or its plain text.
        public string Format(object value)
        {
            var f = value as IFormattable;
            if (f == null || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            return f.ToString(FormatString, null);
        }
    }

    // Colours and font changes a view applies to a row or cell.
    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public FontStyle FontStyleDelta { get; set; }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    // An SVG picture (no art ships with the stand-in, so none is ever made).
    public class SvgImage
    {
    }
}

namespace DevExpress.Utils.Menu
{
    // Whatever supplies editors' context menus (the ribbon).
    public interface IDXMenuManager
    {
    }
}

namespace DevExpress.Images
{
    // The suite's icon library. None of its art ships with the stand-in, so every lookup finds nothing.
    public class ImageResourceCache
    {
        private static readonly ImageResourceCache _default = new ImageResourceCache();

        public static ImageResourceCache Default { get { return _default; } }

        public DevExpress.Utils.Svg.SvgImage GetSvgImage(string path)
        {
            return null;
        }
    }
}
