/*
 * Collects repeated GPS samples of one point and reduces them to one averaged position with a
 * per-axis spread. AveragePoint holds a single sample: plane coordinates, geodetic coordinates,
 * per-axis RMS, solution type and time. AveragePointCollection recalculates after every Add,
 * Remove, RemoveAt and Clear, taking the method from
 * Document.SurveySet.AverageLimit.CurrentMethod; Calculate zeroes the results, runs one of four
 * estimators and then measures the samples' RMS scatter around the result. AverageCondition
 * carries thresholds, a time length and a method choice, and copies itself field by field.
 */
using System.Collections;
using System.Collections.Generic;
using System.Resources;

namespace ElviTor
{
    /// <summary>
    /// 存储一个采样点数据
    /// </summary>
    public class AveragePoint
    {
        /// <summary>
        /// 等效点精度
        /// </summary>
        public double dx;
        /// <summary>
        /// 等效点精度
        /// </summary>
        public double dy;
        /// <summary>
        /// 等效点精度
        /// </summary>
        public double dh;

        /// <summary>
        /// 空间坐标
        /// </summary>
        public QUADATIA.Data.XYH xyh = new QUADATIA.Data.XYH();

        /// <summary>
        /// 大地坐标
        /// </summary>
        public QUADATIA.Data.BLH blh = new QUADATIA.Data.BLH();

        /// <summary>
        /// 解状态
        /// </summary>
        public QUADATIA.GpsPositionType GpsPosType = QUADATIA.GpsPositionType.Invalid;
        /// <summary>
        /// 解状态时间
        /// </summary>
        public System.DateTime DT = System.DateTime.Now;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AveragePoint() : base()
        {
        }

        /// <summary>
        /// Fills both coordinate sets and the per-axis RMS from the arguments: h84 becomes blh.H,
        /// and xrms, yrms and hrms become dx, dy and dh. The parameterless constructor keeps the
        /// field defaults of Invalid type and the creation time.
        /// </summary>
        public AveragePoint(double x, double y, double h, double b, double l, double h84, double xrms, double yrms, double hrms, QUADATIA.GpsPositionType gpt, System.DateTime time)
        {
            this.xyh.x = x;
            this.xyh.y = y;
            this.xyh.h = h;
            this.blh.B = b;
            this.blh.L = l;
            this.blh.H = h84;
            this.dx = xrms;
            this.dy = yrms;
            this.dh = hrms;
            this.GpsPosType = gpt;
            this.DT = time;
        }
    }

    /// <summary>
    /// 复选点数据集
    /// </summary>
    public class AveragePointCollection : IEnumerable
    {
        /// <summary>
        /// The list keeps insertion order; averxyh and averblh are rewritten by every recalculation
        /// and exposed through AverageXYH and AverageBLH.
        /// </summary>
        private List<AveragePoint> points = new List<AveragePoint>();
        private QUADATIA.Data.XYH averxyh = new QUADATIA.Data.XYH();
        private QUADATIA.Data.BLH averblh = new QUADATIA.Data.BLH();

        /// <summary>
        /// X等效点精度
        /// </summary>
        private double dx;
        /// <summary>
        /// X等效点精度
        /// </summary>
        public double DeltaX { get { return dx; } }
        /// <summary>
        /// Y等效点精度
        /// </summary>
        private double dy;
        /// <summary>
        /// Y等效点精度
        /// </summary>
        public double DeltaY { get { return dy; } }
        /// <summary>
        /// H等效点精度
        /// </summary>
        private double dh;
        /// <summary>
        /// H等效点精度
        /// </summary>
        public double DeltaH { get { return dh; } }

        /// <summary>
        /// 空间坐标
        /// </summary>
        public QUADATIA.Data.XYH AverageXYH { get { return averxyh; } }

        public QUADATIA.Data.BLH AverageBLH { get { return averblh; } }

        /// <summary>
        /// Indexes straight into the list; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public AveragePoint this[int index] { get { return points[index]; } }

        public int Count { get { return points.Count; } }

        /// <summary>
        /// 解状态
        /// </summary>
        public QUADATIA.GpsPositionType PositionType
        {
            // Returns the largest GpsPositionType value among the samples, starting from FixPoint,
            // so the result is never below FixPoint and an empty collection gives FixPoint.
            get
            {
                var lowerType = QUADATIA.GpsPositionType.FixPoint;
                foreach (var ap in points)
                {
                    if (ap.GpsPosType > lowerType)
                    {
                        lowerType = ap.GpsPosType;
                    }
                }
                return lowerType;
            }
        }

        /// <summary>
        /// True while there are zero or one samples.
        /// </summary>
        public bool Initializing
        {
            get { return points.Count <= 1; }
        }

        /// <summary>
        /// Each change triggers a full recalculation over all samples, so adding n points one at a
        /// time costs n recalculations.
        /// </summary>
        public void Add(AveragePoint ap)
        {
            points.Add(ap);
            Calculate();
        }

        public void Remove(AveragePoint ap)
        {
            points.Remove(ap);
            Calculate();
        }

        public void RemoveAt(int index)
        {
            points.RemoveAt(index);
            Calculate();
        }

        public void Clear()
        {
            points.Clear();
            Calculate();
        }


        /// <summary>
        /// An empty list returns early without touching the results, so after Clear or after
        /// removing the last sample the previous averages and deltas still read back.
        /// </summary>
        public void Calculate()
        {
            if (points.Count == 0)
            {
                return;
            }
            Calculate(Document.SurveySet.AverageLimit.CurrentMethod);
        }

        /// <summary>
        /// The results are zeroed first because Average and AverageWeight accumulate into them; an
        /// AverageMethod not listed in the switch leaves them at zero.
        /// </summary>
        public void Calculate(AverageMethod am)
        {
            averxyh.x = averxyh.y = averxyh.h = 0;
            averblh.B = averblh.L = averblh.H = 0;

            switch (am)
            {
                case AverageMethod.Average:
                    Average();
                    break;
                case AverageMethod.AvaerageWindow:
                    AverageWindow();
                    break;
                case AverageMethod.AverageWeight:
                    AverageWeight();
                    break;
                case AverageMethod.AverageMedianFilter:
                    AverageMedianFilter();
                    break;
            }

            // The spread is the population RMS of each plane axis around the chosen average,
            // dividing by Count. Example: x samples 1 and 3 with average 2 give sqrt((1 + 1) / 2)
            // = 1. When called directly with no samples, 0/0 makes each delta NaN; the geodetic
            // values get no spread.
            dx = dy = dh = 0;
            foreach (var ap in points)
            {
                dx += (ap.xyh.x - averxyh.x) * (ap.xyh.x - averxyh.x);
                dy += (ap.xyh.y - averxyh.y) * (ap.xyh.y - averxyh.y);
                dh += (ap.xyh.h - averxyh.h) * (ap.xyh.h - averxyh.h);
            }
            dx = System.Math.Sqrt(dx / points.Count);
            dy = System.Math.Sqrt(dy / points.Count);
            dh = System.Math.Sqrt(dh / points.Count);
        }

        /// <summary>
        /// 求平均
        /// </summary>
        public void Average()
        {
            // Adds onto the current averxyh and averblh, so it relies on the zeroing done in
            // Calculate(AverageMethod) or in the AverageWindow fallback; called alone, it adds
            // onto the old totals.
            if (points.Count == 0)
            {
                return;
            }
            foreach (var ap in points)
            {
                averxyh.x += ap.xyh.x;
                averxyh.y += ap.xyh.y;
                averxyh.h += ap.xyh.h;
                averblh.B += ap.blh.B;
                averblh.L += ap.blh.L;
                averblh.H += ap.blh.H;
            }
            averxyh.x /= points.Count;
            averxyh.y /= points.Count;
            averxyh.h /= points.Count;
            averblh.B /= points.Count;
            averblh.L /= points.Count;
            averblh.H /= points.Count;
        }

        /// <summary>
        /// 权重法
        /// </summary>
        public void AverageWeight()
        {
            // Weights each sample by 1 divided by its RMS on that axis, with weight 1 when that
            // RMS is 0; d holds the weight sums used as divisors. B shares the x weights, L the y
            // weights and H the h weights. Example: x = 10 with dx 0.01 (weight 100) and x = 20
            // with dx 0.02 (weight 50) give (1000 + 1000) / 150 ≈ 13.33.
            double[] d = new double[] { 0, 0, 0 };
            if (points.Count == 0)
            {
                return;
            }
            foreach (var ap in points)
            {
                d[0] += ap.dx == 0 ? 1 : 1 / ap.dx;
                d[1] += ap.dy == 0 ? 1 : 1 / ap.dy;
                d[2] += ap.dh == 0 ? 1 : 1 / ap.dh;
            }
            foreach (var ap in points)
            {
                averxyh.x += ap.xyh.x * (ap.dx == 0 ? 1 : 1 / ap.dx);
                averxyh.y += ap.xyh.y * (ap.dy == 0 ? 1 : 1 / ap.dy);
                averxyh.h += ap.xyh.h * (ap.dh == 0 ? 1 : 1 / ap.dh);

                averblh.B += ap.blh.B * (ap.dx == 0 ? 1 : 1 / ap.dx);
                averblh.L += ap.blh.L * (ap.dy == 0 ? 1 : 1 / ap.dy);
                averblh.H += ap.blh.H * (ap.dh == 0 ? 1 : 1 / ap.dh);
            }
            averxyh.x /= d[0];
            averxyh.y /= d[1];
            averxyh.h /= d[2];

            averblh.B /= d[0];
            averblh.L /= d[1];
            averblh.H /= d[2];
        }

        /// <summary>
        /// 均值窗口法
        /// </summary>
        public void AverageWindow()
        {
            // Each coordinate is copied into its own array because GetAverageWindowBy sorts its
            // input in place and each axis is windowed on its own.
            double[] dxs = new double[points.Count];
            double[] dys = new double[points.Count];
            double[] dhs = new double[points.Count];
            double[] dbs = new double[points.Count];
            double[] dls = new double[points.Count];
            double[] dHs = new double[points.Count];
            for (int i = 0; i < points.Count; ++i)
            {
                dxs[i] = points[i].xyh.x;
                dys[i] = points[i].xyh.y;
                dhs[i] = points[i].xyh.h;
                dbs[i] = points[i].blh.B;
                dls[i] = points[i].blh.L;
                dHs[i] = points[i].blh.H;
            }
            // The window size of 10 is also a minimum sample count. With fewer than 10 points each
            // call returns false and the plain average is used instead.
            var tmpx = GetAverageWindowBy(10, dxs, out averxyh.x);
            var tmpy = GetAverageWindowBy(10, dys, out averxyh.y);
            var tmph = GetAverageWindowBy(10, dhs, out averxyh.h);
            var tmpb = GetAverageWindowBy(10, dbs, out averblh.B);
            var tmpl = GetAverageWindowBy(10, dls, out averblh.L);
            var tmpH = GetAverageWindowBy(10, dHs, out averblh.H);
            // If any axis fails, all six results are discarded and recomputed by the plain mean,
            // so every output comes from the same method.
            if (!tmpx || !tmpy || !tmph || !tmpb || !tmpl || !tmpH)
            {
                averxyh.x = averxyh.y = averxyh.h = 0;
                averblh.B = averblh.L = averblh.H = 0;
                Average();
            }
        }

        /// <summary>
        /// 平均窗口法
        /// </summary>
        /// <param name="windowSize"></param>
        /// <param name="data"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool GetAverageWindowBy(int windowSize, double[] data, out double result)
        {
            // data is sorted in place. windowSize is only checked as a minimum length; the range
            // min..max is always cut into 10 bins of width (max - min) / 9, and the counts are
            // filled by walking the sorted values and moving the bin edge up one width whenever a
            // value passes it.
            result = 0;
            if (data.Length <= 0 || data.Length < windowSize)
            {
                return false;
            }
            System.Array.Sort(data);
            int[] WindowCount = new int[10];
            int[] CopyWindowCount = new int[10];
            double WindowSize = (double)(data[data.Length - 1] - data[0]) / (double)9;
            double tmpWindow = data[0] + WindowSize;
            int tmpCount = 0;
            for (int i = 0; i <= data.Length - 1; i++)
            {
                if (data[i] <= tmpWindow)
                {
                    WindowCount[tmpCount] += 1;
                }
                else
                {
                    tmpWindow += WindowSize;
                    tmpCount++;
                    WindowCount[tmpCount] += 1;
                }
            }
            System.Array.Copy(WindowCount, CopyWindowCount, WindowCount.Length);
            System.Array.Sort(CopyWindowCount);
            // tmpMaxIndex is the first bin with the highest count. tmpMaxIndex2 is the first bin
            // with the second-highest count, which is the fullest bin itself when the top two
            // counts tie, and it is set to the fullest bin when that count is 0.
            int tmpMaxIndex = System.Array.IndexOf(WindowCount, CopyWindowCount[CopyWindowCount.Length - 1]);
            int tmpMaxIndex2 = System.Array.IndexOf(WindowCount, CopyWindowCount[CopyWindowCount.Length - 2]);
            if (WindowCount[tmpMaxIndex2] == 0)
            {
                tmpMaxIndex2 = tmpMaxIndex;
            }
            // Sample positions come from the counts before each bin: indexer[0] and indexer[2] are
            // the bin start plus one, and indexer[1] and indexer[3] are the bin's last position.
            // Example: 3 samples before the fullest bin and 4 in it give indexer[0] = 4 and
            // indexer[1] = 6. The result is the mean of those four sorted values.
            int[] indexer = new int[4] { 0, 0, 0, 0 };
            for (int i = 0; i < tmpMaxIndex; ++i)
            {
                indexer[0] += WindowCount[i];
            }
            indexer[1] = WindowCount[tmpMaxIndex] + indexer[0] - 1;
            indexer[0]++;
            for (int i = 0; i < tmpMaxIndex2; ++i)
            {
                indexer[2] += WindowCount[i];
            }
            indexer[3] = WindowCount[tmpMaxIndex2] + indexer[2] - 1;
            indexer[2]++;
            result = (data[indexer[0]] + data[indexer[1]] + data[indexer[2]] + data[indexer[3]]) / 4;
            return true;
        }

        /// <summary>
        /// 中值滤波法
        /// </summary>
        public void AverageMedianFilter()
        {
            // Each axis is filtered separately; the success flags are not used, and an empty list
            // leaves every result at 0.
            double[] dxs = new double[points.Count];
            double[] dys = new double[points.Count];
            double[] dhs = new double[points.Count];
            double[] dbs = new double[points.Count];
            double[] dls = new double[points.Count];
            double[] dHs = new double[points.Count];
            for (int i = 0; i < points.Count; ++i)
            {
                dxs[i] = points[i].xyh.x;
                dys[i] = points[i].xyh.y;
                dhs[i] = points[i].xyh.h;
                dbs[i] = points[i].blh.B;
                dls[i] = points[i].blh.L;
                dHs[i] = points[i].blh.H;
            }
            var tmpx = GetAverageByMedianFilter(dxs, out averxyh.x);
            var tmpy = GetAverageByMedianFilter(dys, out averxyh.y);
            var tmph = GetAverageByMedianFilter(dhs, out averxyh.h);
            var tmpb = GetAverageByMedianFilter(dbs, out averblh.B);
            var tmpl = GetAverageByMedianFilter(dls, out averblh.L);
            var tmpH = GetAverageByMedianFilter(dHs, out averblh.H);
        }

        /// <summary>
        /// No values returns false with 0; one value returns it; two return their mean; 3 to 10 are
        /// sorted in place and give the median. Longer input is cut, in its original order, into
        /// blocks of 10 plus a shorter last block; each block's median is taken recursively, then
        /// the median of those medians. Example: 25 samples make blocks of 10, 10 and 5, and the
        /// result is the median of their three medians.
        /// </summary>
        public bool GetAverageByMedianFilter(double[] data, out double result)
        {
            if (data.Length == 0)
            {
                result = 0;
                return false;
            }
            else if (data.Length == 1)
            {
                result = data[0];
            }
            else if (data.Length == 2)
            {
                result = (data[0] + data[1]) / 2;
            }
            else
            {
                if (data.Length <= 10)
                {
                    System.Array.Sort(data);
                    if (data.Length % 2 == 0)
                    {
                        result = (data[data.Length / 2] + data[data.Length / 2 - 1]) / 2;
                    }
                    else
                    {
                        result = data[data.Length / 2];
                    }
                    return true;
                }
                else
                {
                    double[] newData = new double[10];
                    double[] subData;
                    if (data.Length % 10 == 0)
                    {
                        subData = new double[data.Length / 10];
                    }
                    else
                    {
                        subData = new double[data.Length / 10 + 1];
                    }
                    for (int i = 0; i < subData.Length; ++i)
                    {
                        if (data.Length - i * 10 < 10)
                        {
                            double[] lastData = new double[data.Length - i * 10];
                            System.Array.Copy(data, i * 10, lastData, 0, data.Length - i * 10);
                            GetAverageByMedianFilter(lastData, out subData[i]);
                        }
                        else
                        {
                            // newData is reused for every full block; the copy overwrites all 10
                            // slots before each recursive call sorts it.
                            System.Array.Copy(data, i * 10, newData, 0, 10);
                            GetAverageByMedianFilter(newData, out subData[i]);
                        }
                    }
                    GetAverageByMedianFilter(subData, out result);
                }
            }
            return true;
        }

        /// <summary>
        /// A non-generic enumerator over the list, so items come out as object; changing the
        /// collection while enumerating throws InvalidOperationException.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return points.GetEnumerator();
        }
    }

    /// <summary>
    /// Defaults: IsReachTime on with TimeCount 10, IsReachRMS off with DeltaX, DeltaY and DeltaH of
    /// 0.02, 0.02 and 0.03, LowType Single, IsEachPosType off and CurrentMethod Average.
    /// </summary>
    public class AverageCondition : System.ICloneable
    {
        /// <summary>
        /// 满足均方根
        /// </summary>
        public bool IsReachRMS = false;
        /// <summary>
        /// 满足时间
        /// </summary>
        public bool IsReachTime = true;
        /// <summary>
        /// 时间长度
        /// </summary>
        public int TimeCount = 10;
        /// <summary>
        /// 均方根分解类别
        /// </summary>
        public QUADATIA.GpsPositionType LowType = QUADATIA.GpsPositionType.Single;
        /// <summary>
        /// 均方根维度
        /// </summary>
        public double DeltaX = 0.02;

        public double DeltaY = 0.02;

        public double DeltaH = 0.03;
        /// <summary>
        /// 对降级是否可容忍
        /// </summary>
        public bool IsEachPosType = false;

        /// <summary>
        /// 平均方式
        /// </summary>
        public AverageMethod CurrentMethod = AverageMethod.Average;

        /// <summary>
        /// Copies all nine fields one by one; a field added to the class must also be copied here,
        /// or clones will carry its default.
        /// </summary>
        public object Clone()
        {
            AverageCondition result = new AverageCondition();
            result.DeltaH = this.DeltaH;
            result.DeltaX = this.DeltaX;
            result.DeltaY = this.DeltaY;
            result.IsEachPosType = this.IsEachPosType;
            result.IsReachRMS = this.IsReachRMS;
            result.IsReachTime = this.IsReachTime;
            result.LowType = this.LowType;
            result.TimeCount = this.TimeCount;
            result.CurrentMethod = this.CurrentMethod;
            return result;
        }
    }
}
