/*
 * Holds one surveyed point of a cross section: it extends StorePoint with a signed offset from the
 * center (DistanceOfCenter), DH, Station and xyhToStation. Points come in through TryParse, which
 * reads comma-separated lines in three column layouts picked by a version number. They go out as
 * one tab-separated line through ToString, or one cell at a time through GetString, which takes an
 * index and a numeric format string. Direction and CompareTo both read DistanceOfCenter, so
 * sorting a list places points by their offset. Clone builds a new point field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QUADATIA.Data;

namespace ElviTor
{
    public class CrossSectionPoint : StorePoint, IComparable<CrossSectionPoint>
    {
        /// <summary>
        /// Sign of DistanceOfCenter: 0 only for an exact 0.0, so -2.5 gives -1 and 0.001 gives 1. A
        /// NaN offset fails both tests and falls through to -1.
        /// </summary>
        public int Direction
        {
            get
            {
                if (this.DistanceOfCenter == 0)
                {
                    return 0;
                }
                if (this.DistanceOfCenter > 0)
                {
                    return 1;
                }
                return -1;
            }
        }

        /// <summary>
        /// Signed offset from the center. Direction reads its sign, CompareTo sorts by it, and
        /// GetString index 22 shows it.
        /// </summary>
        public double DistanceOfCenter ;
        /// <summary>
        /// Read from TryParse, written by ToString and copied by Clone. No GetString index shows
        /// it.
        /// </summary>
        public double DH ;
        /// <summary>
        /// Returns the text of one display column for the given index, with precision used as the
        /// numeric format string (for example "0.000"). Angles go through Dms with the caller's
        /// agType. Index 0 and any index outside 1 to 23 give an empty string, so callers can ask
        /// for unused columns without an exception.
        /// </summary>
        public override string GetString(int index, string precision, AngleType agType)
        {
            switch (index)
            {
                case 0:
                    return string.Empty;

                case 1:
                    return PointName;

                case 2:
                    return Xyh.x.ToString(precision);

                case 3:
                    return Xyh.y.ToString(precision);

                case 4:
                    return Xyh.h.ToString(precision);

                case 5:
                    return Dms.ToString(Blh84.B, agType, false, false);

                case 6:
                    return Dms.ToString(Blh84.L, agType, false, false);

                case 7:
                    return Blh84.H.ToString(precision);

                case 8:
                    return AntHeight.ToString(precision);

                case 9:
                    return Xrms.ToString(precision);

                case 10:
                    return Yrms.ToString(precision);

                // Horizontal RMS is the root of the summed squares: Xrms 0.003 and Yrms 0.004 give
                // sqrt(0.000009 + 0.000016) = 0.005.
                case 11:
                    return Math.Sqrt(Xrms * Xrms + Yrms * Yrms).ToString(precision);

                case 12:
                    return Hrms.ToString(precision);

                case 13:
                    return Info.TypeToExplaination(Solution);

                case 14:
                    return this.StoreTime[0];

                case 15:
                    return this.StoreTime[1];

                case 16:
                    return this.Description;

                case 17:
                    return this.DiffAge.ToString();

                case 18:
                    return this.Svs.ToString();

                case 19:
                    return this.SvsShared.ToString();

                case 20:
                    return this.Pdop.ToString(precision);

                case 21:
                    return this.Station.ToString(precision);

                case 22:
                    return this.DistanceOfCenter.ToString(precision);

                // Shows the same height as index 4, with the same formatting.
                case 23:
                    return this.Xyh.h.ToString(precision);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change the returned list without
        /// affecting later calls. It holds 25 header strings, the last one empty.
        /// </summary>
        public override List<string> InitialInPutList()
        {
            List<string> list = new List<string>();
            string[] collection = new string[]
			{
				"序号",
				"平面闭合差(cm)",
				"高程闭合差(cm)",
				"闭合比",
				"测量精度等级",
				"测站数",
				"观测秒数",
				"理论超限最小测站数",
				"实际测站数",
				"超限测站数",
				"往返测标准ង",
				"往返测实际鳄",
				"两次高差较差限差允n",
				"最大较差",
				"起点X",
				"起点Y",
				"起点H",
				"终点X",
				"终点Y",
				"终点H",
				"起算高等级",
				"起算高等级件数",
				"精度",
				"往返测不符值",
				""
			};
            list.AddRange(collection);
            return list;
        }

        public override string TagString
        {
            get
            {
                return "CrossSectionPoint";
            }
        }

        /// <summary>
        /// The StoreTime initializer writes into the array that the new instance already holds
        /// rather than assigning a new array. That array must therefore exist with at least two
        /// slots after construction, or Clone throws. Blh84 and Xyh are copied by plain assignment.
        /// </summary>
        public override object Clone()
        {
            return new CrossSectionPoint
            {
                PointName = this.PointName,
                Blh84 = this.Blh84,
                Xyh = this.Xyh,
                Xrms = this.Xrms,
                Yrms = this.Yrms,
                Hrms = this.Hrms,
                AntHeight = this.AntHeight,
                Solution = this.Solution,
                Description = this.Description,
                StoreTime =
				{
					[0] = this.StoreTime[0],
					[1] = this.StoreTime[1]
				},
                AverageTimes = this.AverageTimes,
                Svs = this.Svs,
                Pdop = this.Pdop,
                DH = this.DH,
                DistanceOfCenter = this.DistanceOfCenter,
                Station = this.Station,
                xyhToStation = this.xyhToStation
            };
        }

        /// <summary>
        /// Writes one tab-separated line with the columns of TryParse's version 3 (the collection
        /// writes it with commas) and one more. The last column is xyhToStation minus Station
        /// rounded to three decimals, for example 105.1234 - 105.1 gives "0.023".
        /// </summary>
        public override string ToString()
        {
            // Numbers use the parameterless double.ToString, which follows the current culture.
            // That is the same culture that double.Parse in TryParse reads with.
            return string.Concat(new string[]
			{
				this.PointName,
				"\t",
				(this.Xyh.x).ToString(),
				"\t",
				(this.Xyh.y).ToString(),
				"\t",
				(this.Xyh.h).ToString(),
				"\t",
				Dms.ToString(this.Blh84.B, Dms.StringType.dmsMarker, true, true),
				"\t",
				Dms.ToString(this.Blh84.L, Dms.StringType.dmsMarker, true, false),
				"\t",
				(this.Blh84.H).ToString(),
				"\t",
				(this.AntHeight).ToString(),
				"\t",
				(this.Xrms).ToString(),
				"\t",
				(this.Yrms).ToString(),
				"\t",
				(this.Hrms).ToString(),
				"\t",
				Info.TypeToExplaination(this.Solution),
				"\t",
				this.StoreTime[0],
				"\t",
				this.StoreTime[1],
				"\t",
				this.Description,
				"\t",
				(this.DistanceOfCenter).ToString(),
				"\t",
				(this.Svs).ToString(),
				"\t",
				(this.Pdop).ToString(),
				"\t",
				(this.DH).ToString(),
				"\t",
				(this.Station).ToString(),
				"\t",
				(this.xyhToStation).ToString(),
				"\t",
				(this.xyhToStation - this.Station).ToString("0.000")
			});
        }

        /// <summary>
        /// Always assigns a new point to newHDPoint before parsing, so the out value is never null,
        /// even when the result is false.
        /// </summary>
        public static bool TryParse(int version, string line, out CrossSectionPoint newHDPoint)
        {
            newHDPoint = new CrossSectionPoint();
            // Only commas separate fields, and fields are taken by position. Columns beyond those
            // a version reads are ignored.
            string[] array = line.Split(new char[]
			{
				','
			});
            try
            {
                switch (version)
                {
                    // Version 1 needs 18 columns. DH is at index 16 and Station at index 17, and
                    // Svs, Pdop and xyhToStation keep their default values.
                    case 1:
                        newHDPoint.PointName = array[0];
                        newHDPoint.Xyh.x = double.Parse(array[1]);
                        newHDPoint.Xyh.y = double.Parse(array[2]);
                        newHDPoint.Xyh.h = double.Parse(array[3]);
                        Dms.FromString(array[4], Dms.StringType.dmsMarker, true, out newHDPoint.Blh84.B);
                        Dms.FromString(array[5], Dms.StringType.dmsMarker, true, out newHDPoint.Blh84.L);
                        newHDPoint.Blh84.H = double.Parse(array[6]);
                        newHDPoint.AntHeight = double.Parse(array[7]);
                        newHDPoint.Xrms = double.Parse(array[8]);
                        newHDPoint.Yrms = double.Parse(array[9]);
                        newHDPoint.Hrms = double.Parse(array[10]);
                        newHDPoint.Solution = Info.ExplainationToType(array[11]);
                        newHDPoint.StoreTime[0] = array[12];
                        newHDPoint.StoreTime[1] = array[13];
                        newHDPoint.Description = array[14];
                        newHDPoint.DistanceOfCenter = double.Parse(array[15]);
                        newHDPoint.DH = double.Parse(array[16]);
                        newHDPoint.Station = double.Parse(array[17]);

                        break;

                    // Version 2 needs 20 columns. It inserts Svs and Pdop at indexes 16 and 17,
                    // which moves DH to 18 and Station to 19.
                    case 2:
                        newHDPoint.PointName = array[0];
                        newHDPoint.Xyh.x = double.Parse(array[1]);
                        newHDPoint.Xyh.y = double.Parse(array[2]);
                        newHDPoint.Xyh.h = double.Parse(array[3]);
                        Dms.FromString(array[4], Dms.StringType.dmsMarker, true, out newHDPoint.Blh84.B);
                        Dms.FromString(array[5], Dms.StringType.dmsMarker, true, out newHDPoint.Blh84.L);
                        newHDPoint.Blh84.H = double.Parse(array[6]);
                        newHDPoint.AntHeight = double.Parse(array[7]);
                        newHDPoint.Xrms = double.Parse(array[8]);
                        newHDPoint.Yrms = double.Parse(array[9]);
                        newHDPoint.Hrms = double.Parse(array[10]);
                        newHDPoint.Solution = Info.ExplainationToType(array[11]);
                        newHDPoint.StoreTime[0] = array[12];
                        newHDPoint.StoreTime[1] = array[13];
                        newHDPoint.Description = array[14];
                        newHDPoint.DistanceOfCenter = double.Parse(array[15]);
                        newHDPoint.Svs = double.Parse(array[16]);
                        newHDPoint.Pdop = double.Parse(array[17]);
                        newHDPoint.DH = double.Parse(array[18]);
                        newHDPoint.Station = double.Parse(array[19]);
                        break;

                    // Version 3 is version 2 plus xyhToStation at index 20, so it needs 21
                    // columns. These are the first 21 columns that ToString writes.
                    case 3:
                        newHDPoint.PointName = array[0];
                        newHDPoint.Xyh.x = double.Parse(array[1]);
                        newHDPoint.Xyh.y = double.Parse(array[2]);
                        newHDPoint.Xyh.h = double.Parse(array[3]);
                        Dms.FromString(array[4], Dms.StringType.dmsMarker, true, out newHDPoint.Blh84.B);
                        Dms.FromString(array[5], Dms.StringType.dmsMarker, true, out newHDPoint.Blh84.L);
                        newHDPoint.Blh84.H = double.Parse(array[6]);
                        newHDPoint.AntHeight = double.Parse(array[7]);
                        newHDPoint.Xrms = double.Parse(array[8]);
                        newHDPoint.Yrms = double.Parse(array[9]);
                        newHDPoint.Hrms = double.Parse(array[10]);
                        newHDPoint.Solution = Info.ExplainationToType(array[11]);
                        newHDPoint.StoreTime[0] = array[12];
                        newHDPoint.StoreTime[1] = array[13];
                        newHDPoint.Description = array[14];
                        newHDPoint.DistanceOfCenter = double.Parse(array[15]);
                        newHDPoint.Svs = double.Parse(array[16]);
                        newHDPoint.Pdop = double.Parse(array[17]);
                        newHDPoint.DH = double.Parse(array[18]);
                        newHDPoint.Station = double.Parse(array[19]);
                        newHDPoint.xyhToStation  = double.Parse(array[20]);
                        break;
                }
                return true;
            }
            catch
            {
                // Reached when a line has too few columns (IndexOutOfRangeException) or a number
                // fails double.Parse. The fields filled before the failure stay set on newHDPoint.
                return false;
            }
        }

        /// <summary>
        /// In this class, it is read only by ToString, which also writes xyhToStation minus
        /// Station. It is also copied by Clone and set only by version 3 of TryParse.
        /// </summary>
        public double xyhToStation;

        /// <summary>
        /// Orders points by DistanceOfCenter alone: offsets -3, 0 and 2 sort in that order. Two
        /// points with equal offsets compare as 0 whatever their other fields. other must not be
        /// null, because its field is read directly.
        /// </summary>
        public int CompareTo(CrossSectionPoint other)
        {
            return this.DistanceOfCenter.CompareTo(other.DistanceOfCenter);
        }
    }
}
