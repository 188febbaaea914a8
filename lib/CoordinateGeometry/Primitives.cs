using System;
using System.Collections.Generic;

namespace CoordinateGeometry
{
    /// <summary>平面点（x 向北、y 向东）。</summary>
    public class MyPoint
    {
        public double X;
        public double Y;

        public MyPoint()
        {
        }

        public MyPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>过两点的直线（或线段）。</summary>
    public class MyLine
    {
        public MyPoint P1;
        public MyPoint P2;

        public MyLine()
        {
            P1 = new MyPoint();
            P2 = new MyPoint();
        }

        public MyLine(double x1, double y1, double x2, double y2)
        {
            P1 = new MyPoint(x1, y1);
            P2 = new MyPoint(x2, y2);
        }

        public MyLine(MyPoint p1, MyPoint p2)
        {
            P1 = new MyPoint(p1.X, p1.Y);
            P2 = new MyPoint(p2.X, p2.Y);
        }
    }

    /// <summary>面积、长度计算中选取的点。</summary>
    public class SelectPoint
    {
        public string pName = string.Empty;
        public double x;
        public double y;
    }

    /// <summary>路径搜索的结点。</summary>
    public class Node
    {
        public string Name = string.Empty;
        public double X;
        public double Y;

        public Node()
        {
        }

        public Node(string name, double x, double y)
        {
            Name = name;
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// 直线段：起点 A（里程 L0）指向 B。用于单直线段的投影与按里程取点。
    /// </summary>
    public class SimpleSection
    {
        public double L0;
        public double XA;
        public double YA;
        public double XB;
        public double YB;

        public SimpleSection(double l0, double xa, double ya, double xb, double yb)
        {
            L0 = l0;
            XA = xa;
            YA = ya;
            XB = xb;
            YB = yb;
        }

        public double Azimuth
        {
            get { return Geometry.GetAzimuth(XA, YA, XB, YB); }
        }

        /// <summary>里程 L 处的点（可在线段之外）。</summary>
        public MyPoint GetPosAtL(double L)
        {
            double az = Azimuth;
            double d = L - L0;
            return new MyPoint(XA + d * Math.Cos(az), YA + d * Math.Sin(az));
        }

        /// <summary>点 (x, y) 在直线上的垂足及其里程。</summary>
        public void Projection(double x, double y, ref double station, ref double prjX, ref double prjY)
        {
            double az = Azimuth;
            double c = Math.Cos(az), s = Math.Sin(az);
            double d = (x - XA) * c + (y - YA) * s;
            station = L0 + d;
            prjX = XA + d * c;
            prjY = YA + d * s;
        }
    }

    /// <summary>
    /// 三角形：a、b、c 为边长，A、B、C 为对应角（弧度）。
    /// AngleSideAngle 以底边 AB 与两端角求另两边：c 为 A 到第三点 P 的距离，b 为 B 到 P 的距离。
    /// </summary>
    public class Triangle
    {
        public double a;
        public double b;
        public double c;
        public double A;
        public double B;
        public double C;

        public void AngleSideAngle(double angleA, double side, double angleB)
        {
            A = angleA;
            B = angleB;
            C = Math.PI - angleA - angleB;
            a = side;
            double s = Math.Sin(angleA + angleB);
            c = side * Math.Sin(angleB) / s;
            b = side * Math.Sin(angleA) / s;
        }
    }

    /// <summary>距离交会。</summary>
    public static class Intersection
    {
        /// <summary>
        /// 由 A、B 两点及到它们的距离 dA、dB 求交会点，取 A→B 左侧的解。两圆不相交时取最接近的点。
        /// </summary>
        public static void GetIntersection(double xA, double yA, double xB, double yB, double dA, double dB, ref double x, ref double y)
        {
            double d = Geometry.Distance(xA, yA, xB, yB);
            if (d == 0)
            {
                x = xA;
                y = yA;
                return;
            }
            double along = (dA * dA - dB * dB + d * d) / (2 * d);
            double h2 = dA * dA - along * along;
            double h = h2 > 0 ? Math.Sqrt(h2) : 0;
            double ux = (xB - xA) / d, uy = (yB - yA) / d;
            // 左侧：方位角减 90°，即 (ux, uy) 转为 (uy, -ux)
            x = xA + along * ux + h * uy;
            y = yA + along * uy - h * ux;
        }
    }

    /// <summary>断面上的一个点：名称、坐标、高程与到中桩的距离 D。</summary>
    public class CrossSectionNode
    {
        public string Name = string.Empty;
        public double X;
        public double Y;
        public double H;
        public double D;
        /// <summary>相对中桩的高差（CalculateWithDKnown 算出）。</summary>
        public double DH;
    }

    /// <summary>一个桩号的断面：中桩坐标与断面点。</summary>
    public class CrossSectionSOne
    {
        public string Station = string.Empty;
        public double X;
        public double Y;
        public double H;
        public List<CrossSectionNode> RawData = new List<CrossSectionNode>();
    }
}
