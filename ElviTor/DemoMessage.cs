/*
 * Simulates GPS fixes for a demo mode. The static settings (speed, jitter range, direction mode,
 * map direction, road use) control how GetNextPos moves a latitude/longitude/height triple on each
 * call. In Road mode the position is read from the road alignment or the staking section at a
 * running milestone. Every other mode steps B and L by an angle. Each successful step then gets
 * random jitter. Begin passes GetNextPos and the fixed start point Blh to the GPS object's
 * RunDemo, and End stops it; all settings are shared static state, so a change takes effect on the
 * next call.
 */
using System;
using QUADATIA.Data;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    /// <summary>
    /// 用于产生Demo数据的方法。
    /// </summary>
    public class DemoMessage
    {
        /// <summary>
        /// 每米对应的弧度（地球半径的倒数）。
        /// </summary>
        const double InverseEarthRadius = 1.0 / 6378137.0;

        /// <summary>
        /// 速度，单位为m。默认没50mS移动一次。
        /// </summary>
        static double speed = 5.0e-2;

        /// <summary>
        /// 向周围抖动多少，单位是m。
        /// </summary>
        static double range = 3e-2;

        /// <summary>
        /// 模拟运动的方向。
        /// </summary>
        static double azimuth = 0.0;

        /// <summary>
        /// 道路模式
        /// </summary>
        static bool useRoad = true;

        /// <summary>
        /// 速度随机
        /// </summary>
        static bool randomSpeed = false;

        /// <summary>
        /// 范围随机。
        /// </summary>
        static bool randomRange = false;

        /// <summary>
        /// 此里程。
        /// </summary>
        static double milestone = 0;

        /// <summary>
        /// 模式
        /// </summary>
        static EmDirectionMode directionMode = EmDirectionMode.Random;

        /// <summary>
        /// 地图方向。
        /// </summary>
        static EmDirectionMap directionMap = EmDirectionMap.N;

        /// <summary>
        /// 一个随机对象。
        /// </summary>
        static Random random = new Random(Environment.TickCount);

        static DemoMessage()
        {
            // The static constructor runs before any static member is used, so Blh holds this
            // start point by the time Begin reads it.
            Blh = default(BLH);
            Xyh = default(XYH);
            Blh.B = 0.40142572795869574;
            Blh.L = 1.9896753472735356;
            Blh.H = 0.0;
            // Converts the start point to plane coordinates into Xyh; this class never reads Xyh
            // itself.
            Document.BLH2XYh(Blh, ref Xyh);
        }

        public bool IsDemoNow
        {
            get
            {
                // Instance property, unlike the rest of the class; it only reports the GPS
                // object's demo flag.
                return Document.EnvironmentSet.Gps.IsDemo;
            }
        }
        /// <summary>
        /// 用于模拟的第一个点。
        /// </summary>
        public static BLH Blh;

        /// <summary>
        /// 用于模拟的第一个点。
        /// </summary>
        public static XYH Xyh;

        /// <summary>
        /// 模拟运动的方向。
        /// </summary>
        public static double Azi
        {
            get { return azimuth; }
            set { azimuth = value; }
        }

        /// <summary>
        /// 速度，单位为m。
        /// </summary>
        public static double Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// 向周围抖动多少，单位是m。
        /// </summary>
        public static double Range
        {
            get { return range; }
            set { range = value; }
        }

        /// <summary>
        /// 使用道路。
        /// </summary>
        public static bool Road
        {
            get { return useRoad; }
            set { useRoad = value; }
        }

        /// <summary>
        /// 里程。
        /// </summary>
        public static double Milestone
        {
            get { return milestone; }
            set { milestone = value; }
        }

        /// <summary>
        /// 方向模式
        /// </summary>
        public static EmDirectionMode DirectionMode 
        {
            get { return directionMode; }
            set { directionMode = value; }
        }

        /// <summary>
        /// 方向映射模式。
        /// </summary>
        public static EmDirectionMap DirectionMap 
        {
            get { return directionMap; }
            set { directionMap = value; }
        }
        

        /// <summary>
        /// 速度随机。
        /// </summary>
        public static bool RandSpeed
        {
            get { return randomSpeed; }
            set { randomSpeed = value; }
        }

        /// <summary>
        /// 范围随机。
        /// </summary>
        public static bool RandRange
        {
            get { return randomRange; }
            set { randomRange = value; }
        }

        /// <summary>
        /// 依据经纬度和时间取得一个位置。
        /// </summary>
        /// <param name="B">纬度</param>
        /// <param name="L">经度。</param>
        /// <param name="H">大地高。</param>
        public static void GetNextPos(ref double B, ref double L, ref double H)
        {
            // The random values lie in [0, 1) and are written back into the fields, so Range and
            // Speed afterwards return the last random value, not what was set.
            if (randomRange) range = random.NextDouble();
            if (randomSpeed) speed = random.NextDouble();
            double step = speed;
            // Null Sections leaves the count at 0, which sends road mode to the default fix.
            int sectionCount = 0;
            if(Document.SurveySet.RoadAlignment.Sections != null)
            {
                sectionCount = Document.SurveySet.RoadAlignment.Sections.Length;
            }

            if (directionMode == EmDirectionMode.Road)
            {
                if (useRoad)
                {
                    if (sectionCount > 0)
                    {
                        // The milestone advances before the bounds check and is never reset here,
                        // so once past the end every later call returns the default fix until
                        // Milestone is set again.
                        milestone += step;
                        // Valid span runs from the first section's start to the last section's
                        // end, e.g. first L0 100, last L0 400 with Length 50 gives [100, 450].
                        if(milestone >= Document.SurveySet.RoadAlignment.Sections[0].L0
                            && milestone <= Document.SurveySet.RoadAlignment.Sections[sectionCount - 1].L0
                            + Document.SurveySet.RoadAlignment.Sections[sectionCount-1].Length)
                        {
                            double x1=0, y1 = 0, H1 = 0;
                            Document.SurveySet.RoadAlignment.GetPosAtL(milestone, ref x1, ref y1);
                            // B and L are replaced rather than incremented; the converted height
                            // goes to H1 and is dropped, so H only changes through the jitter
                            // below.
                            Document.xyh2BLH(x1, y1, 0.0, ref B, ref L, ref  H1);
                        }
                        else
                        {
                            // Returning here skips the jitter, so the default fix is passed on
                            // unchanged.
                            QuadatiaGps.DefaultGnp(ref B, ref L, ref H);
                            return;
                        }
                    }
                    else
                    {
                        QuadatiaGps.DefaultGnp(ref B, ref L, ref H);
                        return;
                    }
                }
                else
                {
                    if (Document.SurveySet.StakingSection.Sections != null)
                    {
                        milestone += step;
                        // Both bounds come from Sections[0] only, so the staking path is limited
                        // to the first section.
                        if (milestone >= Document.SurveySet.StakingSection.Sections[0].L0
                            && milestone <= Document.SurveySet.StakingSection.Sections[0].L0
                            + Document.SurveySet.StakingSection.Sections[0].Length)
                        {
                            double x1 = 0, y1 = 0, H1 = 0;
                            Document.SurveySet.StakingSection.GetPosAtL(milestone, ref x1, ref y1);
                            Document.xyh2BLH(x1, y1, 0.0, ref B, ref L, ref  H1);
                        }
                        else
                        {
                            QuadatiaGps.DefaultGnp(ref B, ref L, ref H);
                            return;
                        }
                    }
                    else
                    {
                        QuadatiaGps.DefaultGnp(ref B, ref L, ref H);
                        return;
                    }
                }
            }
            else 
            {
                if (directionMode == EmDirectionMode.Map)
                {
                    switch (directionMap)
                    {
                        case EmDirectionMap.N:
                            // Each compass direction changes one coordinate by the same angle step
                            // × InverseEarthRadius, whether B or L.
                            B += InverseEarthRadius*step;    break;
                        case EmDirectionMap.S:
                            B -= InverseEarthRadius * step; break;
                        case EmDirectionMap.E:
                            L += InverseEarthRadius * step;   break;
                        case EmDirectionMap.W:
                            L -= InverseEarthRadius * step; break;
                        default:
                            break;
                    }
                }
                else if (directionMode == EmDirectionMode.User)
                {
                    // Azimuth is in radians with its cosine going to B and its sine to L, so 0
                    // moves north and π/2 east; e.g. π/2 with step 0.05 adds about 7.84e-9 to L
                    // and nothing to B.
                    double x = Math.Cos(azimuth) * step, y = Math.Sin(azimuth)* step;
                    B += InverseEarthRadius * x;
                    L += InverseEarthRadius * y;
                }
                else if (directionMode == EmDirectionMode.Random)
                {
                    // A fresh heading, uniform over [0, 2π), is drawn on every call, so the track
                    // is a random walk.
                    double a = 2.0 * Math.PI * random.NextDouble();
                    double x = Math.Cos(a) * step, y = Math.Sin(a) * step;
                    B += InverseEarthRadius * x;
                    L += InverseEarthRadius * y;
                }
                else
                {
                    // Any mode not handled above falls back to the default fix without jitter.
                    QuadatiaGps.DefaultGnp(ref B, ref L, ref H);
                    return;
                }
            }
            // Jitter: for each of B, L and H a sign is chosen with even odds and a size uniform in
            // [0, range). For B and L it is turned into radians, while H gets it in metres, e.g.
            // range 0.03 moves B by at most about 4.7e-9.
            double d = 0.0;
            double m = 1.0;
            m = 1.0; 
            if (random.NextDouble() > 0.5) m = -1.0;
            d = range * random.NextDouble();
            B+=InverseEarthRadius * m * d;
            m = 1.0; if (random.NextDouble() > 0.5) m = -1.0;
            d = range * random.NextDouble();
            L+=InverseEarthRadius * m * d;
            m = 1.0; if (random.NextDouble() > 0.5) m = -1.0;
            H+=m * range * random.NextDouble();
        }

        /// <summary>
        /// 开始运行GPS演示模式。
        /// </summary>
        public static void Begin()
        {
            // GetNextPos is the callback that RunDemo uses; it updates the passed coordinates in
            // place, starting from Blh.
            Document.EnvironmentSet.Gps.RunDemo(GetNextPos, Blh.B, Blh.L, Blh.H);
        }

        /// <summary>
        /// 结束GPS演示模式
        /// </summary>
        public static void End()
        {
            // Stops the run started by Begin.
            Document.EnvironmentSet.Gps.StopDemo();
        }

        /// <summary>
        /// 方向模式。
        /// </summary>
        public enum EmDirectionMode
        {
            /// <summary>
            /// Road follows the alignment or staking section by milestone, Map steps along one
            /// compass direction, User follows Azi, and Random takes a new heading each step.
            /// </summary>
            Road, Map, User, Random
        }

        /// <summary>
        /// 地图方向。
        /// </summary>
        public enum EmDirectionMap
        {
            N, E, W, S
        }
    }
}
