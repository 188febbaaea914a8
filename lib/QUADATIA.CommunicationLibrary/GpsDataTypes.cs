/*
 * Holds the values that receivers report: position fixes, base points, satellites, velocity, error
 * ellipse and dilution of precision. GpsPoint stores raw RMS values. Its getters scale them by
 * CommLibGlobal factors only when CommLibGlobal.FakeRMS is set and the fix type is WAAS, so every
 * reader of the RMS properties sees the same scaled figures. GpsPoint, satellite and velocity
 * offer Clone, so a caller can keep a copy that later changes do not touch.
 */
using System;
using System.Windows.Forms;
using QUADATIA.Data;

namespace QUADATIA.CommunicationLibrary
{
    public class GpsPoint:ICloneable
    {
        /// <summary>
        /// 定位后的大地高坐标
        /// </summary>
        public BLH Blh84;
        /// <summary>
        /// The setters store raw values here; only the public getters apply the WAAS scaling.
        /// </summary>
        private double _xRms;
        private double _yRms;
        private double _hRms;
        /// <summary>
        /// 卡尔曼滤波前Xrms 考虑模拟RTK精度的因素
        /// </summary>
        public double XRms
        {
            // Example: with FakeRMS on, a WAAS fix, _xRms of 2.0 and a cx of 0.1, XRms reads 0.2.
            // Any other position type reads 2.0.
            get
            {
                if (CommLibGlobal.FakeRMS&&PositionType==GpsPositionType.WAAS)
                    return _xRms*CommLibGlobal.cx;
                else
                    return _xRms;
            }
            set { _xRms = value; }
        }
        /// <summary>
        /// 卡尔曼滤波前Yrms 考虑模拟RTK精度的因素
        /// </summary>
        public double YRms
        {
            // Same rule as XRms, using CommLibGlobal.cy.
            get
            {
                if (CommLibGlobal.FakeRMS && PositionType == GpsPositionType.WAAS)
                    return _yRms * CommLibGlobal.cy;
                else
                    return _yRms;
            }
            set { _yRms = value; }
        }
        /// <summary>
        /// 卡尔曼滤波前Hrms 考虑模拟RTK精度的因素
        /// </summary>
        public double HRms
        {
            // Same rule as XRms, using CommLibGlobal.ch.
            get
            {
                if (CommLibGlobal.FakeRMS && PositionType == GpsPositionType.WAAS)
                    return _hRms*CommLibGlobal.ch;
                else
                    return _hRms;
            }
            set { _hRms = value; }
        }
        /// <summary>
        /// Horizontalrms
        /// </summary>
        public double HorizontalRms
        {
            get
            {
                // Built from the getters, so it is scaled whenever they are. For example, XRms 3
                // and YRms 4 give 5.
                return Math.Sqrt(XRms * XRms + YRms * YRms);
            }
        }
        /// <summary>
        /// 观测时间
        /// </summary>
        public double log;
        /// <summary>
        /// MSL减椭球高
        /// </summary>
        public double undulation;
        /// <summary>
        /// 定位原始结果卫星数
        /// </summary>
        public int[] TrackNum=new int[2];
        /// <summary>
        /// 定位最终使用的卫星数
        /// </summary>
        public int[] SolutionUsedNum=new int[2];
        /// <summary>
        /// 共用数
        /// </summary>
        public int SharedNum;
        /// <summary>
        /// 是否使用格洛纳斯
        /// </summary>
        public bool UseGlonass;
        /// <summary>
        /// 定位类型
        /// </summary>
        public GpsPositionType PositionType=GpsPositionType.unknow;
        public string ReferenceStationID=string.Empty;
        /// <summary>
        /// 格式预留
        /// </summary>
        public byte[] Reserve=new byte[4];
        /// <summary>
        /// 是否主机质量检核通过
        /// </summary>
        public bool IsVerified;
        #region ICloneable Members

        /// <summary>
        /// Builds a new GpsPoint field by field. The two satellite-count arrays are copied element
        /// by element into the clone's own two-element arrays, so later writes to either object's
        /// counts stay separate.
        /// </summary>
        public object Clone()
        {
            GpsPoint point=new GpsPoint();
            point.Blh84=Blh84;
            // Copies the stored values, so the clone applies any WAAS scaling once when read.
            point._xRms = _xRms;
            point._yRms = _yRms;
            point._hRms = _hRms;
            point.log = log;
            point.PositionType = PositionType;
            point.ReferenceStationID = ReferenceStationID;
            point.Reserve = Reserve;
            point.SharedNum = SharedNum;
            point.SolutionUsedNum[0] = SolutionUsedNum[0];
            point.SolutionUsedNum[1] = SolutionUsedNum[1];
            point.TrackNum[0] = TrackNum[0];
            point.TrackNum[1] = TrackNum[1];
            point.undulation = undulation;
            point.UseGlonass = UseGlonass;
            return point;
        }
        #endregion
    }
    public class BasePoint
    {
        public XYZ posXYZ=new XYZ();
        public BLH posBLH = new BLH();
        public bool valid;
        public bool IsBLH;

        public char[] ID=new char[5];
        public RefType BaseType;
    }
    public class satellite : IComparable,ICloneable
    {
        public int Prn;
        public int Elevation;
        public int Azimuth;
        public int SignalToNoiseL1;
        public int SignalToNoiseL2;
        public SatelliteTrackStatus Status;
        #region IComparable 成员

        /// <summary>
        /// Sorts by Prn in ascending order. For an argument that is not a satellite, or is null, it
        /// returns -1, which places this object first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if(obj is satellite)
            {
                satellite sat=obj as satellite;
                return Prn.CompareTo(sat.Prn);
            }
            else
                return -1;
        }

        #endregion
        public satellite(){}
        /// <summary>
        /// Azimuth comes before elevation in the parameters, the reverse of the field order. Clone
        /// passes them in the same order.
        /// </summary>
        public satellite(int P, int A, int E, int snL1, int snL2)
        {
            Prn = P;
            Azimuth = A;
            Elevation = E;
            SignalToNoiseL1 = snL1;
            SignalToNoiseL2 = snL2;
        }
        /// <summary>
        /// Example: Prn 5, elevation 45, azimuth 120 and SNRs 42 and 0 give "[05]e45│a120│s42│00".
        /// The d2 and d3 formats pad with zeros to at least that many digits and never cut a longer
        /// number.
        /// </summary>
        public override string ToString()
        {
            string temp = "[{0}]e{1}│a{2}│s{3}│{4}";
            return string.Format(temp,
                Prn.ToString("d2"), Elevation.ToString("d2"), Azimuth.ToString("d3"),
                SignalToNoiseL1.ToString("d2"), SignalToNoiseL2.ToString("d2"));
        }
        #region ICloneable Members
        public object Clone()
        {
            satellite Sat = new satellite(Prn, Azimuth, Elevation, SignalToNoiseL1, SignalToNoiseL2);
            return Sat;
        }
        #endregion
    }
    public class velocity:ICloneable
    {
        public double dAzi;
        public double dVel;

        public velocity() { }
        public velocity(double a, double v)
        {
            dAzi = a;
            dVel = v;
        }
        #region ICloneable Members

        /// <summary>
        /// Returns a new object, so the copy's heading and speed can be changed apart from the
        /// original.
        /// </summary>
        public object Clone()
        {
            velocity vel = new velocity(dAzi, dVel);
            return vel;
        }
        #endregion
    }
    /// <summary>
    /// 误差椭圆
    /// </summary>
    public struct GST
    {
        public double utc;
        public double xrms;
        public double yrms;
        public double hrms;
        public GST(double u,double dx,double dy,double dh)
        {
            utc = u;
            xrms = dx;
            yrms = dy;
            hrms= dh;
        }

    }
    public struct Dop
    {
        public double PDop;
        public double HDop;
        public double VDop;
        /// <summary>
        /// The arguments follow the field order: position, then horizontal, then vertical.
        /// </summary>
        public Dop(double p, double h, double v)
        {
            PDop = p;
            HDop = h;
            VDop = v;
        }
    }

}
