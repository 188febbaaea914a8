/*
 * Drives a GNSS receiver over a serial link by decoding its binary and NMEA output and sending it
 * configuration commands. SearchOne takes framed binary packets out of the receive buffer,
 * reassembles multi-page packets of type 0x40, and splits them into typed records. Each frame
 * starts with 0x02, ends with 0x03 and carries an additive checksum. Analyze then turns those
 * records, plus a GGA sentence when FromNmea is set, into fields of the shared Msg and clears each
 * record it consumes, so SearchOne must run before Analyze. The other methods either build a list
 * of serializable command objects, wrap it with CreateApplicationFile and GetAppFileCommand and
 * write it, or send one query and poll for its reply while the port is in command mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUADATIA.CommunicationLibrary.Time;
using QUADATIA.Data;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// Both constructors pass a new TrimbleData to the base, so Msg starts out as TrimbleData. The
    /// casts in AdjustPositionByStatus, SetBase, SetRover and FixNone depend on that.
    /// </summary>
    public class ProtocolTrimble : ProtocolGps
    {
        #region Member Fields
        /// <summary>
        /// Each m_bz40h_ field holds the latest record of one type, including its two header bytes
        /// (type and length), as stored by AnalyzeZhongJianBao. Analyze reads each non-null field
        /// and sets it back to null, so a record is applied once; a later record of the same type
        /// overwrites one not yet analysed.
        /// </summary>
        protected byte[] m_bz40h_1;
        protected byte[] m_bz40h_2;
        protected byte[] m_bz40h_6;
        protected byte[] m_bz40h_9;
        protected byte[] m_bz40h_12;
        protected byte[] m_bz40h_34;
        protected byte[] m_bz40h_16;
        /// <summary>
        /// Accumulates the payloads of consecutive pages of one 0x40 packet until the last page
        /// arrives; cleared on a new first page, on a page-ID mismatch and after each complete
        /// packet is handed on.
        /// </summary>
        protected List<byte> m_bz40h_All = new List<byte>();
        /// <summary>
        /// Reassembly state kept between SearchOne calls: the page ID of the packet in progress,
        /// the index of the last page appended, and the index at which the packet is complete.
        /// </summary>
        protected byte msgPageID = 0;
        protected byte msgPageCurIndex = 0;
        protected byte msgPageCount = 0;

        /// <summary>
        /// Output port number written into the logging commands (MixLog, LogClear and the Log*
        /// methods); SetBase and SetRover write port 2 instead.
        /// </summary>
        public byte Port = 1;

        /// <summary>
        /// 是否收到Nmea数据，用于兼容固化了NMEA输出的机型
        /// 这样可以兼容既输出控制指令，又输出Nmea数据
        /// </summary>
        public bool FromNmea = true;
        #endregion
        #region Construction
        /// <summary>
        /// Both overloads differ only in the link type they pass to the base.
        /// </summary>
        public ProtocolTrimble(ICommunication comm)
            : base(new TrimbleData(), comm) { }

        public ProtocolTrimble(System.IO.Ports.SerialPort comm)
            : base(new TrimbleData(), comm) { }

        #endregion

        /// <summary>
        /// Normalises a position after Analyze has updated it. In base mode the stored base
        /// coordinates replace the measured ones and the type is forced to SinglePoint. Each type
        /// then has shared-satellite count, log and RMS values cleared or defaulted to match it.
        /// </summary>
        private void AdjustPositionByStatus(GpsPoint point)
        {
            TrimbleData data = Msg as TrimbleData;
            if (data.m_bl_IsBase)
            {
                // Any zero component counts as unset, so the first position seen after SetBase
                // with a zero coordinate becomes the base position. Example: SetBase with H = 0
                // stores the next measured B/L/H.
                if (data.BasePosition.B == 0
                    || data.BasePosition.L == 0
                    || data.BasePosition.H == 0)
                {
                    data.BasePosition = point.Blh84;
                }
                // From here on, every position reported in base mode equals BasePosition, whatever
                // the receiver sent.
                point.Blh84 = data.BasePosition;
                point.PositionType = GpsPositionType.SinglePoint;
            }
            // SinglePoint clears the shared-satellite count, log and all three RMS values; DGPS
            // clears only the count and log.
            if(point.PositionType == GpsPositionType.SinglePoint)
            {
                point.SharedNum = 0;
                point.log = 0.0;
                point.XRms = point.YRms = point.HRms = 0;
            }
            else if (point.PositionType == GpsPositionType.DGPS)
            {
                point.SharedNum = 0;
                point.log = 0.0;
            }
            else if (point.PositionType == GpsPositionType.NoFix)
            {
                point = new GpsPoint();
            }
            else if (point.PositionType == GpsPositionType.Ppp
                || point.PositionType == GpsPositionType.Float
                || point.PositionType == GpsPositionType.Fix)
            {
                // For Ppp, Float and Fix a log of exactly 0 becomes 1.0, so these types never
                // report a zero log.
                if (point.log == 0)
                {
                    point.log = 1.0;
                }
            }
        }

        /// <summary>
        /// Scans buf for binary frames and removes each valid one it finds. Layout from offset i:
        /// 0x02, one byte not read here, type flag, length n, page ID, page index, last page index,
        /// n-3 payload bytes, checksum, 0x03, n+6 bytes in all. Bytes that do not start a valid
        /// frame are skipped but left in buf.
        /// </summary>
        public override void SearchOne(List<byte> buf)
        {
            // With FromNmea set, the base parser runs both before and after the binary scan, so it
            // also sees whatever the scan leaves in buf.
            if (FromNmea)
            {
                base.SearchOne(buf);
            }

            int i = 0;
            byte flag = 0;
            byte page = 0;
            byte current = 0;
            byte total = 0;
            while (i < buf.Count)
            {
                // Fewer than 10 bytes left from i stops the scan; those bytes stay in buf for the
                // next call.
                if (buf.Count - i < 10)
                {
                    break;
                }
                if (buf[i] != 0x02)
                {
                    i++;
                    continue;
                }
                // n counts from the page ID byte up to the last payload byte, so the whole frame
                // is n+6 bytes and the checksum sits at i+n+4.
                byte n = buf[i + 3];
                // n below 3 would give a negative payload length, so such a 0x02 is treated as
                // ordinary data.
                if (n < 3)
                {
                    i++;
                    continue;
                }
                // A frame whose declared length runs past the buffer is incomplete. The scan stops
                // and keeps it so the rest can arrive before the next call.
                if (buf.Count < i + n + 6)
                {
                    break;
                }
                // A missing end byte means this 0x02 was not a real frame start; advance one byte
                // and keep looking.
                if (buf[i + n + 5] != 0x03)
                {
                    i++;
                    continue;
                }
                uint j;
                // Checksum is the sum of the bytes from i+1 through i+n+3, reduced modulo 256.
                // Example: a sum of 500 gives 244, which must equal buf[i+n+4].
                uint CKSum = 0;
                for (j = (uint)i + 1; j < i + n + 4; j++)
                {
                    CKSum += buf[(int)j];
                }
                CKSum %= 256;
                if (CKSum != buf[i + n + 4])
                {
                    i++;
                    continue;
                }
                // Payload starts after the 7-byte header; 3 of the n counted bytes are the page
                // ID, page index and last page index.
                byte[] message = new byte[n - 3];
                buf.CopyTo(i + 7, message, 0, n - 3);
                flag = buf[i + 2];
                page = buf[i + 4];
                current = buf[i + 5];
                total = buf[i + 6];
                // The frame is removed and i is not advanced, so the next loop pass checks
                // whatever now starts at i. Frames whose flag is not 0x40 are removed and dropped.
                buf.RemoveRange(i, n + 6);
                if (flag == 0x40)
                {
                    #region 有中间分包的
                    //有中间分包的
                    if (current == 0)
                    {
                        //开始包
                        msgPageID = page;
                        msgPageCurIndex = current;
                        msgPageCount = total;
                        m_bz40h_All.Clear();
                        m_bz40h_All.AddRange(message);
                        // A packet is complete when the page index reaches the last index.
                        // Example: last index 0 finishes on the first page; last index 2 needs
                        // pages 0, 1 and 2.
                        if (msgPageCurIndex == msgPageCount)
                        {
                            //一包搞定  解析数据
                            byte[] dta = new byte[m_bz40h_All.Count];
                            m_bz40h_All.CopyTo(dta);
                            AnalyzeZhongJianBao(dta);
                            m_bz40h_All.Clear();
                        }
                        else
                        {
                            //等下包
                            continue;
                        }
                    }
                    else
                    {
                        //后续包
                        if (page != msgPageID)
                        {
                            //包不匹配. 清空
                            //等待下一个包
                            m_bz40h_All.Clear();
                            continue;
                        }
                        else
                        {
                            // A page that is not the next expected index is dropped. The pages
                            // already collected are kept, so a repeated page is ignored and
                            // reassembly resumes if the right page follows.
                            if (current != (msgPageCurIndex + 1))
                            {
                                continue;
                            }
                            m_bz40h_All.AddRange(message);
                            msgPageCurIndex = current;
                            if (msgPageCurIndex == msgPageCount)
                            {
                                //一包搞定  解析数据
                                byte[] dta = new byte[m_bz40h_All.Count];
                                m_bz40h_All.CopyTo(dta);
                                AnalyzeZhongJianBao(dta);
                                m_bz40h_All.Clear();
                            }
                            else
                            {
                                //等下包
                                continue;
                            }
                        }

                    }
                    #endregion
                }
                // Loop back without moving i, since the handled frame has already been removed
                // from buf.
                continue;
            }
            if (FromNmea)
            {
                base.SearchOne(buf);
            }
        }
        /// <summary>
        /// Splits a reassembled payload into records, each being a type byte, a length byte and
        /// that many data bytes. It stores each record, header included, in the field for its type,
        /// so Analyze reads data from offset 2.
        /// </summary>
        private void AnalyzeZhongJianBao(byte[] dta)
        {
            int i = 0;
            // Needs at least the two header bytes; a lone trailing byte is ignored.
            while (i + 1 < dta.Length)
            {
                byte page = dta[i];
                byte leng = dta[i + 1];
                // A record whose length runs past the payload ends parsing; records before it are
                // still stored.
                if (i + leng + 2 > dta.Length)
                {
                    return;
                }
                byte[] message = new byte[leng + 2];
                Array.Copy(dta, i, message, 0, leng + 2);
                i += leng + 2;
                switch (page)
                {
                    case 1:
                        // Minimum sizes match the furthest byte Analyze reads. Type 1 reads up to
                        // offset 10, so it needs 11 bytes. Types 2 and 6 read three doubles at 2,
                        // 10 and 18, so they need 26. Type 9 reads floats up to offset 13 (14
                        // bytes), and type 12 reads up to offset 21 (22 bytes). Shorter records
                        // are discarded.
                        if (message.Length >= 11)
                        {
                            m_bz40h_1 = message;
                        }
                        break;
                    case 2:
                        if (message.Length >= 26)
                        {
                            m_bz40h_2 = message;
                        }
                        break;
                    case 6:
                        if (message.Length >= 26)
                        {
                            m_bz40h_6 = message;
                        }
                        break;
                    case 9:
                        if (message.Length >= 14)
                        {
                            m_bz40h_9 = message;
                        }
                        break;
                    case 12:
                        if (message.Length >= 22)
                        {
                            m_bz40h_12 = message;
                        }
                        break;
                    // Types 34 and 16 are stored without a length check; types not listed are
                    // skipped.
                    case 34:
                        m_bz40h_34 = message;
                        break;
                    case 16:
                        m_bz40h_16 = message;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Applies pending input to Msg in a fixed order: the GGA sentence, then the base class,
        /// then binary records 1, 2, 6, 9, 12 and 34, then the base class again. Later steps
        /// overwrite earlier ones, so binary position and time win over GGA. If any
        /// position-bearing input was applied, the point is normalised by AdjustPositionByStatus.
        /// </summary>
        public override void Analyze()
        {
            // Set by GGA and by records 1, 2, 12 and 34; records 6 and 9 alone do not trigger
            // AdjustPositionByStatus.
            bool blMessage = false;

            #region NMEA Message
            if (nmeaGGA != null && FromNmea)
            {
                string str = System.Text.Encoding.ASCII.GetString(nmeaGGA, 0, nmeaGGA.Length);
                // The field indices below assume at least 15 comma-separated fields; a shorter
                // sentence throws IndexOutOfRangeException here.
                string[] ggas = str.Split(Protocol.CommaChar);
                if (ggas[1] != string.Empty)
                {
                    //hhmmss.ss
                    int year = 1981;
                    int month = 1;
                    int day = 1;
                    // Field 1 is hhmmss.ss. The seconds substring keeps its fraction and the cast
                    // truncates it. Example: "123519.50" gives 12, 35 and 19.
                    int hour = (int)MyParse(ggas[1].Substring(0, 2));
                    int min = (int)MyParse(ggas[1].Substring(2, 2));
                    int sec = (int)MyParse(ggas[1].Substring(4));

                    // GGA carries no date, so the date comes from the last time stored in Msg; the
                    // 1981 defaults above are always overwritten.
                    year = Msg.Time.Data.Year;
                    month = Msg.Time.Data.Month;
                    day = Msg.Time.Data.Day;


                    // Each part is clamped into range before building the DateTime, for example an
                    // hour of 25 becomes 23 and a year of 1970 becomes 1981.
                    if (year < 1981)
                        year = 1981;
                    if (year > 2100)
                        year = 2100;

                    if (month < 1)
                        month = 1;
                    if (month > 12)
                        month = 12;

                    if (day < 1)
                        day = 1;
                    if (day > 31)
                        day = 31;

                    if (hour < 0)
                        hour = 0;
                    if (hour > 23)
                        hour = 23;

                    if (min < 0)
                        min = 0;
                    if (min > 59)
                        min = 59;

                    if (sec < 0)
                        sec = 0;
                    if (sec > 59)
                        sec = 59;

                    Msg.Time.Data = new DateTime(year,
                    month,
                    day,
                    hour,
                    min,
                    sec);
                    Msg.Time.GetNew = true;
                }
                if (ggas[2] == string.Empty)
                {
                    Msg.Position.Data.Blh84.B = 0;
                }
                else
                {
                    // Latitude is parsed as degrees plus decimal minutes; the hemisphere field (S
                    // or s) makes it negative. Empty latitude or longitude fields become 0.
                    Dms.FromString(ggas[2], Dms.StringType.DMm, true, out Msg.Position.Data.Blh84.B);
                    if (ggas[3] == "S" || ggas[3] == "s")
                    {
                        Msg.Position.Data.Blh84.B *= -1;
                    }
                }
                if (ggas[4] == string.Empty)
                {
                    Msg.Position.Data.Blh84.L = 0;
                }
                else
                {
                    Dms.FromString(ggas[4], Dms.StringType.DMm, false, out Msg.Position.Data.Blh84.L);
                    if (ggas[5] == "W" || ggas[5] == "w")
                    {
                        Msg.Position.Data.Blh84.L *= -1;
                    }
                }
                // Field 9 is parsed with the invariant culture, so a dot is always the decimal
                // separator; an empty field gives 0.
                Msg.Position.Data.Blh84.H = ggas[9] == string.Empty ? 0 : double.Parse(ggas[9], System.Globalization.CultureInfo.InvariantCulture);
                // Quality codes map onto position types: 0 NoFix, 1 and 8 SinglePoint, 2 and 6
                // DGPS, 3 and 9 Ppp, 4 Fix, 5 and 7 Float. Anything else, including an empty
                // field, gives Invalid.
                switch (ggas[6])
                {
                    case "0":
                        Msg.Position.Data.PositionType = GpsPositionType.NoFix;
                        break;
                    case "1":
                        Msg.Position.Data.PositionType = GpsPositionType.SinglePoint;
                        break;
                    case "2":
                        Msg.Position.Data.PositionType = GpsPositionType.DGPS;
                        break;
                    case "3":
                        Msg.Position.Data.PositionType = GpsPositionType.Ppp;
                        break;
                    case "4":
                        Msg.Position.Data.PositionType = GpsPositionType.Fix;
                        break;
                    case "5":
                        Msg.Position.Data.PositionType = GpsPositionType.Float;
                        break;
                    case "6":
                        Msg.Position.Data.PositionType = GpsPositionType.DGPS;
                        break;
                    case "7":
                        Msg.Position.Data.PositionType = GpsPositionType.Float;
                        break;
                    case "8":
                        Msg.Position.Data.PositionType = GpsPositionType.SinglePoint;
                        break;
                    case "9":
                        Msg.Position.Data.PositionType = GpsPositionType.Ppp;
                        break;
                    default:
                        Msg.Position.Data.PositionType = GpsPositionType.Invalid;
                        break;
                }
                // The satellite count from field 7 is stored only for types that compare at or
                // below Float in the GpsPositionType order; for the others the previous count
                // remains.
                if (Msg.Position.Data.PositionType <= GpsPositionType.Float)
                {
                    Msg.Position.Data.SharedNum = (int)MyParse(ggas[7]);
                }
                // Fields 8, 11 and 13 go into XRms, undulation and log; YRms and HRms are zeroed
                // because GGA gives nothing for them.
                Msg.Position.Data.XRms = MyParse(ggas[8]);
                Msg.Position.Data.undulation = MyParse(ggas[11]);
                Msg.Position.Data.log = MyParse(ggas[13]);

                Msg.Position.Data.YRms = Msg.Position.Data.HRms = 0.0f;
                // The undulation from field 11 is added to the field 9 height. Example: 45.3 plus
                // 12.1 stores 57.4.
                Msg.Position.Data.Blh84.H += Msg.Position.Data.undulation;
                Msg.Position.Data.ReferenceStationID = ggas[14];
                blMessage = true;

                // Clearing the buffer stops the same sentence from being applied again on the next
                // Analyze call.
                nmeaGGA = null;
            }
            #endregion

            // Only with FromNmea set does the base class get to apply its parsed data.
            if (FromNmea)
            {
                base.Analyze();
            }
            #region 专有数据格式
            #region 1级 最常用数据包
            if (m_bz40h_1 != null)
            {
                blMessage = true;
                // Record 1 holds a big-endian millisecond count at offset 2 and a week number at
                // offset 6.
                UInt32 gpstime = GetUInt32(m_bz40h_1, 2);
                UInt16 gpsweek = GetUInt16(m_bz40h_1, 6);
                // This is integer division, done before the value is widened to double, so
                // milliseconds are dropped. Example: 345600750 ms gives 345600 s and ds is always
                // 0.
                Double gpstimeStr = gpstime / 1000;//GPS 时间（周内所走秒数）
                TimeTrans.GPStime gpsTime = new TimeTrans.GPStime();
                gpsTime.s = (int)gpstimeStr;
                gpsTime.ds = gpstimeStr - gpsTime.s;
                gpsTime.wn = gpsweek;
                // The week and second are converted to a calendar time, and only whole fields are
                // kept in the DateTime.
                TimeTrans.UTCtime utcTime = TimeTrans.GPSTime2CMTime(gpsTime);
                Msg.Time.Data = new DateTime((int)(utcTime.Y),
                                (int)(utcTime.M),
                                (int)(utcTime.D),
                                (int)(utcTime.H),
                                (int)(utcTime.Min),
                                (int)(utcTime.s));
                Msg.Time.GetNew = true;
                var res1 = m_bz40h_1[9];
                var res2 = m_bz40h_1[10];

                // Byte 9 holds status bits; bit 0 picks SinglePoint or DGPS when the product is
                // not RTK-capable.
                var solutionStatus = (byte)(res1 & 0x01);
                var Is3D = (byte)(res1 & 0x10);
                var rtkFix = (byte)(res1 & 0xe0);
                var spp_3D = (byte)(res1 & 0x40);
                var initStatus = (byte)(res1 & 0x80);

                // These values come from ProductFeature, not from the packet. On the RTK branch
                // the position type therefore depends on the product's feature set, and only the
                // satellite count (byte 8) comes from the record.
                var isRTK = (byte)(ProductFeature.Feature & Features.STD);
                var rtkType = (byte)(ProductFeature.Feature & Features.XD);
                var rtkFewSat = (byte)(ProductFeature.Feature & Features.XX);
                var rtkSingleFre = (byte)(ProductFeature.Feature & Features._1F);
                var rtkFloat = (byte)(ProductFeature.Feature & Features.FJS);
                var differential = (byte)(ProductFeature.Feature & Features.DC);

                if (isRTK == 0)
                {
                    //单点
                    if (solutionStatus == 0)
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.SinglePoint;
                    }
                    else
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.DGPS;
                    }
                    if (Is3D == 1 || rtkFix == 1 || spp_3D == 1 || initStatus == 1)
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.NoFix;
                    }
                }
                else
                {
                    // A product lacking the XX feature, or lacking the _1F feature, reports Float;
                    // any other RTK product reports Fix.
                    if (rtkFewSat == 0)
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.Float;
                        Msg.Position.Data.SharedNum = m_bz40h_1[8];
                    }
                    else if (rtkSingleFre == 0)
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.Float;
                        Msg.Position.Data.SharedNum = m_bz40h_1[8];
                    }
                    else if (rtkFloat == 0)
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.Fix;
                        Msg.Position.Data.SharedNum = m_bz40h_1[8];
                    }
                    else
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.Fix;
                        Msg.Position.Data.SharedNum = m_bz40h_1[8];
                    }
                    if (differential == 1)
                    {
                        Msg.Position.Data.PositionType = GpsPositionType.SinglePoint;
                    }
                }
                // Clearing the record and raising GetNew happen after Time.GetNew, so consumers
                // see time and position from the same record.
                m_bz40h_1 = null;
                Msg.Position.GetNew = true;
            }
            #endregion
            #region 2级 模式数据
            // Record 2 holds three big-endian doubles at offsets 2, 10 and 18, read as B, L and H.
            if (m_bz40h_2 != null)
            {
                //纬度
                Msg.Position.Data.Blh84.B = GetDouble(m_bz40h_2, 2);
                //经度
                Msg.Position.Data.Blh84.L = GetDouble(m_bz40h_2, 10);
                //高度
                Msg.Position.Data.Blh84.H = GetDouble(m_bz40h_2, 18);
                blMessage = true;
                m_bz40h_2 = null;
                Msg.Position.GetNew = true;
            }
            #endregion
            #region 6  基线长
            // Record 6 fills the three BaseDistance components from big-endian doubles at 2, 10
            // and 18; it does not set blMessage.
            if (m_bz40h_6 != null)
            {
                Msg.BaseDistance.Data.X = GetDouble(m_bz40h_6, 2);
                Msg.BaseDistance.Data.Y = GetDouble(m_bz40h_6, 10);
                Msg.BaseDistance.Data.Z = GetDouble(m_bz40h_6, 18);
                Msg.BaseDistance.GetNew = true;
                m_bz40h_6 = null;
            }
            #endregion
            #region 9 DOP
            // Record 9 gives PDOP, HDOP and VDOP as big-endian floats at 2, 6 and 10, rounded to 4
            // decimals. Example: 1.23456 becomes 1.2346.
            if (m_bz40h_9 != null)
            {
                Msg.DOP.Data.PDop = Math.Round((double)GetSingle(m_bz40h_9, 2), 4);
                Msg.DOP.Data.HDop = Math.Round((double)GetSingle(m_bz40h_9, 6), 4);
                Msg.DOP.Data.VDop = Math.Round((double)GetSingle(m_bz40h_9, 10), 4);
                // A non-positive PDOP updates the DOP values but raises no GetNew, and Pdop keeps
                // its old value.
                if (Msg.DOP.Data.PDop > 0)
                {
                    Msg.Pdop.Data = Msg.DOP.Data.PDop;
                    Msg.DOP.GetNew = true;
                    Msg.Pdop.GetNew = true;
                    Msg.Pdop.GetNew = true;
                }
                m_bz40h_9 = null;
            }
            #endregion
            #region RMS
            // Record 12 is read at offsets 6, 10 and 18 into yrms, xrms and hrms in that order;
            // offsets 2 and 14 are not read.
            if (m_bz40h_12 != null)
            {
                Msg.Rms.Data.yrms = GetSingle(m_bz40h_12, 6);
                Msg.Rms.Data.xrms = GetSingle(m_bz40h_12, 10);
                Msg.Rms.Data.hrms = GetSingle(m_bz40h_12, 18);
                blMessage = true;
                m_bz40h_12 = null;
                Msg.Rms.GetNew = true;
            }
            #endregion
            #region 34 卫星位置和状态
            if (m_bz40h_34 != null)
            {
                // The satellite table is rebuilt from each record, so satellites missing from it
                // disappear.
                Msg.Ephemeris.Data.Clear();
                // Byte 1 is the record length; one leading byte is skipped and each satellite
                // takes 10 bytes. Example: length 61 gives 6 satellites at offsets 3, 13, 23, 33,
                // 43 and 53.
                int num = (m_bz40h_34[1] - 1) / 10;
                // The count written to the GPS slot includes every satellite in the record,
                // GLONASS entries too.
                Msg.Position.Data.TrackNum[(int)(GNSS.GPS)] = num;
                blMessage = true;
                for (int i = 0; i < num; i++)
                {
                    satellite sv = new satellite();
                    sv.Prn = (int)m_bz40h_34[i * 10 + 3];
                    // A system byte of 2 shifts the PRN by 64 so these satellites get keys apart
                    // from the others, and marks GLONASS as present.
                    if (m_bz40h_34[i * 10 + 4] == 2)
                    {
                        sv.Prn += 64;
                        Msg.GpsInformation.Data.Glonass = true;
                    }
                    sv.Elevation = m_bz40h_34[i * 10 + 7];
                    sv.Azimuth = GetUInt16(m_bz40h_34, i * 10 + 8);
                    // The raw byte is scaled by 0.25 and rounded half up. Example: 182 gives 45.5
                    // + 0.5 = 46, while 180 gives 45.
                    sv.SignalToNoiseL1 = (int)((double)(m_bz40h_34[i * 10 + 10]) * 0.25 + 0.5);
                    sv.SignalToNoiseL2 = (int)((double)(m_bz40h_34[i * 10 + 11]) * 0.25 + 0.5);
                    // Because the table was cleared above, a key already exists only when the same
                    // PRN appears twice in this record; the later entry's values win.
                    if (Msg.Ephemeris.Data.ContainsKey(sv.Prn))
                    {
                        Msg.Ephemeris.Data[sv.Prn].Elevation = sv.Elevation;
                        Msg.Ephemeris.Data[sv.Prn].Azimuth = sv.Azimuth;
                        Msg.Ephemeris.Data[sv.Prn].SignalToNoiseL1 = sv.SignalToNoiseL1;
                        Msg.Ephemeris.Data[sv.Prn].SignalToNoiseL2 = sv.SignalToNoiseL2;
                    }
                    else
                    {
                        Msg.Ephemeris.Data.Add(sv.Prn, sv);
                    }
                }
                Msg.Ephemeris.GetNew = true;
                m_bz40h_34 = null;
            }
            #endregion
            #region 16  XNAV数据包
            if (m_bz40h_16 != null)
            {
            }
            #endregion
            #endregion

            // The second base pass runs after the binary records, so base-parsed values can
            // override them.
            if (FromNmea)
            {
                base.Analyze();
            }
            if (blMessage)
            {
                // This acts on Msg.Position.Data, so base mode and the per-type clearing apply to
                // every reported point.
                AdjustPositionByStatus(Msg.Position.Data);
                Msg.Position.GetNew = true;
            }
        }

        #region Port Query Related
        /// <summary>
        /// Checks that a receiver answers. It sends a query, polls the port for up to 2 seconds,
        /// and on the matching reply stores the serial number and firmware string in Msg. It
        /// returns false if the port is closed, the link is not free within 500 ms, or no reply
        /// arrives.
        /// </summary>
        public override bool TestConnect()
        {
            if (!Comm.IsOpen)
            {
                return false;
            }
            // Command mode is set before waiting, and the previous mode is restored only if the
            // wait fails; both other exits set Data mode.
            CommTransStatus.RunMode runMode = CTS.Mode;
            CTS.Mode = CommTransStatus.RunMode.Command;
            if (!WaitCommSingel(500))
            {
                CTS.Mode = runMode;
                return false;
            }
            // Written straight to Comm, not through Write, while in command mode.
            byte[] command = Trimble.CreateTrimbleCommand(0x06);
            int tc = Environment.TickCount;
            List<byte> buf = new List<byte>();
            Comm.Write(command, 0, command.Length);
            // Each empty or unmatched poll sleeps 200 ms, so at most about ten reads happen before
            // the timeout.
            while (Environment.TickCount - tc < 2000)
            {
                int num = Comm.BytesToRead;
                if (num == 0)
                {
                    System.Threading.Thread.Sleep(200);
                    continue;
                }
                byte[] tmpBuf = new byte[num];
                Comm.Read(tmpBuf, 0, num);
                buf.AddRange(tmpBuf);
                // Bytes before a 0x02 are discarded one at a time; a candidate frame that is
                // incomplete or of another type stops the inner loop until more data is read.
                while (buf.Count > 3)
                {
                    if (buf[0] == 0x02)
                    {
                        byte n = buf[3];
                        // The reply must be of type 7 and hold at least 25 bytes, since the
                        // firmware characters are read from offsets 20 to 24.
                        if (buf[2] != 7
                            || buf.Count < n + 6
                            || buf.Count < 25
                            || buf[n + 5] != 0x03)
                        {
                            break;
                        }
                        // The serial number is the 8 bytes from offset 4, each taken as one
                        // character.
                        char[] SN = new char[8];
                        int i;
                        for (i = 0; i < 8; i++)
                        {
                            SN[i] = (char)buf[i + 4];
                        }
                        Msg.GpsInformation.Data.SN = new string(SN);
                        char[] FirmwareArr = new char[5];
                        for (int j = 0; j < 5; j++)
                        {
                            FirmwareArr[j] = (char)buf[j + 20];
                        }
                        // The firmware text is parsed as a number and divided by 100. Example:
                        // "00412" becomes 412 / 100, stored as "4.12". Non-numeric text throws
                        // FormatException.
                        Msg.GpsInformation.Data.Firmware = ((double.Parse(new string(FirmwareArr)) / 100).ToString());
                        CTS.Mode = CommTransStatus.RunMode.Data;
                        return true;
                    }
                    else
                    {
                        buf.RemoveAt(0);
                    }
                }
                System.Threading.Thread.Sleep(200);
            }
            CTS.Mode = CommTransStatus.RunMode.Data;
            return false;
        }

        #endregion

        /// <summary>
        /// Configures the receiver as a base in one application file and records base mode and
        /// coordinates in TrimbleData for AdjustPositionByStatus. It returns true once the bytes
        /// are written, without waiting for any reply.
        /// </summary>
        public override bool SetBase(BaseProperty baseProperty, ref string LastErrorString)
        {
            List<Trimble.ITrimbleSerialize> lstCommand = new List<Trimble.ITrimbleSerialize>();
            // Stopping all outputs on port 2 comes first in the list, so only the outputs
            // configured below remain active there.
            Trimble.Command close = new Trimble.Command() { Frequency = Trimble.CommandFrequency.MS_OFF, ID = Trimble.CommandTypes.ALLMSG, port = 2 };

            Trimble.BaseNode baseCoord = new Trimble.BaseNode()

            {
                Latitude = baseProperty.BLH84.B,
                Longitude = baseProperty.BLH84.L,
                Altitude = baseProperty.BLH84.H
            };

            Trimble.Command rtcm = null;
            // RTCM 2.3 and RTCM 3 send an RTCM command, CMR sends a CMR command, all on port 2
            // every 1000 ms; other types leave rtcm null.
            switch (baseProperty.RefType_Out)
            {
                case RefType.RTCM23:
                    rtcm = new Trimble.CommandRtcm();
                    (rtcm as Trimble.CommandRtcm).port = 2;
                    (rtcm as Trimble.CommandRtcm).Frequency = Trimble.CommandFrequency.MS___1000;
                    // For RTCM 2.3, the RTD base type selects the RTCM_2 flag and every other base
                    // type selects RTCM_2_3.
                    if (baseProperty.BaseType == BaseType.RTD)
                    {
                        (rtcm as Trimble.CommandRtcm).Flag = Trimble.CommandRtcm.RTCM_FLAG.RTCM_2;
                    }
                    else
                    {
                        (rtcm as Trimble.CommandRtcm).Flag = Trimble.CommandRtcm.RTCM_FLAG.RTCM_2_3;
                    }
                    break;
                case RefType.RTCM30:
                    rtcm = new Trimble.CommandRtcm();
                    (rtcm as Trimble.CommandRtcm).port = 2;
                    (rtcm as Trimble.CommandRtcm).Frequency = Trimble.CommandFrequency.MS___1000;
                    (rtcm as Trimble.CommandRtcm).Flag = Trimble.CommandRtcm.RTCM_FLAG.RTCM_3;
                    break;
                case RefType.CMR:
                    rtcm = new Trimble.CommandCmr();
                    (rtcm as Trimble.CommandCmr).port = 2;
                    (rtcm as Trimble.CommandCmr).Frequency = Trimble.CommandFrequency.MS___1000;
                    (rtcm as Trimble.CommandCmr).Flag = Trimble.CommandCmr.CMR_FLAG.Compatiable4000;
                    break;
            }
            // The elevation cutoff is cast to byte, so values outside 0–255 wrap. Example: 256
            // becomes 0.
            Trimble.GeneralControlRecord GenCon = new Trimble.GeneralControlRecord()
            {
                ElevlationMask = (byte)baseProperty.ecutoff,
                MeasurementRate = Trimble.MeasurementRate.Hz1,
                Pse = Trimble.Positioning_Solution_Filter.ALL_TYPE,
                RtkMode = Trimble.RtkMode.LOW_LATENCY
            };

            Trimble.SerialPortSetting serialSet = new Trimble.SerialPortSetting()
            {
                Baudrate = Trimble.Baudrate.BR_19200,
                Parity = Trimble.Parity.None,
                Port = 2
            };

            Trimble.SurveyMode surveyMode = new Trimble.SurveyMode()
            {
                SMT = Trimble.SurveyMode.SurveyModeType.Base
            };

            Trimble.Tracking track = new Trimble.Tracking();

            // Items are added in the order the application file is built from them: output stop,
            // correction output, base coordinates, control record, port settings, survey mode,
            // tracking.
            lstCommand.Add(close);
            lstCommand.Add(rtcm);
            lstCommand.Add(baseCoord);
            lstCommand.Add(GenCon);
            lstCommand.Add(serialSet);
            lstCommand.Add(surveyMode);
            lstCommand.Add(track);

            // CreateApplicationFile builds the file from the list and GetAppFileCommand wraps it
            // into the bytes sent to the receiver; every configuration method here follows this
            // two-step path.
            byte[] ret1 = Trimble.CreateApplicationFile(lstCommand);
            byte[] ret = Trimble.GetAppFileCommand(ret1);
            Write(ret, 0, ret.Length);
            (Msg as TrimbleData).m_bl_IsBase = true;
            (Msg as TrimbleData).BasePosition = baseProperty.BLH84;

            return true;
        }

        /// <summary>
        /// Builds the rover configuration in the same way as SetBase, without a correction output
        /// or coordinates, and clears base mode so AdjustPositionByStatus stops substituting the
        /// base position.
        /// </summary>
        public override bool SetRover(RoverProperty roverProperty)
        {
            List<Trimble.ITrimbleSerialize> lstCommand = new List<Trimble.ITrimbleSerialize>();
            Trimble.Command close = new Trimble.Command() { Frequency = Trimble.CommandFrequency.MS_OFF, ID = Trimble.CommandTypes.ALLMSG, port = 2 };
            lstCommand.Add(close);

            Trimble.GeneralControlRecord GenCon = new Trimble.GeneralControlRecord()
            {
                ElevlationMask = (byte)roverProperty.ecutoff,
                MeasurementRate = Trimble.MeasurementRate.Hz1,
                Pse = Trimble.Positioning_Solution_Filter.ALL_TYPE,
                RtkMode = Trimble.RtkMode.LOW_LATENCY
            };

            lstCommand.Add(GenCon);

            Trimble.SerialPortSetting serialSet = new Trimble.SerialPortSetting()
            {
                Baudrate = Trimble.Baudrate.BR_19200,
                Parity = Trimble.Parity.None,
                Port = 2
            };

            lstCommand.Add(serialSet);

            Trimble.SurveyMode surveyMode = new Trimble.SurveyMode()
            {
                SMT = Trimble.SurveyMode.SurveyModeType.Rover
            };

            lstCommand.Add(surveyMode);

            // The GGA interval in seconds becomes milliseconds for ParseCommandFrequency. Example:
            // 0.5 s gives 500.
            if (roverProperty.GgaNeed)
            {
                var ggaMessage = new Trimble.Command()
                {
                    ID = Trimble.CommandTypes.NMEA_GGA,
                    port = 2,
                    Frequency = Trimble.ParseCommandFrequency((int)(roverProperty.GgaInterval * 1000))
                };
                lstCommand.Add(ggaMessage);
            }
            Trimble.Tracking track = new Trimble.Tracking();

            lstCommand.Add(track);

            byte[] ret1 = Trimble.CreateApplicationFile(lstCommand);
            byte[] ret = Trimble.GetAppFileCommand(ret1);
            Write(ret, 0, ret.Length);
            (Msg as TrimbleData).m_bl_IsBase = false;
            return true;
        }

        /// <summary>
        /// Sends one file that disables GPS and GLONASS satellites, then after 500 ms a second file
        /// that sets both back to HeedHealth.
        /// </summary>
        public override void ResetRTK()
        {
            List<Trimble.ITrimbleSerialize> lstCommand = new List<Trimble.ITrimbleSerialize>();

            Trimble.CommandGPS gps = new Trimble.CommandGPS() { SVFlag = Trimble.CommandSatelite.SVSTATES_FLAG.Disable };

            Trimble.CommandGLONASS gln = new Trimble.CommandGLONASS() { SVFlag = Trimble.CommandSatelite.SVSTATES_FLAG.Disable };

            lstCommand.Add(gps);
            lstCommand.Add(gln);

            var ret1 = Trimble.CreateApplicationFile(lstCommand);
            var ret = Trimble.GetAppFileCommand(ret1);
            Write(ret, 0, ret.Length);
            lstCommand.Clear();
            // A busy loop with no sleep, so it keeps the calling thread and a CPU core busy for
            // the whole 500 ms.
            int tc = Environment.TickCount;
            do
            {
                //等500ms
            } while (Environment.TickCount - tc < 500);

            // The same objects are reused; the first file's bytes were already built and written,
            // so changing the flags does not alter them.
            gps.SVFlag = Trimble.CommandSatelite.SVSTATES_FLAG.HeedHealth;
            gln.SVFlag = Trimble.CommandSatelite.SVSTATES_FLAG.HeedHealth;

            lstCommand.Add(gps);
            lstCommand.Add(gln);

            ret1 = Trimble.CreateApplicationFile(lstCommand);
            ret = Trimble.GetAppFileCommand(ret1);
            Write(ret, 0, ret.Length);
        }

        /// <summary>
        /// Reset does only what ResetRTK does.
        /// </summary>
        public override void Reset()
        {
            ResetRTK();
        }

        /// <summary>
        /// Stores the new cutoff in Msg before sending, so Msg shows the value even if the receiver
        /// does not accept it. This control record also sets a PDOP mask of 7, which the other
        /// control records here leave unset.
        /// </summary>
        public override void SetEcutoff(int ecutoff)
        {
            Msg.GpsInformation.Data.Ecutoff = ecutoff;
            Trimble.GeneralControlRecord GenCon = new Trimble.GeneralControlRecord()
            {
                ElevlationMask = (byte)ecutoff,
                MeasurementRate = Trimble.MeasurementRate.Hz1,
                PdopMask = 7,
                Pse = Trimble.Positioning_Solution_Filter.ALL_TYPE,
                RtkMode = Trimble.RtkMode.LOW_LATENCY,
            };
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            MessageList.Add(GenCon);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);
            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        public override void SetRefType(RefType newType)
        {

        }

        /// <summary>
        /// Queries the receiver the same way as TestConnect, expecting a reply of type 75, and
        /// copies byte 4 of that reply into both the caller's GpsInfo.Ecutoff and Msg.
        /// </summary>
        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            if (!Comm.IsOpen)
            {
                return false;
            }
            CommTransStatus.RunMode runMode = CTS.Mode;
            CTS.Mode = CommTransStatus.RunMode.Command;
            if (!WaitCommSingel(500))
            {
                CTS.Mode = runMode;
                return false;
            }
            byte[] command = Trimble.CreateTrimbleCommand(0x4A);
            int tc = Environment.TickCount;
            List<byte> buf = new List<byte>();
            Comm.Write(command, 0, command.Length);
            while (Environment.TickCount - tc < 2000)
            {
                int num = Comm.BytesToRead;
                if (num == 0)
                {
                    System.Threading.Thread.Sleep(200);
                    continue;
                }
                byte[] tmpBuf = new byte[num];
                Comm.Read(tmpBuf, 0, num);
                buf.AddRange(tmpBuf);
                while (buf.Count > 3)
                {
                    if (buf[0] == 0x02)
                    {
                        byte n = buf[3];
                        // No minimum size is checked beyond the declared frame length, since only
                        // offset 4 is read.
                        if (buf[2] != 75
                            || buf.Count < n + 6
                            || buf[n + 5] != 0x03)
                        {
                            break;
                        }
                        GpsInfo.Ecutoff = buf[4];
                        Msg.GpsInformation.Data.Ecutoff = buf[4];
                        CTS.Mode = CommTransStatus.RunMode.Data;
                        return true;
                    }
                    else
                    {
                        buf.RemoveAt(0);
                    }
                }
                System.Threading.Thread.Sleep(200);
            }
            CTS.Mode = CommTransStatus.RunMode.Data;
            return false;
        }

        /// <summary>
        /// The four Get helpers read big-endian values: copy the bytes, reverse them, then convert
        /// with BitConverter, which reads little-endian on the usual hosts. An index too close to
        /// the end throws ArgumentException.
        /// </summary>
        static public double GetDouble(byte[] buf, int index)
        {
            byte[] data = new byte[8];
            Array.Copy(buf, index, data, 0, 8);
            Array.Reverse(data);
            return BitConverter.ToDouble(data, 0);
        }
        static public Single GetSingle(byte[] buf, int index)
        {
            byte[] data = new byte[4];
            Array.Copy(buf, index, data, 0, 4);
            Array.Reverse(data);
            return BitConverter.ToSingle(data, 0);
        }
        /// <summary>
        /// Example: bytes 00 00 01 00 are reversed to 00 01 00 00 and read as 256.
        /// </summary>
        static public UInt32 GetUInt32(byte[] buf, int index)
        {
            byte[] data = new byte[4];
            Array.Copy(buf, index, data, 0, 4);
            Array.Reverse(data);
            return BitConverter.ToUInt32(data, 0);
        }
        static public UInt16 GetUInt16(byte[] buf, int index)
        {
            byte[] data = new byte[2];
            Array.Copy(buf, index, data, 0, 2);
            Array.Reverse(data);
            return BitConverter.ToUInt16(data, 0);
        }

        /// <summary>
        /// Rebuilds the set of periodic outputs on Port from the requests. It first stops all
        /// outputs, then adds commands according to FromNmea, and sends everything as one
        /// application file.
        /// </summary>
        public override void MixLog(RequestLog[] rs)
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.CommandGSOF GSOF = null;
            Trimble.Command command = new Trimble.Command()
            {
                ID = Trimble.CommandTypes.ALLMSG,
                port = Port,
                Frequency = Trimble.CommandFrequency.MS_OFF
            };
            MessageList.Add(command);
            command = null;
            GSOF = null;
            // In NMEA mode each request's own interval in seconds is used, converted to
            // milliseconds.
            if (FromNmea)
            {
                //NMEA0183
                foreach (RequestLog r in rs)
                {
                    // An onchanged request is turned into a 1-second interval by writing to the
                    // caller's RequestLog.
                    if (r.LT == LogType.onchanged)
                    {
                        r.nInt = 1;
                    }
                    switch (r.RT)
                    {
                        case LogData.None:
                            continue;
                        //位置 差分龄期 卫星数 精度衰减 精度
                        case LogData.Location:
                            // A location request enables GGA and GST sentences plus the detailed
                            // satellite record at the same rate. An ephemeris request adds that
                            // satellite record a second time.
                            command = new Trimble.Command()
                            {
                                ID = Trimble.CommandTypes.NMEA_GGA,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(command);

                            command = new Trimble.Command()
                            {
                                ID = Trimble.CommandTypes.NMEA_GST,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(command);

                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.SV_DETAILED_INFO,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(GSOF);
                            continue;
                        case LogData.BaseLocation:
                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.ECEF_DELTA,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(GSOF);
                            continue;
                        //time
                        case LogData.Time:
                            command = new Trimble.Command()
                            {
                                ID = Trimble.CommandTypes.NMEA_ZDA,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(command);
                            continue;
                        //dop
                        case LogData.Dop:
                            command = new Trimble.Command()
                            {
                                ID = Trimble.CommandTypes.NMEA_GSA,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(command);
                            continue;

                        case LogData.Ephemeris:
                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.SV_DETAILED_INFO,
                                Frequency = Trimble.ParseCommandFrequency(r.nInt * 1000),
                                port = Port
                            };
                            MessageList.Add(GSOF);
                            continue;
                        default:
                            continue;
                    }
                }
            }
            else
            {
                //QUADATIA2004形式
                foreach (RequestLog r in rs)
                {
                    // In binary mode the request intervals are ignored and fixed rates are used;
                    // time, DOP and ephemeris requests add nothing.
                    switch (r.RT)
                    {
                        case LogData.None:
                            continue;
                        //以下数据  控制指令不使用
                        case LogData.Time:
                        case LogData.Dop:
                        case LogData.Ephemeris:
                            continue;
                        //位置 精度
                        case LogData.Location:
                            // A location request enables time, position, PDOP and sigma records at
                            // 1 s and the detailed satellite record at 5 s.
                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.POSITIONING_TIME,
                                Frequency = Trimble.ParseCommandFrequency(1000),
                                port = Port
                            };
                            MessageList.Add(GSOF);

                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.BLH,
                                Frequency = Trimble.ParseCommandFrequency(1000),
                                port = Port
                            };
                            MessageList.Add(GSOF);

                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.PDOP,
                                Frequency = Trimble.ParseCommandFrequency(1000),
                                port = Port,
                            };
                            MessageList.Add(GSOF);

                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.SIGMA,
                                Frequency = Trimble.ParseCommandFrequency(1000),
                                port = Port,
                            };
                            MessageList.Add(GSOF);

                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.SV_DETAILED_INFO,
                                Frequency = Trimble.ParseCommandFrequency(5000),
                                port = Port
                            };
                            MessageList.Add(GSOF);
                            continue;
                        //基准站坐标
                        case LogData.BaseLocation:
                            GSOF = new Trimble.CommandGSOF()
                            {
                                Flag = Trimble.CommandGSOF.GSOF_FLAG.ECEF_DELTA,
                                Frequency = Trimble.ParseCommandFrequency(1000),
                                port = Port
                            };
                            MessageList.Add(GSOF);
                            continue;
                        default:
                            continue;
                    }
                }
            }

            // The output stop is always sent, so an empty or all-None request list leaves no
            // outputs running on Port.
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);
            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        /// <summary>
        /// Stops every periodic output on Port with one ALLMSG off command.
        /// </summary>
        public override void LogClear()
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.Command command = new Trimble.Command()
            {
                ID = Trimble.CommandTypes.ALLMSG,
                Frequency = Trimble.CommandFrequency.MS_OFF,
                port = Port
            };
            MessageList.Add(command);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);
            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        /// <summary>
        /// Sets position, sigma and positioning-time output on Port to once, a given interval
        /// (seconds times 1000), or off. Example: 2.5 s gives 2500. For any other log type the
        /// frequencies keep their constructed defaults.
        /// </summary>
        public override void LogPos(LogType logType, float intervalSecond)
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.CommandGSOF Pos = new Trimble.CommandGSOF();
            Trimble.CommandGSOF Precision = new Trimble.CommandGSOF();
            Trimble.CommandGSOF Time = new Trimble.CommandGSOF();
            Trimble.CommandGSOF SvDetails = new Trimble.CommandGSOF();
            Pos.Flag = Trimble.CommandGSOF.GSOF_FLAG.BLH;
            Precision.Flag = Trimble.CommandGSOF.GSOF_FLAG.SIGMA;

            Time.Flag = Trimble.CommandGSOF.GSOF_FLAG.POSITIONING_TIME;

            SvDetails.Flag = Trimble.CommandGSOF.GSOF_FLAG.CURRENT_TIME;

            switch (logType)
            {
                case LogType.once:
                    Precision.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    Pos.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    Time.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    SvDetails.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    break;
                case LogType.interval:
                    Precision.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    Pos.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    Time.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    SvDetails.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    break;
                case LogType.cancel:
                    Precision.Frequency = Trimble.CommandFrequency.MS_OFF;
                    Pos.Frequency = Trimble.CommandFrequency.MS_OFF;
                    Time.Frequency = Trimble.CommandFrequency.MS_OFF;
                    SvDetails.Frequency = Trimble.CommandFrequency.MS_OFF;
                    break;
            }
            Pos.port = Port;
            Precision.port = Port;
            Time.port = Port;
            // Only these three records are put in the list and sent.
            MessageList.Add(Pos);
            MessageList.Add(Precision);
            MessageList.Add(Time);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);

            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        /// <summary>
        /// Same once/interval/off pattern for the detailed satellite record on Port.
        /// </summary>
        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.CommandGSOF Ephemeris = new Trimble.CommandGSOF();
            Ephemeris.Flag = Trimble.CommandGSOF.GSOF_FLAG.SV_DETAILED_INFO;

            switch (logType)
            {
                case LogType.once:
                    Ephemeris.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    break;
                case LogType.interval:
                    Ephemeris.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    break;
                case LogType.cancel:
                    Ephemeris.Frequency = Trimble.CommandFrequency.MS_OFF;
                    break;
            }
            Ephemeris.port = Port;
            MessageList.Add(Ephemeris);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);

            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        /// <summary>
        /// Same once/interval/off pattern for the PDOP record on Port.
        /// </summary>
        public override void LogPdop(LogType logType, float intervalSecond)
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.CommandGSOF Pdop = new Trimble.CommandGSOF();
            Pdop.Flag = Trimble.CommandGSOF.GSOF_FLAG.PDOP;

            switch (logType)
            {
                case LogType.once:
                    Pdop.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    break;
                case LogType.interval:
                    Pdop.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    break;
                case LogType.cancel:
                    Pdop.Frequency = Trimble.CommandFrequency.MS_OFF;
                    break;
            }
            Pdop.port = Port;
            MessageList.Add(Pdop);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);

            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        /// <summary>
        /// Same once/interval/off pattern for the ECEF delta record on Port; the hold flag is not
        /// read.
        /// </summary>
        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.CommandGSOF BaseEcef = new Trimble.CommandGSOF();
            BaseEcef.Flag = Trimble.CommandGSOF.GSOF_FLAG.ECEF_DELTA;

            switch (logType)
            {
                case LogType.once:
                    BaseEcef.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    break;
                case LogType.interval:
                    BaseEcef.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    break;
                case LogType.cancel:
                    BaseEcef.Frequency = Trimble.CommandFrequency.MS_OFF;
                    break;
            }
            BaseEcef.port = Port;
            MessageList.Add(BaseEcef);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);

            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

        /// <summary>
        /// Same once/interval/off pattern for the current-time record on Port.
        /// </summary>
        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            List<Trimble.ITrimbleSerialize> MessageList = new List<Trimble.ITrimbleSerialize>();
            Trimble.CommandGSOF Time = new Trimble.CommandGSOF();
            Time.Flag = Trimble.CommandGSOF.GSOF_FLAG.CURRENT_TIME;

            switch (logType)
            {
                case LogType.once:
                    Time.Frequency = Trimble.CommandFrequency.MS_ONCE;
                    break;
                case LogType.interval:
                    Time.Frequency = Trimble.ParseCommandFrequency((int)(intervalSecond * 1000));
                    break;
                case LogType.cancel:
                    Time.Frequency = Trimble.CommandFrequency.MS_OFF;
                    break;
            }
            Time.port = Port;
            MessageList.Add(Time);
            byte[] f1 = Trimble.CreateApplicationFile(MessageList);

            byte[] f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }
        /// <summary>
        /// Only clears base mode in TrimbleData, so later positions are reported as measured;
        /// nothing is sent to the receiver.
        /// </summary>
        public override void FixNone()
        {
            TrimbleData dta = Msg as TrimbleData;
            dta.m_bl_IsBase = false;
        }

        /// <summary>
        /// Sends a control record whose RTK mode is HIGHEST_RELIABILITY when isSyn is true and
        /// LOW_LATENCY otherwise. It keeps the 1 Hz rate and the byte-cast elevation cutoff used by
        /// the other control records.
        /// </summary>
        public void SetRTKMode(bool isSyn, int ecutoff)
        {
            var genCon = new Trimble.GeneralControlRecord()
            {
                ElevlationMask = (byte)ecutoff,
                MeasurementRate = Trimble.MeasurementRate.Hz1,
                Pse = Trimble.Positioning_Solution_Filter.ALL_TYPE,
                RtkMode = isSyn ? Trimble.RtkMode.HIGHEST_RELIABILITY : Trimble.RtkMode.LOW_LATENCY,
            };
            var MessageList = new List<Trimble.ITrimbleSerialize>();
            MessageList.Add(genCon);
            var f1 = Trimble.CreateApplicationFile(MessageList);
            var f = Trimble.GetAppFileCommand(f1);
            Write(f, 0, f.Length);
        }

    }
}
