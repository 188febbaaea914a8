using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RoadAlgorithm
{
    /// <summary>LandXML 读取: 平面线形(Alignment/CoordGeom)与纵断面(Profile/ProfAlign)。</summary>
    internal static class LandXml
    {
        /// <summary>文件首个非空字符为 '&lt;' 时视为 XML。</summary>
        public static bool IsXml(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            {
                int c;
                while ((c = reader.Read()) >= 0)
                {
                    if (!char.IsWhiteSpace((char)c) && c != 0xFEFF)
                        return c == '<';
                }
            }
            return false;
        }

        private static IEnumerable<XElement> Named(XContainer parent, string name)
        {
            return parent.Descendants().Where(e => e.Name.LocalName == name);
        }

        private static XElement Child(XElement parent, string name)
        {
            return parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static double Attr(XElement e, string name, double def)
        {
            XAttribute a = e.Attributes().FirstOrDefault(x => x.Name.LocalName == name);
            double d;
            if (a == null || !double.TryParse(a.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return def;
            return d;
        }

        private static double[] Numbers(string text)
        {
            string[] f = text.Split(new char[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
            double[] r = new double[f.Length];
            for (int i = 0; i < f.Length; i++)
                r[i] = double.Parse(f[i], NumberStyles.Float, CultureInfo.InvariantCulture);
            return r;
        }

        /// <summary>元素的点子元素("北 东"), 没有时返回 false。</summary>
        private static bool Point(XElement e, string name, out double x, out double y)
        {
            x = y = 0;
            XElement p = Child(e, name);
            if (p == null)
                return false;
            double[] v = Numbers(p.Value);
            if (v.Length < 2)
                return false;
            x = v[0];
            y = v[1];
            return true;
        }

        private class Element
        {
            public string Kind;
            public double SX, SY, EX, EY;
            public double AzIn, AzOut;
            public double Length, Radius;
        }

        public static List<JDData> ReadAlignment(string path)
        {
            XDocument doc = XDocument.Load(path);
            XElement alignment = Named(doc, "Alignment").FirstOrDefault();
            if (alignment == null)
                return null;
            XElement geom = Named(alignment, "CoordGeom").FirstOrDefault();
            if (geom == null)
                return null;
            List<Element> items = new List<Element>();
            foreach (XElement e in geom.Elements())
            {
                string kind = e.Name.LocalName;
                if (kind != "Line" && kind != "Curve" && kind != "Spiral")
                    continue;
                Element it = new Element();
                it.Kind = kind;
                if (!Point(e, "Start", out it.SX, out it.SY) || !Point(e, "End", out it.EX, out it.EY))
                    return null;
                double px, py;
                if (kind == "Line")
                {
                    it.AzIn = it.AzOut = RoadSection.GetAzimuth(it.SX, it.SY, it.EX, it.EY);
                    it.Length = RoadAlignment.Distance(it.SX, it.SY, it.EX, it.EY);
                }
                else
                {
                    if (!Point(e, "PI", out px, out py))
                    {
                        double cx, cy;
                        if (kind != "Curve" || !Point(e, "Center", out cx, out cy))
                            return null;
                        // 圆曲线无 PI 时由圆心求两端切线方向
                        bool cw = string.Equals((string)e.Attribute("rot"), "cw", StringComparison.OrdinalIgnoreCase);
                        double turn = cw ? Math.PI / 2 : -Math.PI / 2;
                        it.AzIn = RoadSection.NormalizeAzimuth(RoadSection.GetAzimuth(cx, cy, it.SX, it.SY) + turn);
                        it.AzOut = RoadSection.NormalizeAzimuth(RoadSection.GetAzimuth(cx, cy, it.EX, it.EY) + turn);
                    }
                    else
                    {
                        it.AzIn = RoadSection.GetAzimuth(it.SX, it.SY, px, py);
                        it.AzOut = RoadSection.GetAzimuth(px, py, it.EX, it.EY);
                    }
                    it.Length = Attr(e, "length", 0);
                    if (kind == "Curve")
                    {
                        it.Radius = Attr(e, "radius", 0);
                    }
                    else
                    {
                        double r1 = Attr(e, "radiusStart", double.PositiveInfinity);
                        double r2 = Attr(e, "radiusEnd", double.PositiveInfinity);
                        it.Radius = double.IsInfinity(r1) || r1 == 0 ? r2 : r1;
                    }
                }
                items.Add(it);
            }
            if (items.Count == 0)
                return null;

            List<JDData> list = new List<JDData>();
            JDData start = new JDData();
            start.Name = "QD";
            start.X = items[0].SX;
            start.Y = items[0].SY;
            start.S = Attr(alignment, "staStart", 0);
            list.Add(start);
            int n = 1;
            int i = 0;
            while (i < items.Count)
            {
                if (items[i].Kind == "Line")
                {
                    i++;
                    continue;
                }
                // 一组曲线: 连续的 Spiral/Curve
                int first = i;
                while (i < items.Count && items[i].Kind != "Line")
                    i++;
                int last = i - 1;
                JDData jd = new JDData();
                jd.Name = "JD" + n++;
                bool seenCurve = false;
                for (int k = first; k <= last; k++)
                {
                    Element it = items[k];
                    if (it.Kind == "Curve")
                    {
                        jd.R = Math.Abs(it.Radius);
                        seenCurve = true;
                    }
                    else if (!seenCurve && k == first)
                    {
                        jd.L1 = it.Length;
                        if (jd.R == 0) jd.R = Math.Abs(it.Radius);
                    }
                    else
                    {
                        jd.L2 = it.Length;
                        if (jd.R == 0) jd.R = Math.Abs(it.Radius);
                    }
                }
                double ix, iy;
                if (!Intersect(items[first].SX, items[first].SY, items[first].AzIn, items[last].EX, items[last].EY, items[last].AzOut, out ix, out iy))
                    continue;
                jd.X = ix;
                jd.Y = iy;
                list.Add(jd);
            }
            JDData end = new JDData();
            end.Name = "ZD";
            end.X = items[items.Count - 1].EX;
            end.Y = items[items.Count - 1].EY;
            list.Add(end);
            return list;
        }

        /// <summary>过 (x1,y1) 方位 a1 的直线与过 (x2,y2) 方位 a2 的直线的交点。</summary>
        private static bool Intersect(double x1, double y1, double a1, double x2, double y2, double a2, out double x, out double y)
        {
            double c1 = Math.Cos(a1), s1 = Math.Sin(a1), c2 = Math.Cos(a2), s2 = Math.Sin(a2);
            double det = c1 * s2 - s1 * c2;
            x = y = 0;
            if (Math.Abs(det) < 1e-12)
                return false;
            double t = ((x2 - x1) * s2 - (y2 - y1) * c2) / det;
            x = x1 + t * c1;
            y = y1 + t * s1;
            return true;
        }

        /// <summary>
        /// 读 LandXML 第一个 ProfAlign: PVI、ParaCurve(length)、CircCurve(radius)。ParaCurve 的竖曲线长
        /// 在算出坡度后换算为半径 R = length / |i2 - i1|。
        /// </summary>
        public static List<ProfileData> ReadProfile(string path, out List<double> curveLength)
        {
            curveLength = new List<double>();
            XDocument doc = XDocument.Load(path);
            XElement prof = Named(doc, "ProfAlign").FirstOrDefault();
            if (prof == null)
                return null;
            List<ProfileData> list = new List<ProfileData>();
            foreach (XElement e in prof.Elements())
            {
                string kind = e.Name.LocalName;
                if (kind != "PVI" && kind != "ParaCurve" && kind != "CircCurve" && kind != "UnsymParaCurve")
                    continue;
                double[] v = Numbers(e.Value);
                if (v.Length < 2)
                    continue;
                ProfileData p = new ProfileData();
                p.S = v[0];
                p.H = v[1];
                double len = 0;
                if (kind == "CircCurve")
                    p.R = Attr(e, "radius", 0);
                else if (kind == "ParaCurve")
                    len = Attr(e, "length", 0);
                else if (kind == "UnsymParaCurve")
                    len = Attr(e, "lengthIn", 0) + Attr(e, "lengthOut", 0);
                list.Add(p);
                curveLength.Add(len);
            }
            return list;
        }
    }
}
