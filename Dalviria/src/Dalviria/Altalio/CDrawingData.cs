using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Dalviria.Altalio
{
    /// <summary>
    /// A Size written to and read from an XML element as "width,height".
    /// </summary>
    public class CSizeData
    {
        public Size Size;

        public CSizeData()
        {
            Size = Size.Empty;
        }

        public CSizeData(Size size)
        {
            Size = size;
        }

        public void WriteFile(XmlTextWriter w, string strXmlName)
        {
            w.WriteElementString(strXmlName, Size.Width.ToString(CultureInfo.InvariantCulture) + "," + Size.Height.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Reads the element the reader is on, steps past it and returns the size.</summary>
        public Size ReadFile(XmlTextReader r, string strXmlName)
        {
            Point p = CDrawingPoint.Parse(r.ReadElementString(strXmlName));
            Size = new Size(p.X, p.Y);
            return Size;
        }
    }

    /// <summary>
    /// A Point as text: "x,y".
    /// </summary>
    public static class CDrawingPoint
    {
        public static string ToString(Point point)
        {
            return point.X.ToString(CultureInfo.InvariantCulture) + "," + point.Y.ToString(CultureInfo.InvariantCulture);
        }

        public static Point Parse(string str)
        {
            string[] parts = str.Split(',');
            return new Point(int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture));
        }
    }
}
