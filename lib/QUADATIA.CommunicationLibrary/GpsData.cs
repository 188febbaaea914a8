/*
 * Bundles the latest GPS readings, each in its own RealTimeData wrapper with its own TimeOut:
 * position, per-satellite ephemeris keyed by int, PDOP, base position, time, receiver information,
 * GST error figures, the DOP set and base distance. The constructor creates all nine wrappers. It
 * gives position, PDOP, RMS, DOP and base distance a TimeOut of 5 and ephemeris 30, while base
 * position, time and information get -1. Reading Position merges the horizontal and height RMS
 * from Rms into the position data, but only when a new GST value has arrived and m_rms_from_gst is
 * set. Subclasses switch that flag to control the merge. Reset clears every GetNew flag so that
 * the next incoming value shows as new.
 */
#region Using directives
using System;
using System.Collections.Generic;

using QUADATIA.Data;


#endregion

namespace QUADATIA.CommunicationLibrary
{
    public class GpsData:IDataType
    {
        private RealTimeData<GpsPoint> m_gps_pos;
        private RealTimeData<Dictionary<int, satellite>> m_gps_eph;
        private RealTimeData<double> m_gps_pdop;
        private RealTimeData<BasePoint> m_gps_basepos;
        private RealTimeData<DateTime> m_gps_time;
        private RealTimeData<GpsInformation> m_gpsinformationData;
        private RealTimeData<GST> m_rms;
        private RealTimeData<Dop> m_dop;
        private RealTimeData<XYZ> m_basedis;
        public bool IsVerified = false;
        /// <summary>
        /// Read only by the Position getter: when false, the Rms values are left out of Position.
        /// </summary>
        protected bool m_rms_from_gst = true;//solve trimble issue. for trimble. m_rms_from_gst=false
        public GpsData()
        {
            this.m_gps_pos = new RealTimeData<GpsPoint>();
            this.m_gps_eph = new RealTimeData<Dictionary<int, satellite>>();
            this.m_gps_pdop = new RealTimeData<double>();
            this.m_gps_basepos = new RealTimeData<BasePoint>();
            this.m_gps_time = new RealTimeData<DateTime>();
            this.m_gpsinformationData = new RealTimeData<GpsInformation>();
            this.m_rms = new RealTimeData<GST>();
            this.m_dop = new RealTimeData<Dop>();
            this.m_basedis = new RealTimeData<XYZ>();
            this.m_gps_pos.TimeOut = 5;
            this.m_gps_eph.TimeOut = 30;
            this.m_gps_basepos.TimeOut = -1;
            this.m_gps_pdop.TimeOut = 5;
            this.m_gps_time.TimeOut = -1;
            this.m_gpsinformationData.TimeOut = -1;
            this.m_rms.TimeOut = 5;
            this.m_dop.TimeOut = 5;
            this.m_basedis.TimeOut = 5;

        }
        /// <summary>
        /// Position
        /// </summary>
        public virtual RealTimeData<GpsPoint> Position
        {                       
            get
            {
                // GetNew on Rms is not cleared here, so every Position read keeps copying the same
                // RMS values until Reset runs. The values are written into the data held by
                // m_gps_pos.
                if (this.m_rms.GetNew && this.m_rms_from_gst)
                {
                    this.m_gps_pos.Data.XRms = this.m_rms.Data.xrms;
                    this.m_gps_pos.Data.YRms = this.m_rms.Data.yrms;
                    this.m_gps_pos.Data.HRms = this.m_rms.Data.hrms;
                }            
                return this.m_gps_pos;
            }
            protected set
            {
                // Replacing the wrapper also replaces its TimeOut, so the constructor's value of 5
                // no longer applies.
                this.m_gps_pos = value;
            }
        }
        /// <summary>
        /// ephemeris
        /// </summary>
        public virtual RealTimeData<Dictionary<int, satellite>> Ephemeris
        {
            get
            {
                return this.m_gps_eph;
            }
            protected set
            {
                this.m_gps_eph = value;
            }
        }
        /// <summary>
        /// PDOP
        /// </summary>
        public virtual RealTimeData<double> Pdop
        {
           
            get
            {
                return this.m_gps_pdop;
            }
            protected set
            {
                this.m_gps_pdop = value;
            }
        }
        /// <summary>
        /// base position
        /// </summary>
        public virtual RealTimeData<BasePoint> BasePos
        {
            
            get
            {
                return this.m_gps_basepos;
            }
            protected set
            {
                this.m_gps_basepos = value;
            }
        }
        /// <summary>
        /// GPS Time
        /// </summary>
        public virtual RealTimeData<DateTime> Time
        {
            
            get
            {
                return this.m_gps_time;
            }
            protected set
            {
                this.m_gps_time = value;
            }
        }
        /// <summary>
        /// Unlike the other wrappers, this one can be replaced by any caller, not only by
        /// subclasses.
        /// </summary>
        public RealTimeData<GpsInformation> GpsInformation 
        {   set
            {
                this.m_gpsinformationData = value;
            }
            get
            {
                return this.m_gpsinformationData;
            }  
        }
	    public RealTimeData<GST> Rms 
	    {  protected set
            { this.m_rms = value; }
	        get
	        { return this.m_rms; }
	    }

        public RealTimeData<Dop> DOP
        {
            protected set
            {
                this.m_dop = value;
            }
            get
            {
                return this.m_dop;
            }        
        }
        /// <summary>
        /// 基站与静态基站距离
        /// </summary>
        public RealTimeData<XYZ> BaseDistance
        {
            protected set
            {
                this.m_basedis = value;
            }
            get
            {
                return m_basedis;
            }
          
        }
	
        /// <summary>
        /// The base class reports true; TrimbleData overrides it to report false.
        /// </summary>
        public virtual bool IsBasePos
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Only the GetNew flags are cleared; the stored Data values and TimeOut settings are kept.
        /// </summary>
        public virtual void Reset()
        {
            this.m_gps_pos.GetNew = false;
            this.m_gps_eph.GetNew = false;
            this.m_gps_basepos.GetNew = false;
            this.m_gps_pdop.GetNew = false;
            this.m_gps_time.GetNew = false;
            this.m_gpsinformationData.GetNew = false;
            this.m_rms.GetNew = false;
            this.m_dop.GetNew = false;
            this.m_basedis.GetNew = false;
        }
    }
}
