/*
 * Holds receiver data: tracking status for each channel, satellite visibility split by
 * constellation, a best-position solution and version details. TrackStatus and SatVisItem use the
 * same rule to turn the stored Prn into a number within its constellation. Bestpos and OemVersion
 * can be cloned.
 */
using System;
using System.Collections.Generic;

namespace QUADATIA.CommunicationLibrary
{
    public struct TrackStatus
    {
        public int Prn;
        public double L1Snr;
        public double L2Snr;
        public SvType svType;
        /// <summary>
        /// Subtracts a fixed offset that depends on the constellation. A GLONASS entry with Prn 40
        /// gives 3, and an SBAS entry with Prn 120 gives 1. GPS and any other type return Prn
        /// unchanged.
        /// </summary>
        public int PrnReal
        {
            get
            {
                switch (svType)
                {
                    case SvType.GPS:
                        return Prn;
                    case SvType.GLONASS:
                        return Prn - 37;
                    case SvType.SBAS:
                        return Prn - 119;

                    default:
                        return Prn;
                }
            }
        }
        public TrackLockStatus L1LockStatus;
        public TrackLockStatus L2LockStatus;
        /// <summary>
        /// Shows only Prn and L2Snr, for example "12 snr:45".
        /// </summary>
        public override string ToString()
        {
            return Prn.ToString() + " snr:" + L2Snr.ToString();
        }
    }
    /// <summary>
    /// A named List&lt;TrackStatus&gt;; NovAtelData uses it as the payload type of TrackSts.
    /// </summary>
    public class TrackStatusCollection : List<TrackStatus>
    {
        public TrackStatusCollection() { }
    }
    public class SatVis
    {
        public List<SatVisItem> GpsItems= new List<SatVisItem>();
        public List<SatVisItem> GlonassItems= new List<SatVisItem>();
        public List<SatVisItem> SbasItems= new List<SatVisItem>();
        /// <summary>
        /// Empties all three lists but keeps the same list objects, so references held elsewhere
        /// see them empty.
        /// </summary>
        public void ResetData()
        {
            GpsItems.Clear();
            GlonassItems.Clear();
            SbasItems.Clear();
        }
    }
    public struct SatVisItem
    {
        public int Prn;
        public double Azimuth;
        public double Elevation;
        public double TDop;
        public double ADop;
        public SvType svType;
        /// <summary>
        /// Uses the same offsets as TrackStatus.PrnReal; if one changes, the other must change too,
        /// or the two will disagree.
        /// </summary>
        public int PrnReal
        {
            get
            {
                switch (svType)
                {
                    case SvType.GPS:
                        return Prn;
                    case SvType.GLONASS:
                        return Prn - 37;
                    case SvType.SBAS:
                        return Prn - 119;

                    default:
                        return Prn;
                }
            }
        }
    }
    public struct Bestpos :ICloneable
    {
        public BestposSolutionState Solution;
        public BestposPositionType PosType;
        public QUADATIA.Data.BLH Blh;
        public double undulation;
        public double XRms;
        public double YRms;
        public double HRms;
        public string BaseID;
        public int Differential_age;
        public int Solution_age;
        public int TrackedSatellite;
        public int SolutionUsedSatellite;
        public int obs;
        public int multi;
        public SingleUseMask singleMask;
        public byte SatelliteStatus;
        public Bestpos(BestposSolutionState sol, BestposPositionType pt, QUADATIA.Data.BLH blhPos, double u,
            double xr, double yr, double hr, string id,
            int age_diff, int age_sol, int trackSv, int solSv, int o, int m
            , SingleUseMask sm, byte ss)
        {
            Solution = sol;
            PosType = pt;
            Blh = blhPos;
            undulation=u;
            XRms=xr;
            YRms=yr;
            HRms = hr;
            BaseID = id;
            Differential_age = age_diff;
            Solution_age = age_sol;
            TrackedSatellite = trackSv;
            SolutionUsedSatellite = solSv;
            obs = o;
            multi = m;
            singleMask = sm;
            SatelliteStatus = ss;
        }
        #region ICloneable 成员

        /// <summary>
        /// Rebuilds the struct from its own values and returns it boxed. The BaseID string is
        /// shared, which is harmless because strings are immutable.
        /// </summary>
        public object Clone()
        {
            return new Bestpos(Solution,PosType,Blh,undulation,XRms,YRms,HRms,BaseID,
                Differential_age,Solution_age,TrackedSatellite,SolutionUsedSatellite,
                obs,multi,singleMask,SatelliteStatus);
        }

        #endregion
    }
    public class OemVersion:ICloneable
    {
        public string Model=string.Empty;
        public string SN=string.Empty;
        public string HardWareVersion=string.Empty;
        public string FirmWareVersion=string.Empty;
        public string BootCodeVersion=string.Empty;
        public string FirmWareCompileDate=string.Empty;
        public string FirmWareCompileTime=string.Empty;
        public double Ecutoff;
        /// <summary>
        /// In and out types default to NovAtel and the baud rate to 19200 unless the long
        /// constructor sets them.
        /// </summary>
        public RefType InType=RefType.NovAtel;
        public RefType OutType=RefType.NovAtel;
        public ulong DiffBaudRate = 19200;
        public bool SupportGlonass
        {
            get
            {
                // True when Model contains an upper-case 'G' anywhere. The test is case-sensitive,
                // and an empty Model gives false.
                return (Model.IndexOf('G') != -1);
            }
        }
        public static readonly string[] RefTypeStrings = new string[] { "CMR", "RTCM", "RTCMV3", "RTCA", "NovAtel" };

        public OemVersion()
        {}
        public OemVersion(string m, string sn, string hwv, string fwv,string bcv, string fwcd,
            string fwct, double eo, RefType i, RefType o, ulong b)
        {
            this.Model=m;
            this.SN=sn;
            this.HardWareVersion=hwv;
            this.FirmWareVersion=fwv;
            this.BootCodeVersion=bcv;
            this.FirmWareCompileDate=fwcd;
            this.FirmWareCompileTime=fwct;
            this.Ecutoff=eo;
            this.InType=i;
            this.OutType=o;
            this.DiffBaudRate=b;
        }
        #region ICloneable 成员

        /// <summary>
        /// Passes every field to the long constructor, so the copy is a separate object with the
        /// same values.
        /// </summary>
        public object Clone()
        {
            return new OemVersion(Model, SN, HardWareVersion, FirmWareVersion,
                BootCodeVersion, FirmWareCompileDate, FirmWareCompileTime,
                Ecutoff, InType, OutType, DiffBaudRate);
        }

        #endregion
    }
}
