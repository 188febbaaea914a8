/*
 * A GpsData variant that keeps RMS merging off, switching it on only for the length of a single
 * Position read and only when not in base mode. It stores a fixed base BLH and reports IsBasePos
 * as false.
 */
using QUADATIA.Data;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 这个类主要实现了Gps数据的获取，用于测量比较的时候，主机接受数据
    /// </summary>
    public  class TrimbleData:GpsData
    {
        public bool m_bl_IsBase = false;
        internal BLH m_pos_H;
        /// <summary>基站模式下固定的基站位置（m_pos_H）</summary>
        public BLH BasePosition { get { return m_pos_H; } set { m_pos_H = value; } }
        public TrimbleData()
        {
            this.m_rms_from_gst = false;
        }
        public override bool IsBasePos
        {
            get
            {
                return false;
            }
        }
        public override RealTimeData<GpsPoint> Position
        {
            get
            {
                if (!this.m_bl_IsBase)
                {
                    this.m_rms_from_gst = true;
                }
                // The flag is set back to false right after the base read, so RMS merging never
                // stays on between reads.
                RealTimeData<GpsPoint> result = base.Position;
                this.m_rms_from_gst = false;
                return result;
            }
            protected set
            {
                base.Position = value;
            }
        }
       
    }
}
