/*
 * Extends ProtocolGps for a receiver that also sends a $PCSI status sentence and takes text
 * commands through WriteLine. SearchOne first lets base.SearchOne work on the shared input byte
 * list. It then cuts one complete $PCSI line out of what remains and stores it in PCsiInfo.
 * Analyze is meant to run after that: it parses each pending inherited buffer (GGA, GSA, the GSV
 * batch, ZDA, GST) and PCsiInfo into the shared Msg object, sets the matching GetNew flag, and
 * nulls or clears the buffer so it is parsed once. PCSI results are passed to GetPCSIInfo handlers
 * rather than stored. The other overrides build command strings, mostly from
 * CommonMethod.DecryptString, and either just write them or, in SetBase and TestConnect, check the
 * reply.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO.Ports;
using QUADATIA;
using System.Windows.Forms;
using System.Threading;
using QUADATIA.CommunicationLibrary.Properties;

namespace QUADATIA.CommunicationLibrary
{
    public class ProtocolCSI : ProtocolGps
    {
        /// <summary>
        /// Signature for GetPCSIInfo subscribers; each parsed $PCSI sentence arrives as a fresh
        /// PCSIData instance.
        /// </summary>
        public delegate void GetPCSIInfoHandler(PCSIData pcsidata);
        /// <summary>
        /// Raised from Analyze, on whatever thread calls Analyze, once for each $PCSI sentence
        /// whose channel field matches one of the two known values.
        /// </summary>
        public event GetPCSIInfoHandler GetPCSIInfo;

        /// <summary>
        /// The four constructors differ only in the transport type and in whether a GpsData is
        /// supplied; without one, a new empty GpsData becomes Msg. Each one ends with
        /// SetInitializeFlag.
        /// </summary>
        public ProtocolCSI(ICommunication comm)
            : base(new GpsData(), comm)
        {
            SetInitializeFlag();
        }
        public ProtocolCSI(SerialPort comm)
            : base(new GpsData(), comm)
        {
            SetInitializeFlag();
        }
        public ProtocolCSI(GpsData msg, ICommunication comm)
            : base(msg, comm)
        {
            SetInitializeFlag();
        }
        public ProtocolCSI(GpsData msg, SerialPort comm)
            : base(msg, comm)
        {
            SetInitializeFlag();
        }

        /// <summary>
        /// Runs after the field initializers, which set NeedInitializeGps to true before the base
        /// constructor, so only Windows CE keeps the initialization command enabled; on other
        /// platforms callers must set the field back to true themselves.
        /// </summary>
        private void SetInitializeFlag()
        {
            if (Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                NeedInitializeGps = false;
            }
        }
        /// <summary>
        /// 控制是否上电时发送初始化gps的指令
        /// </summary>
        public bool NeedInitializeGps = true;
        /// <summary>
        /// Holds one raw $PCSI line, including its trailing CR LF, between SearchOne and Analyze;
        /// null means nothing is pending. A second line found before Analyze runs replaces the
        /// first.
        /// </summary>
        protected byte[] PCsiInfo;

        /// <summary>
        /// 从输入流中获得一条完整的gps语句
        /// </summary>
        /// <param name="buf">输入流</param>
        public override void SearchOne(List<byte> buf)
        {
            // The base class gets first pass over the same list, so any bytes it removes are gone
            // before the $PCSI search starts.
            base.SearchOne(buf);

            // While the header is being searched, i + 10 must stay below buf.Count. This keeps
            // buf[i + 4] in range and leaves a header in the last ten bytes for a later call when
            // more data has arrived.
            int nStep = 10;
            byte nStatus = 0;
            int nStart = -1;
            for (int i = 0; i + nStep < buf.Count; i++)
            {
                if (nStatus == 0)
                {
                    if (buf[i] == '$'
                        && buf[i + 1] == 'P'
                        && buf[i + 2] == 'C'
                        && buf[i + 3] == 'S'
                        && buf[i + 4] == 'I')
                    {
                        // Once the header is found, the bound drops to 1 so that buf[i + 1] is
                        // always valid during the CR LF search. The search continues from the byte
                        // after the '$'.
                        nStatus = 1;
                        nStart = i;
                        nStep = 1;
                    }
                }
                else if (nStatus == 1)
                {
                    if (buf[i] == '\r' && buf[i + 1] == '\n')
                    {
                        // The length counts from the '$' through the '\n' at i + 1. For example,
                        // with nStart = 0 and '\r' at index 20, it is 21 - 0 + 1 = 22 bytes,
                        // indexes 0 to 21.
                        PCsiInfo = new byte[(i + 1) - nStart + 1];
                        buf.CopyTo(nStart, PCsiInfo, 0, PCsiInfo.Length);
                        // Removes exactly the copied bytes so the next call does not find the same
                        // sentence again. If no CR LF follows, buf and PCsiInfo are left untouched
                        // and the partial sentence waits for more input.
                        buf.RemoveRange(nStart, PCsiInfo.Length);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 解析所有缓存数据
        /// </summary>
        public override void Analyze()
        {
            #region GPGGA

            if (nmeaGGA != null)
            {
                // The GGA block indexes fields up to s[14], so the sentence must split into at
                // least 15 parts. This block has no catch of its own, so a parse exception leaves
                // Analyze with nmeaGGA still set.
                string a = Encoding.ASCII.GetString(nmeaGGA, 0, nmeaGGA.Length);
                string[] s = a.Split(CommonMethod.DecryptString(18024).ToCharArray());

                if (s[1] != string.Empty)
                {
                    // The sentence carries only the time of day. The date comes from the Msg.Time
                    // value already held, normally set earlier by a ZDA sentence. A time field
                    // such as "123519.00" gives hour 12, minute 35 and second (int)19.00 = 19.
                    int nYear = 1981, nMonth = 1, nDay = 1, nHour, nMin, nSec;
                    nHour = (int)MyParse(s[1].Substring(0, 2));
                    nMin = (int)MyParse(s[1].Substring(2, 2));
                    nSec = (int)MyParse(s[1].Substring(4));

                    DateTime nt = Msg.Time.Data;
                    nYear = Msg.Time.Data.Year;
                    nMonth = Msg.Time.Data.Month;
                    nDay = Msg.Time.Data.Day;

                    // Clamps the parts into rough ranges before building the DateTime, because an
                    // out-of-range part would make the DateTime constructor throw.
                    if (nYear < 1981) nYear = 1981;
                    if (nYear > 2100) nYear = 2100;
                    if (nMonth < 1) nMonth = 1;
                    if (nMonth > 12) nMonth = 12;
                    if (nDay < 1) nDay = 1;
                    if (nDay > 31) nDay = 31;
                    if (nHour < 0) nHour = 0;
                    if (nHour > 24) nHour = 24;
                    if (nMin < 0) nHour = 0;
                    if (nMin > 60) nHour = 60;
                    if (nSec < 0) nHour = 0;
                    if (nSec > 60) nHour = 60;
                    this.Msg.Time.Data = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                    this.Msg.Time.GetNew = true;
                }

                if (s[2] == string.Empty)
                {
                    // An empty latitude field sets B to zero instead of keeping the previous
                    // value.
                    Msg.Position.Data.Blh84.B = 0.0f;
                }
                else
                {
                    // Dms.FromString writes the parsed value straight into Blh84.B through the out
                    // argument. The true flag here and the false flag for longitude select
                    // latitude or longitude handling. The sign is flipped afterwards when the
                    // hemisphere field equals either of the two compared strings.
                    QUADATIA.Data.Dms.FromString(s[2], Data.Dms.StringType.NormalString, true, out Msg.Position.Data.Blh84.B);
                    if (s[3] == CommonMethod.DecryptString(18032) || s[3] == CommonMethod.DecryptString(18038))
                        Msg.Position.Data.Blh84.B = -Msg.Position.Data.Blh84.B;
                }

                if (s[4] == string.Empty)
                {
                    Msg.Position.Data.Blh84.L = 0.0f;
                }
                else
                {
                    QUADATIA.Data.Dms.FromString(s[4], Data.Dms.StringType.NormalString, false, out Msg.Position.Data.Blh84.L);
                    if (s[5] == CommonMethod.DecryptString(18044) || s[5] == CommonMethod.DecryptString(18050))
                        Msg.Position.Data.Blh84.L = -Msg.Position.Data.Blh84.L;
                }

                // s[9] is parsed with double.Parse, unlike the other fields that use MyParse. A
                // non-empty value that is not a number therefore throws here.
                Msg.Position.Data.Blh84.H = s[9] == string.Empty ? 0 : double.Parse(s[9]);


                //GPosition Type
                string positionType = s[6];
                // An empty fix-quality field counts as no solution. Two different codes both map
                // to Float. Any code not listed becomes Error.
                if (positionType == "" || positionType == CommonMethod.DecryptString(18056) || positionType == CommonMethod.DecryptString(18062))
                    Msg.Position.Data.PositionType = GpsPositionType.Nosolution;
                else if (positionType == CommonMethod.DecryptString(18068))
                    Msg.Position.Data.PositionType = GpsPositionType.Sbas;
                else if (positionType == CommonMethod.DecryptString(18074))
                    Msg.Position.Data.PositionType = GpsPositionType.Float;
                else if (positionType == CommonMethod.DecryptString(18080))
                    Msg.Position.Data.PositionType = GpsPositionType.Normal;
                else if (positionType == CommonMethod.DecryptString(18086))
                    Msg.Position.Data.PositionType = GpsPositionType.Pseudodifference;
                else if (positionType == CommonMethod.DecryptString(18092))
                    Msg.Position.Data.PositionType = GpsPositionType.Float;
                else if (positionType == CommonMethod.DecryptString(18098))
                    Msg.Position.Data.PositionType = GpsPositionType.Signleheel;
                else if (positionType == CommonMethod.DecryptString(18104))
                    Msg.Position.Data.PositionType = GpsPositionType.Groundcontrollocation;
                else
                    Msg.Position.Data.PositionType = GpsPositionType.Error;

                // Only the first TrackNum slot is written. SharedNum and the Y/H RMS values are
                // reset to zero because this sentence carries only one precision value, which is
                // stored in XRms.
                Msg.Position.Data.TrackNum[0] = (int)MyParse(s[7]);
                Msg.Position.Data.SharedNum = 0;
                Msg.Position.Data.XRms = MyParse(s[8]);
                Msg.Position.Data.undulation = MyParse(s[11]);
                Msg.Position.Data.log = MyParse(s[13]);

                Msg.Position.Data.YRms = Msg.Position.Data.HRms = 0.0f;
                // s[11] is stored as undulation and then added to the height from s[9]. For
                // example, 50.0 plus -20.0 gives a stored H of 30.0.
                Msg.Position.Data.Blh84.H += Msg.Position.Data.undulation;
                Msg.Position.Data.ReferenceStationID = s[14];
                // When the reference station ID in s[14] is one of the strSBASPrns entries, any
                // position type ranked above Groundcontrollocation in the enum is lowered to
                // Groundcontrollocation.
                if (((System.Collections.IList)strSBASPrns).Contains(s[14]) && Msg.Position.Data.PositionType > GpsPositionType.Groundcontrollocation)
                {
                    Msg.Position.Data.PositionType = GpsPositionType.Groundcontrollocation;
                }

                Msg.Position.GetNew = true;
                nmeaGGA = null;
            }
            #endregion

            #region GPGSA
            if (nmeaGSA != null)
            {
                string a = Encoding.ASCII.GetString(nmeaGSA, 0, nmeaGSA.Length);
                // The DOP values are read counting back from the end of the split, so extra fields
                // in the middle do not move them. With 18 parts, PDOP, HDOP and VDOP come from
                // indexes 14, 15 and 16.
                string[] s = a.Split(CommonMethod.DecryptString(18110).ToCharArray());
                try
                {
                    Msg.Pdop.Data = MyParse(s[s.Length - 4]);


                    Msg.DOP.Data.PDop = MyParse(s[s.Length - 4]);
                    Msg.DOP.Data.HDop = MyParse(s[s.Length - 3]);
                    Msg.DOP.Data.VDop = MyParse(s[s.Length - 2]);

                }
                catch (Exception ae)
                {
                    // A parse failure is appended to a log file under QUADATIA_IO.CurrentPath. The
                    // GetNew flags below are still set, so listeners get whatever values were
                    // written before the failure.
                    QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + CommonMethod.DecryptString(18118), CommonMethod.DecryptString(18150) + ae.Message + CommonMethod.DecryptString(18190)
                                                                                                               + ae.StackTrace + CommonMethod.DecryptString(18198));
                }
                Msg.Pdop.GetNew = true;
                Msg.DOP.GetNew = true;
                nmeaGSA = null;
            }
            #endregion

            #region  GPGSV
            // Runs only after IsNmeaGsvComplete marks the batch as finished. The flag is reset at
            // once, so an incomplete batch is not retried until the flag is set again.
            if (nmeaGsvList.Count > 0 && IsNmeaGsvComplete)
            {
                IsNmeaGsvComplete = false;
                // Reads the total-message digit from byte 7 of the first sentence. For a sentence
                // beginning "$GPGSV,3,", that gives '3' - '0' = 3. Only a single digit is read.
                int nAll = nmeaGsvList[0][7] - '0';
                char n1 = (char)nmeaGsvList[0][9];
                string[] strs = null;
                // The batch is converted and the list cleared only if at least nAll sentences are
                // queued. Otherwise strs stays null, nothing is parsed, and the sentences stay in
                // the list.
                if (nmeaGsvList.Count >= nAll)
                {
                    strs = new string[nmeaGsvList.Count];
                    for (int j = 0; j < nmeaGsvList.Count; j++)
                    {
                        strs[j] = Encoding.ASCII.GetString(nmeaGsvList[j], 0, nmeaGsvList[j].Length);
                    }
                    nmeaGsvList.Clear();
                }
                if (strs != null)
                {
                    // These collect the PRNs seen in this batch, one list for each constellation
                    // returned by GetPrnType. They decide below which cached satellites are still
                    // current.
                    List<int> GVPrns = new List<int>();
                    List<int> SVPrns = new List<int>();
                    List<int> RVPrns = new List<int>();
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string[] s = strs[i].Split(CommonMethod.DecryptString(18206).ToCharArray());
                        // Each satellite takes four fields starting at index 4, and five fields
                        // are not satellite data. For example, 21 parts give (21 - 5) / 4 = 4
                        // satellites at indexes 4–7, 8–11, 12–15 and 16–19.
                        for (int j = (s.Length - 5) / 4, k = 0; k < j; k++)
                        {
                            satellite sat = new satellite();
                            // Slots with an empty PRN are skipped, so they are not added to the
                            // per-constellation lists or the ephemeris.
                            if (s[4 * k + 4] != string.Empty)
                            {
                                sat.Prn = (int)MyParse(s[4 * k + 4]);
                                sat.Elevation = (int)MyParse(s[4 * k + 5]);
                                sat.Azimuth = (int)MyParse(s[4 * k + 6]);
                                sat.SignalToNoiseL1 = (int)MyParse(s[4 * k + 7]);
                                GGA_Prn_Type gp = GetPrnType(sat.Prn);
                                switch (gp)
                                {
                                    case GGA_Prn_Type.GPS:
                                        GVPrns.Add(sat.Prn);
                                        break;
                                    case GGA_Prn_Type.SBAS:
                                        SVPrns.Add(sat.Prn);
                                        break;
                                    case GGA_Prn_Type.GLONASS:
                                        RVPrns.Add(sat.Prn);
                                        break;
                                }
                                // An existing entry is updated in place, which keeps any other
                                // fields it holds, such as SignalToNoiseL2. A new PRN adds the
                                // freshly built satellite.
                                if (Msg.Ephemeris.Data.ContainsKey(sat.Prn))
                                {
                                    Msg.Ephemeris.Data[sat.Prn].Elevation = sat.Elevation;
                                    Msg.Ephemeris.Data[sat.Prn].Azimuth = sat.Azimuth;
                                    Msg.Ephemeris.Data[sat.Prn].SignalToNoiseL1 = sat.SignalToNoiseL1;
                                }
                                else
                                    Msg.Ephemeris.Data.Add(sat.Prn, sat);
                            }
                        }
                    }

                    Dictionary<int, satellite>.Enumerator eph = Msg.Ephemeris.Data.GetEnumerator();

                    // Keys are collected and removed after the loop because changing a Dictionary
                    // while enumerating it throws InvalidOperationException.
                    List<int> toBeRemovedPrns = new List<int>();
                    while (eph.MoveNext())
                    {
                        // A satellite with both SNR values at zero is dropped whatever its
                        // constellation.
                        if (eph.Current.Value.SignalToNoiseL1 == 0 && eph.Current.Value.SignalToNoiseL2 == 0)
                        {
                            toBeRemovedPrns.Add(eph.Current.Key);
                            continue;
                        }
                        switch (GetPrnType(eph.Current.Key))
                        {
                            case GGA_Prn_Type.GPS:
                                // A cached PRN is dropped only if its constellation appeared in
                                // this batch and the PRN did not. A constellation missing from the
                                // whole batch keeps its old entries.
                                if (GVPrns.Count > 0)
                                {
                                    if (!GVPrns.Contains(eph.Current.Key))
                                        toBeRemovedPrns.Add(eph.Current.Key);
                                }
                                break;
                            case GGA_Prn_Type.SBAS:
                                if (SVPrns.Count > 0)
                                {
                                    if (!SVPrns.Contains(eph.Current.Key))
                                        toBeRemovedPrns.Add(eph.Current.Key);
                                }
                                break;
                            case GGA_Prn_Type.GLONASS:
                                if (RVPrns.Count > 0)
                                {
                                    if (!RVPrns.Contains(eph.Current.Key))
                                        toBeRemovedPrns.Add(eph.Current.Key);
                                }
                                break;
                        }
                    }
                    foreach (int i in toBeRemovedPrns)
                    {
                        Msg.Ephemeris.Data.Remove(i);
                    }
                    Msg.Ephemeris.GetNew = true;
                }
            }
            #endregion
            #region GPZDA
            if (nmeaZDA != null)
            {
                // ZDA gives the time in field 1 and the day, month and year in fields 2, 3 and 4.
                // The full date and time here replace Msg.Time, which the GGA and GST blocks then
                // use for their dates.
                string s = Encoding.ASCII.GetString(nmeaZDA, 0, nmeaZDA.Length);
                string[] ss = s.Split(CommonMethod.DecryptString(18214).ToCharArray());
                if (ss[1] != string.Empty)
                {
                    string[] st = new string[3];
                    st[0] = ss[1].Substring(0, 2);
                    st[1] = ss[1].Substring(2, 2);
                    st[2] = ss[1].Substring(4);
                    // Each part goes through MyParse and is cut to int. The clamps below then keep
                    // the DateTime constructor from throwing on an out-of-range year, month or
                    // day.
                    int nYear = (int)MyParse(ss[4]), nMonth = (int)MyParse(ss[3]), nDay = (int)MyParse(ss[2]), nHour = (int)MyParse(st[0]), nMin = (int)MyParse(st[1]),
                        nSec = (int)MyParse(st[2]);
                    if (nYear < 1981) nYear = 1981;
                    if (nYear > 2100) nYear = 2100;
                    if (nMonth < 1) nMonth = 1;
                    if (nMonth > 12) nMonth = 12;
                    if (nDay < 1) nDay = 1;
                    if (nDay > 31) nDay = 31;
                    if (nHour < 0) nHour = 0;
                    if (nHour > 24) nHour = 24;
                    if (nMin < 0) nHour = 0;
                    if (nMin > 60) nHour = 60;
                    if (nSec < 0) nHour = 0;
                    if (nSec > 60) nHour = 60;
                    Msg.Time.Data = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                    Msg.Time.GetNew = true;
                }
                // The buffer is cleared even when the time field is empty, so an empty ZDA
                // sentence is simply discarded.
                nmeaZDA = null;
            }
            #endregion

            #region  GPGST
            if (nmeaGST != null)
            {
                try
                {
                    string a = Encoding.ASCII.GetString(nmeaGST, 0, nmeaGST.Length);
                    string[] s = a.Split(CommonMethod.DecryptString(18222).ToCharArray());
                    if (s[1] != string.Empty)
                    {
                        // The raw time field is also kept as a number in Rms.Data.utc. It is then
                        // split into hour, minute and second as in the GGA block, using the date
                        // already held in Msg.Time.
                        Msg.Rms.Data.utc = MyParse(s[1]);
                        int nYear = 1981, nMonth = 1, nDay = 1, nHour, nMin, nSec;
                        nHour = (int)MyParse(s[1].Substring(0, 2));
                        nMin = (int)MyParse(s[1].Substring(2, 2));
                        nSec = (int)MyParse(s[1].Substring(4));
                        DateTime nt = Msg.Time.Data;
                        nYear = Msg.Time.Data.Year;
                        nMonth = Msg.Time.Data.Month;
                        nDay = Msg.Time.Data.Day;
                        if (nYear < 1981) nYear = 1981;
                        if (nYear > 2100) nYear = 2100;
                        if (nMonth < 1) nMonth = 1;
                        if (nMonth > 12) nMonth = 12;
                        if (nDay < 1) nDay = 1;
                        if (nDay > 31) nDay = 31;
                        if (nHour < 0) nHour = 0;
                        if (nHour > 24) nHour = 24;
                        if (nMin < 0) nHour = 0;
                        if (nMin > 60) nHour = 60;
                        if (nSec < 0) nHour = 0;
                        if (nSec > 60) nHour = 60;
                        Msg.Time.Data = new DateTime(nYear, nMonth, nDay, nHour, nMin, nSec);
                        Msg.Time.GetNew = true;
                    }

                    // Fields 6, 7 and 8 become the x, y and h RMS values. An exception from a
                    // short sentence is caught below, and the Rms flag is then not set.
                    Msg.Rms.Data.xrms = MyParse(s[6]);
                    Msg.Rms.Data.yrms = MyParse(s[7]);
                    Msg.Rms.Data.hrms = MyParse(s[8]);
                    Msg.Rms.GetNew = true;

                }
                catch (Exception ae)
                {
                    QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + CommonMethod.DecryptString(18230), CommonMethod.DecryptString(18262) + ae.Message + CommonMethod.DecryptString(18304)
                                                                                                      + ae.StackTrace + CommonMethod.DecryptString(18312));
                }
                finally
                {
                    // The finally block clears the buffer even after a failure, so a sentence that
                    // fails to parse is not retried.
                    nmeaGST = null;
                }
            }

            #endregion

            #region PSCI
            if (PCsiInfo != null)
            {
                try
                {
                    string s = Encoding.ASCII.GetString(PCsiInfo, 0, PCsiInfo.Length);
                    // Unlike the other blocks, this one splits on a literal comma.
                    string[] ss = s.Split(',');
                    // The early return still runs the finally block below, so PCsiInfo is cleared
                    // and a short sentence is dropped.
                    if (ss.Length < 12)
                        return;

                    PCSIData pcsi = new PCSIData();
                    // The channel field is compared case-insensitively with two strings, giving 0
                    // or 1. Any other value returns without raising the event.
                    if (string.Compare(CommonMethod.DecryptString(18320), ss[1], true) == 0)
                        pcsi.Channel = 0;
                    else if (string.Compare(CommonMethod.DecryptString(18330), ss[1], true) == 0)
                        pcsi.Channel = 1;
                    else
                        return;

                    pcsi.Frequency = (float)MyParse(ss[4]);
                    // The tracking-mode field maps to 0 or 1. An unrecognized value becomes 0xff
                    // rather than ending the parse.
                    if (string.Compare(CommonMethod.DecryptString(18340), ss[5], true) == 0)
                        pcsi.TrackMode = 0;
                    else if (string.Compare(CommonMethod.DecryptString(18346), ss[5], true) == 0)
                        pcsi.TrackMode = 1;
                    else
                        pcsi.TrackMode = 0xff;

                    pcsi.MSKRate = (int)MyParse(ss[6]);
                    // Empty RTCM-rate and station-ID fields are replaced by fixed strings, so
                    // subscribers never get an empty value for these two.
                    if (string.IsNullOrEmpty(ss[7]))
                        pcsi.RTCMRate = CommonMethod.DecryptString(18352);
                    else
                        pcsi.RTCMRate = ss[7];

                    pcsi.SignalStrength = (float)MyParse(ss[8]);
                    pcsi.SignalNoiseRatio = (float)MyParse(ss[9]);
                    pcsi.MessageThroughput = (float)MyParse(ss[10]);
                    pcsi.Quality = (float)MyParse(ss[11]);
                    if (string.IsNullOrEmpty(ss[12]))
                        pcsi.StationID = CommonMethod.DecryptString(18370);
                    else
                        pcsi.StationID = ss[12];
                    if (GetPCSIInfo != null)
                    {
                        // The handlers are called one by one from the invocation list taken at
                        // this point. The loop stops early if the event has no subscribers left by
                        // the time the next handler would run. An exception from a handler goes to
                        // the catch below and skips the handlers after it.
                        foreach (GetPCSIInfoHandler handler in GetPCSIInfo.GetInvocationList())
                        {
                            if (GetPCSIInfo == null)
                                break;
                            handler(pcsi);
                        }
                    }


                }
                catch (System.Exception ex)
                {
                    QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + CommonMethod.DecryptString(18388), CommonMethod.DecryptString(18420) + ex.Message + CommonMethod.DecryptString(18464)
                                                                                                      + ex.StackTrace + CommonMethod.DecryptString(18472));
                }

                finally
                {
                    // The pending sentence is cleared on every path: success, early return or
                    // exception.
                    PCsiInfo = null;
                }
            }
            #endregion

        }

        /// <summary>
        /// Does nothing for this receiver; the reference type cannot be changed through this class.
        /// </summary>
        public override void SetRefType(RefType newType)
        {

        }
        /// <summary>
        /// A positive interval sends two commands, each with the interval appended. Zero sends a
        /// different pair with no value. A negative interval sends nothing.
        /// </summary>
        public virtual void SetBeaconInfo(int interval)
        {
            if (interval > 0)
            {
                WriteLine(CommonMethod.DecryptString(18480) + interval.ToString());
                WriteLine(CommonMethod.DecryptString(18500) + interval.ToString());
                return;
            }
            if (interval == 0)
            {
                WriteLine(CommonMethod.DecryptString(18520));
                WriteLine(CommonMethod.DecryptString(18542));
            }
        }
        /// <summary>
        /// Sends a single command with the cutoff value appended as decimal text. No reply is
        /// checked.
        /// </summary>
        public override void SetEcutoff(int ecutoff)
        {
            WriteLine(CommonMethod.DecryptString(18564) + ecutoff.ToString());
        }

        /// <summary>
        /// Returns false with LastErrorString set when the first check command fails. Later
        /// failures in the coordinate loops return false when the user declines to retry, and
        /// LastErrorString is not changed then. Base types other than RTD and RTK only run the
        /// first check before returning true.
        /// </summary>
        public override bool SetBase(BaseProperty baseProperty, ref string LastErrorString)
        {
            int nStep = 0;
            // nStep is passed by reference to every SendCommand call in this method, so each call
            // sees the value the previous one left.
            bool bend = SendCommand(CommonMethod.DecryptString(18582), CommonMethod.DecryptString(18596), 2, 1000, ref nStep);
            if (!bend)
            {
                LastErrorString = Resources.CommunicationErrorMessage();
                return false;
            }

            if (baseProperty.BaseType == BaseType.RTD)
            {
                // If this check fails, a command is written and the method waits 2 seconds before
                // checking once more. Success after that is reported to the user with a message
                // box before going on.
                bend = SendCommand(CommonMethod.DecryptString(18604), CommonMethod.DecryptString(18618), 2, 1000, ref nStep);
                if (!bend)
                {
                    WriteLine(CommonMethod.DecryptString(18628));
                    Thread.Sleep(2000);
                    bend = SendCommand(CommonMethod.DecryptString(18646), CommonMethod.DecryptString(18664), 2, 1000, ref nStep);
                    if (!bend)
                    {
                        LastErrorString = Resources.HostOperationFailedMessage();
                        return false;
                    }
                    MessageBox.Show(Resources.HostRestartingMessage(), Resources.PromptCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }


                // The base coordinates are stored in radians and sent in degrees. For example, B =
                // 0.5236 gives 0.5236 × 180 / π ≈ 30.0. H is sent unchanged. The loop repeats
                // until the receiver answers or the user chooses No.
                while (true)
                {
                    bend = SendCommand(CommonMethod.DecryptString(18726) + (baseProperty.BLH84.B * 180 / Math.PI).ToString() + CommonMethod.DecryptString(18746) +
                                       (baseProperty.BLH84.L * 180 / Math.PI).ToString() + CommonMethod.DecryptString(18752) + baseProperty.BLH84.H.ToString(),
                                       CommonMethod.DecryptString(18758), 3, 2000, ref nStep);
                    if (!bend)
                    {
                        // MessageBox.Show blocks the calling thread until the user answers, so
                        // each failed attempt waits for a person before the next try.
                        if (MessageBox.Show(Resources.HostRetryMessage(), Resources.PromptCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                            return false;
                    }
                    else break;
                }

                while (true)
                {
                    // A second command needs its own confirmed reply before the closing commands
                    // are sent. The user gets the same retry or give-up choice.
                    bend = SendCommand(CommonMethod.DecryptString(18784), CommonMethod.DecryptString(18810), 3, 2000, ref nStep);
                    if (!bend)
                    {
                        if (MessageBox.Show(Resources.HostRetryMessage2(), Resources.PromptCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                            return false;
                    }
                    else break;
                }

                // The three closing commands are written without waiting for any reply, with 500
                // ms pauses between them.
                WriteLine(CommonMethod.DecryptString(18836));
                Thread.Sleep(500);
                WriteLine(CommonMethod.DecryptString(18876));
                Thread.Sleep(500);
                WriteLine(CommonMethod.DecryptString(18916));
            }
            else if (baseProperty.BaseType == BaseType.RTK)
            {
                // The RTK branch uses the same check, restart and recheck steps as RTD. On
                // failure, its error text comes from CommonMethod.DecryptString instead of
                // Resources.
                bend = SendCommand(CommonMethod.DecryptString(18932), CommonMethod.DecryptString(18946), 2, 1000, ref nStep);
                if (!bend)
                {
                    WriteLine(CommonMethod.DecryptString(18956));
                    Thread.Sleep(2000);
                    bend = SendCommand(CommonMethod.DecryptString(18974), CommonMethod.DecryptString(18992), 2, 1000, ref nStep);
                    if (!bend)
                    {
                        LastErrorString = CommonMethod.DecryptString(19054);
                        return false;
                    }
                    MessageBox.Show(Resources.HostRestartingMessage2(), Resources.PromptCaption(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                while (true)
                {
                    // Sends the coordinates with the same radian-to-degree conversion as the RTD
                    // branch, but passes 1 and 1000 to SendCommand instead of 3 and 2000. Only one
                    // confirmed command is needed before the closing writes.
                    bend = SendCommand(CommonMethod.DecryptString(19166) + (baseProperty.BLH84.B * 180 / Math.PI).ToString() + CommonMethod.DecryptString(19186) +
                                       (baseProperty.BLH84.L * 180 / Math.PI).ToString() + CommonMethod.DecryptString(19192) + baseProperty.BLH84.H.ToString(),
                                       CommonMethod.DecryptString(19198), 1, 1000, ref nStep);

                    if (!bend)
                    {
                        if (MessageBox.Show(Resources.HostRetryMessage(), Resources.PromptCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                            return false;
                    }
                    else break;
                }

                WriteLine(CommonMethod.DecryptString(19224));
                Thread.Sleep(500);
                WriteLine(CommonMethod.DecryptString(19264));
                Thread.Sleep(500);
                WriteLine(CommonMethod.DecryptString(19302));
            }
            return true;
        }

        /// <summary>
        /// Reports success without sending anything to the receiver.
        /// </summary>
        public override bool SetRover(RoverProperty roverProperty)
        {
            return true;
        }

        public override void Reset()
        {
            base.Reset();
        }

        /// <summary>
        /// Does nothing for this receiver.
        /// </summary>
        public override void ResetRTK()
        {
        }

        /// <summary>
        /// Sends the initialization command only when NeedInitializeGps is true. By default that is
        /// only on Windows CE, because of SetInitializeFlag.
        /// </summary>
        public override void Initialize()
        {
            if (!NeedInitializeGps)
                return;
            WriteLine(CommonMethod.DecryptString(19318));
        }

        public override void LogClear()
        {
            // An empty line goes out ahead of the command, as in the other log and test methods
            // below.
            WriteLine("");
            WriteLine(CommonMethod.DecryptString(20110));
        }

        /// <summary>
        /// The receiver is given a rate rather than a period: 1 / intervalSecond. For example, 0.5
        /// s sends 2, 1 s sends 1, and 5 s sends 0.2. An intervalSecond of 0 gives float infinity
        /// rather than an exception.
        /// </summary>
        public override void LogPos(LogType logType, float intervalSecond)
        {
            WriteLine("");
            // LogType values other than interval and cancel send only the empty line.
            switch (logType)
            {
                case LogType.interval:
                    WriteLine(CommonMethod.DecryptString(20124) + (1f / intervalSecond).ToString());
                    WriteLine(CommonMethod.DecryptString(20152) + (1f / intervalSecond).ToString());
                    break;
                case LogType.cancel:
                    WriteLine(CommonMethod.DecryptString(20180));
                    WriteLine(CommonMethod.DecryptString(20210));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same rate conversion as LogPos, but only one command is sent for each case.
        /// </summary>
        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            WriteLine("");
            switch (logType)
            {
                case LogType.interval:
                    WriteLine(CommonMethod.DecryptString(20240) + (1f / intervalSecond).ToString());
                    break;
                case LogType.cancel:
                    WriteLine(CommonMethod.DecryptString(20268));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Same pattern as LogEphemeris, with a different pair of commands.
        /// </summary>
        public override void LogPdop(LogType logType, float intervalSecond)
        {
            WriteLine("");
            switch (logType)
            {
                case LogType.interval:
                    WriteLine(CommonMethod.DecryptString(20298) + (1f / intervalSecond).ToString());
                    break;
                case LogType.cancel:
                    WriteLine(CommonMethod.DecryptString(20326));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Does nothing for this receiver, whatever the arguments.
        /// </summary>
        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
        }
        /// <summary>
        /// Same pattern as LogEphemeris, with a different pair of commands.
        /// </summary>
        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            WriteLine("");
            switch (logType)
            {
                case LogType.interval:
                    WriteLine(CommonMethod.DecryptString(20356) + (1f / intervalSecond).ToString());
                    break;
                case LogType.cancel:
                    WriteLine(CommonMethod.DecryptString(20384));
                    break;
                default:
                    break;
            }
        }

        public override bool TestConnect()
        {
            WriteLine("");
            // This SendCommand overload returns a Regex Match for the reply, and the link is
            // reported as up only when that match succeeds.
            Match mt = SendCommand(CommonMethod.DecryptString(20414), CommonMethod.DecryptString(20428), RegexOptions.None, 1, 1000);
            return mt.Success;
        }

        /// <summary>
        /// Each mode writes a mode-specific command, then another command three times with short
        /// pauses, then two commands carrying the interval. Sbase adds one more command and a 1 s
        /// wait. Rtk writes its commands without pauses. The pauses block the caller: about 600 ms
        /// for Radio and Beacon, 900 ms for Gprs, and 1.6 s for Sbase.
        /// </summary>
        public void SetRefranceMode(Csi_Refrance_Mode rm, int interval)
        {
            switch (rm)
            {
                case Csi_Refrance_Mode.Radio:
                    WriteLine(CommonMethod.DecryptString(19332));
                    // The repeated write is sent exactly three times, with a 200 ms pause after
                    // each.
                    for (int i = 0; i < 3; i++)
                    {
                        WriteLine(CommonMethod.DecryptString(19372));
                        Thread.Sleep(200);
                    }
                    WriteLine(CommonMethod.DecryptString(19400) + interval.ToString());
                    WriteLine(CommonMethod.DecryptString(19428) + interval.ToString());
                    break;
                case Csi_Refrance_Mode.Gprs:
                    WriteLine(CommonMethod.DecryptString(19456));
                    // Same three writes as Radio, but with 300 ms pauses.
                    for (int i = 0; i < 3; i++)
                    {
                        WriteLine(CommonMethod.DecryptString(19496));
                        Thread.Sleep(300);
                    }
                    WriteLine(CommonMethod.DecryptString(19524) + interval.ToString());
                    WriteLine(CommonMethod.DecryptString(19552) + interval.ToString());
                    break;
                case Csi_Refrance_Mode.Beacon:
                    WriteLine(CommonMethod.DecryptString(19580));
                    for (int i = 0; i < 3; i++)
                    {
                        WriteLine(CommonMethod.DecryptString(19618));
                        Thread.Sleep(200);
                    }
                    WriteLine(CommonMethod.DecryptString(19648) + interval.ToString());
                    WriteLine(CommonMethod.DecryptString(19676) + interval.ToString());
                    break;
                case Csi_Refrance_Mode.Sbase:
                    WriteLine(CommonMethod.DecryptString(19704));
                    for (int i = 0; i < 3; i++)
                    {
                        WriteLine(CommonMethod.DecryptString(19732));
                        Thread.Sleep(200);
                    }
                    WriteLine(CommonMethod.DecryptString(19758) + interval.ToString());
                    WriteLine(CommonMethod.DecryptString(19786) + interval.ToString());
                    // Only the Sbase case adds this extra command and a 1 s pause before
                    // returning.
                    WriteLine(CommonMethod.DecryptString(19814));
                    Thread.Sleep(1000);
                    break;
                case Csi_Refrance_Mode.Rtk:
                    // Rtk is the only mode that sends its setup commands without any repeats or
                    // pauses.
                    WriteLine(CommonMethod.DecryptString(19830));
                    WriteLine(CommonMethod.DecryptString(19858));
                    WriteLine(CommonMethod.DecryptString(19898));
                    WriteLine(CommonMethod.DecryptString(19926) + interval.ToString());
                    WriteLine(CommonMethod.DecryptString(19954) + interval.ToString());
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sends one command with n appended as decimal text. The value is not range-checked.
        /// </summary>
        public void SetAge(int n)
        {
            WriteLine(CommonMethod.DecryptString(19982) + n.ToString());
        }

        /// <summary>
        /// Puts the two arguments into a format string from CommonMethod.DecryptString and sends
        /// the result as one line.
        /// </summary>
        public override void WaasSet(string first, string sencond)
        {
            string info = String.Format(CommonMethod.DecryptString(19998), first, sencond);
            WriteLine(info);
        }
        /// <summary>
        /// i equal to 0 sends a fixed command and returns. Any other value, negative included,
        /// sends frequencyString wrapped between two fixed strings, and i itself is never sent.
        /// </summary>
        public void SetBeacon(int i, string frequencyString)
        {
            if (i == 0)
            {
                WriteLine(CommonMethod.DecryptString(20036));
                return;
            }
            WriteLine(CommonMethod.DecryptString(20068) + frequencyString + CommonMethod.DecryptString(20086));
        }

        /// <summary>
        /// Always returns false and leaves GpsInfo as it was, so callers get no board details from
        /// this receiver.
        /// </summary>
        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            return false;

        }

    }
}
