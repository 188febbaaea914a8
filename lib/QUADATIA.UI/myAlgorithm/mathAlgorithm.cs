using System;
using System.Windows.Forms;
using System.Drawing;
using myGeometry;
using myData;

namespace myAlgorithm
{
    class func
    {
        //计算可视区
        public static void getShowArea(ref VAffinity _lTras, ref dBound _bound, int _w, int _h, Rectangle _rect)
        {
            // Map-space positions of screen pixels (0,0) and (1,1); their difference is the ground
            // size of one pixel along each axis.
            fPoint ltLoc = tra2loc(_lTras, 0, 0);
            fPoint rdLoc = tra2loc(_lTras, 1, 1);
            double xAge = rdLoc.x - ltLoc.x;
            double yAge = rdLoc.y - ltLoc.y;
            // Pans the view: the screen offset goes into the transform and the same pixel shift,
            // times the per-pixel size, moves the bound. _w moves the y term and _h the x term,
            // because ground x runs along screen rows and ground y along columns.
            _lTras.y += _w;
            _lTras.x += _h;
            _bound.xMin -= xAge * _h;
            _bound.yMin -= yAge * _w;
            _bound.xMax -= xAge * _h;
            _bound.yMax -= yAge * _w;
        }

        //视口伸缩
        public static void biaoba(ref VAffinity _lTras, ref dBound _bound, double _scale, Rectangle _rect)
        {
            //以界面的大小为基础
            double xSize = 0, ySize = 0;

            //视口放大
            if ((_scale - 1) < 0)
            {
                // xRang and yRang return half the extent, so the bound moves by half of the scaled
                // change, which keeps the centre fixed. Example: xMin 0, xMax 100, scale 0.5 gives
                // half-range 50, 25 after scaling, and each side moves by 12.5.
                xSize = _bound.xRang() * _scale;
                ySize = _bound.yRang() * _scale;
                xSize = (_bound.xRang() - xSize) / 2;
                ySize = (_bound.yRang() - ySize) / 2;

                _bound.yMax -= ySize;
                _bound.xMin += xSize;
                _bound.yMin += ySize;
                _bound.xMax -= xSize;
            }

            //视口缩小
            else
            {
                // Scale of 1 or more widens the bound by the same half-difference on each side.
                xSize = _bound.xRang() * _scale;
                ySize = _bound.yRang() * _scale;
                xSize = (xSize - _bound.xRang()) / 2;
                ySize = (ySize - _bound.yRang()) / 2;

                _bound.yMax += ySize;
                _bound.xMin -= xSize;
                _bound.yMin -= ySize;
                _bound.xMax += xSize;
            }

            // Rebuilds the transform from the new bound and fills the client rectangle from its
            // origin.
            _lTras = DataToScreen(_bound, new dBound(0, 0, _rect.Width, _rect.Height));
        }

        //数据窗口坐标变换到窗口坐标
        public static VAffinity DataToScreen(dBound _dbound, dBound _rect)
        {
            // Builds the map-to-screen transform. Ground y maps to screen X and ground x maps to
            // screen Y, inverted, as loc2src shows.
            VAffinity ltemp = new VAffinity();

            int w = (int)(_rect.xMax - _rect.xMin);
            int h = (int)(_rect.yMax - _rect.yMin);
            fPoint pc1 = new fPoint((_dbound.xMax - _dbound.xMin) / 2 + _dbound.xMin, (_dbound.yMax - _dbound.yMin) / 2 + _dbound.yMin);
            fPoint pc2 = new fPoint(w * 1.0 / 2, h * 1.0 / 2);
            double k1 = w * 1.0 / h;
            // When one axis span is near zero the scale comes from the other span, and when both
            // are near zero the scale is 1, so the division never uses a zero span.
            if (Math.Abs(_dbound.xMax - _dbound.xMin) <= 0.0000001)
            {
                if (Math.Abs(_dbound.yMax - _dbound.yMin) <= 0.000000001)
                {
                    ltemp.scale = 1;
                }
                else
                {
                    ltemp.scale = w / (_dbound.yMax - _dbound.yMin);
                }

            }
            else
                if (Math.Abs(_dbound.yMax - _dbound.yMin) <= 0.00000001)
                {
                    if (Math.Abs(_dbound.xMax - _dbound.xMin) <= 0.0000001)
                    {
                        ltemp.scale = 1;
                    }
                    else
                    {
                        ltemp.scale = h / (_dbound.xMax - _dbound.xMin);
                    }
                }
                else
                {
                    // Picks the scale of the axis that fills its screen dimension first, so the
                    // whole bound fits. Ground y runs across the width w and ground x down the
                    // height h.
                    if ((_dbound.yMax - _dbound.yMin) / (_dbound.xMax - _dbound.xMin) > k1)
                    {
                        ltemp.scale = w / (_dbound.yMax - _dbound.yMin);
                    }
                    else
                    {
                        ltemp.scale = h / (_dbound.xMax - _dbound.xMin);
                    }
                }

            // The scaled centre of the bound is placed at the centre of the screen. The + h term
            // matches the negated x in loc2src.
            pc1.x = pc1.x * ltemp.scale;
            pc1.y = pc1.y * ltemp.scale;
            ltemp.y = pc2.x - pc1.y;
            ltemp.x = -(pc2.y - pc1.x) + h;
            return ltemp;
        }

        public static Point loc2src(VAffinity _lTras, double _y, double _x)
        {
            Point pSrc = new Point();
            // Ground y is multiplied by the scale and offset to give screen X. Ground x is negated
            // to give screen Y, so increasing x goes up the screen. Casting to int truncates.
            pSrc.X = (int)(_x * _lTras.scale + _lTras.y);
            pSrc.Y = (int)(-_y * _lTras.scale + _lTras.x);

            return pSrc;
        }

        public static fPoint tra2loc(VAffinity _lTras, int _x, int _y)
        {
            fPoint pSrc = new fPoint();

            // Inverse of loc2src. This returns map coordinates and needs scale to be nonzero.
            pSrc.y = (_x - _lTras.y) / _lTras.scale;
            pSrc.x = (_lTras.x - _y) / _lTras.scale;

            return pSrc;
        }

        //可视区
        public struct dBound
        {
            public double xMin, yMin, xMax, yMax;

            //地图绘图时需要的信息 暂时未用
            public float angle, scale;

            /// <summary>
            /// Constructor that sets the bound along with the angle and scale values.
            /// </summary>
            public dBound(double _xMin, double _yMin, double _xMax, double _yMax,
                float _angle, float _scale)
            {
                xMin = _xMin;
                yMin = _yMin;
                xMax = _xMax;
                yMax = _yMax;

                angle = _angle;
                scale = _scale;
            }

            public dBound(double _xMin, double _yMin, double _xMax, double _yMax)
            {
                xMin = _xMin;
                yMin = _yMin;
                xMax = _xMax;
                yMax = _yMax;

                // This chained assignment sets both scale and angle to 0.
                scale =
                angle = 0;
            }

            //面积
            public double bArea() { return (xMax - xMin) * (yMax - yMin); }

            //横纵坐标间距
            public double yRang() { return (yMax - yMin) / 2; }
            /// <summary>
            /// Returns half the span, not the full span. Zooming in biaoba relies on this.
            /// </summary>
            public double xRang() { return (xMax - xMin) / 2; }

            //空间包含
            public bool Contains(dBound _bound)
            {
                if (xMin < _bound.xMin || xMax > _bound.xMax ||
                    yMin < _bound.yMin || yMax > _bound.yMax)
                    return true;
                return false;
            }

            //相交
            public bool Intersect(dBound _bound)
            {
                if (xMax < _bound.xMin || xMin > _bound.xMax ||
                    yMin > _bound.yMax || yMax < _bound.yMin)
                    return true;
                return false;
            }

            //被包含
            public bool IsInclude(dBound _bound)
            {

                if ((_bound.xMin - xMin) >= 0 &&
                    (xMax - _bound.xMax) >= 0 &&
                    (_bound.yMin - yMin) >= 0 &&
                    (yMax - _bound.yMax) >= 0)
                {
                    return true;
                }
                return false;
            }

            //矩形空间交叉
            public bool IsIntersect(dBound _bound)
            {
                // Overlap test by area: the sum of both areas is compared with the area of the
                // joint enclosing box. A strict > means boxes that only touch test as not
                // overlapping.
                double k1 = (xMax - xMin) * (yMax - yMin);
                double k2 = (_bound.xMax - _bound.xMin) * (_bound.yMax - _bound.yMin);

                double k3 =
                    (Math.Max(xMax, _bound.xMax) - Math.Min(xMin, _bound.xMin)) *
                    (Math.Max(yMax, _bound.yMax) - Math.Min(yMin, _bound.yMin));

                if (k1 + k2 > k3)
                {
                    return true;
                }

                return false;
            }

            //是否包含某个 点
            public bool IsContaint1(NotePoint _pt)
            {
                if (_pt.x >= xMin && _pt.x <= xMax &&
                    _pt.y >= yMin && _pt.y <= yMax)
                {
                    return true;
                }
                return false;
            }
            public bool IsContaint2(fPoint _pt)
            {
                if (_pt.x >= xMin && _pt.x <= xMax &&
                    _pt.y >= yMin && _pt.y <= yMax)
                {
                    return true;
                }
                return false;
            }
            public bool IsContaint3(Point _pt)
            {
                if (_pt.X >= xMin && _pt.X <= xMax &&
                    _pt.Y >= yMin && _pt.Y <= yMax)
                {
                    return true;
                }
                return false;
            }

            //判断相等
            public bool IsEqual(dBound _dbound)
            {
                // Equal within 1e-8 on every edge, which absorbs floating-point rounding.
                if (Math.Abs(xMin - _dbound.xMin) <= 1e-8 &&
                    Math.Abs(yMin - _dbound.yMin) <= 1e-8 &&
                    Math.Abs(xMax - _dbound.xMax) <= 1e-8 &&
                    Math.Abs(yMax - _dbound.yMax) <= 1e-8)
                {
                    return true;
                }

                return false;
            }

            //是否为空窗口
            public bool IsEmpty()
            {
                // A bound is empty only when all four edges are within 1e-8 of zero, as a
                // default-constructed struct is.
                if (Math.Abs(xMax - 0) <= 1e-8 &&
                    Math.Abs(xMin - 0) <= 1e-8 &&
                    Math.Abs(yMax - 0) <= 1e-8 &&
                    Math.Abs(yMin - 0) <= 1e-8)
                {
                    return true;
                }

                return false;
            }

            //窗口合并
            public dBound Union(dBound _d)
            {
                // Angle and scale in the result are left at their default of 0.
                dBound t = new dBound();
                t.xMin = Math.Min(xMin, _d.xMin);
                t.yMin = Math.Min(yMin, _d.yMin);
                t.xMax = Math.Max(xMax, _d.xMax);
                t.yMax = Math.Max(yMax, _d.yMax);
                return t;
            }

            //窗口合并
            public dBound Union(NotePoint _pt)
            {
                dBound t = new dBound();
                t.xMin = Math.Min(xMin, _pt.x);
                t.yMin = Math.Min(yMin, _pt.y);
                t.xMax = Math.Max(xMax, _pt.x);
                t.yMax = Math.Max(yMax, _pt.y);
                return t;
            }

            //和外接矩形的距离
            public double distanceTo(dBound _d)
            {
                double dis1 = 0, dis2 = 0;

                // A positive gap means the boxes are separated on that axis. The smaller of the
                // two axis gaps is returned.
                if (_d.yMin > yMax)
                {
                    dis2 = _d.yMin - yMax;
                }
                else
                {
                    dis2 = yMin - _d.yMax;
                }

                if (_d.xMin > xMax)
                {
                    dis1 = _d.xMin - xMax;
                }
                else
                {
                    dis1 = xMin - _d.xMax;
                }

                return Math.Min(dis1, dis2);
            }

            //和点距离
            public double distanceTo(NotePoint _pt)
            {
                // Only x is measured. A point inside the range gets its distance to xMax.
                if (_pt.x < xMin)
                {
                    return Math.Abs(xMin - _pt.x);
                }

                return Math.Abs(xMax - _pt.x);
            }

            //和点距离
            public double distanceY(NotePoint _pt)
            {
                if (_pt.y < yMin)
                {
                    return Math.Abs(yMin - _pt.y);
                }

                return Math.Abs(yMax - _pt.y);
            }
        }

        //坐标系变换参数
        public struct VAffinity
        {
            public double x, y, scale;
        }
    }
}

namespace myData
{
    class NotePoint
    {
        public NotePoint() { }
        public NotePoint(NotePoint _temp)
            : this()
        {
            x = _temp.x;
            y = _temp.y;
            z = _temp.z;

        }
        public NotePoint(double _x, double _y)
            : this()
        {
            x = _x;
            y = _y;
            z = 0;

        }
        public NotePoint(double _x, double _y, float _z)
            : this()
        {
            x = _x;
            y = _y;
            z = _z;

        }

        public static NotePoint operator -(NotePoint c, NotePoint e)  //减法
        {
            return new NotePoint(c.x - e.x, c.y - e.y);

        }
        /// <summary>
        /// Returns only the sign of the 2D cross product: 1 when e is counter-clockwise from c, -1
        /// when clockwise, 0 when collinear.
        /// </summary>
        public static int operator *(NotePoint c, NotePoint e)  //外积
        {
            return (Math.Sign(c.x * e.y - e.x * c.y));
        }
        public double x, y; // 平面坐标
        public float z; //注记参考Z值

        /// <summary>
        /// Every instance gets its own 8-byte buffer. The copy constructor does not copy it.
        /// </summary>
        public byte[] note = new byte[8]; //注记信息
    }
}

namespace myGeometry
{
    struct fPoint
    {
        public double x, y;

        public fPoint(double _x, double _y)
        {
            x = _x;
            y = _y;
        }
    }
}
