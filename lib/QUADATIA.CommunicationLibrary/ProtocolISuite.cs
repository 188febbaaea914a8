/*
 * Drives a GPS receiver that takes $SAG text commands and reports NMEA sentences, built on
 * ProtocolGps with a ProtocolISuiteData store. Initialize sets up the receiver's serial output.
 * LogClear and MixLog choose which sentences it emits. Analyze parses any GGA sentence waiting in
 * nmeaGGA into Msg.Time and Msg.Position, then hands over to base.Analyze. The reference-type,
 * elevation-cutoff, base, rover, RTK-reset and board-information overrides do nothing or return
 * false.
 */
using System;
using System.Text;
using QUADATIA.Data;
using System.IO.Ports;

namespace QUADATIA.CommunicationLibrary
{
    public class ProtocolISuite : ProtocolGps
    {
        public ProtocolISuite(ICommunication comm)
            : base(new ProtocolISuiteData(), comm)
        {
        }
        public ProtocolISuite(SerialPort comm)
            : base(new ProtocolISuiteData(), comm)
        {
        }
        public override void SetRefType(RefType newType)
        {
     
        }
        public override void SetEcutoff(int ecutoff)
        {
 
        }
        /// <summary>
        /// Returns failure and leaves strLastErr and the receiver untouched.
        /// </summary>
        public override bool SetBase(BaseProperty baseSet, ref string strLastErr)
        {
            return false;
        }
        public override bool SetRover(RoverProperty roverProperty)
        {
            return false;
        }
        public override void Reset()
        {
            base.Reset();
        }

        public override void ResetRTK()
        {
        }
        

        public override void Initialize()
        {
            // Only a serial link is configured; any other link type returns without sending
            // anything.
            if (CommunicationBy != GpsCfg.CommType.Serial)
            {
                return;
            }
            // The port is closed before DeviceSetting changes and reopened afterwards. The setting
            // keeps its first comma-separated field and replaces the rest with odd parity, 8 data
            // bits and 1 stop bit.
            Comm.Close();
            Comm.DeviceSetting = Comm.DeviceSetting.Split((",").ToCharArray())[0] + ",o,8,1";// 奇校验
            Comm.Open();
            // The mask command and the GGA/GSA/VTG output command are both sent while odd parity
            // is in effect.
            Comm.WriteLine("$SAGCS,NMEA-MASK,6f3f,09");

            Comm.WriteLine("$SAGIS,NMEA-PRIM,GGA,00,01,GSA,00,01,VTG,00,01");

            // Restores no parity with the same first field, so later traffic uses n,8,1 whatever
            // the setting was before Initialize.
            Comm.Close();
            Comm.DeviceSetting = Comm.DeviceSetting.Split((",").ToCharArray())[0] + ",n,8,1";// 恢复无校验
            Comm.Open();

        }
        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            return false;
        }
        public override void LogClear()
        {
            // Sends a blank sentence list with the 00,00 pair, where MixLog sends 00,01.
            WriteLine("$SAGIS,NMEA-PRIM, ,00,00");
        }
        public override void LogPos(LogType logType, float intervalSecond)
        {
            // Position, ephemeris, DOP and time requests map to the POS, GSV, GSA and ZDA sentence
            // types, and GpsCmdStr.Log builds each command.
            WriteLine(GpsCmdStr.Log(GpsCmdStr.GPSProtocol.POS, logType, intervalSecond));
        }
        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            WriteLine(GpsCmdStr.Log(GpsCmdStr.GPSProtocol.GSV, logType, intervalSecond));
        }
        public override void LogPdop(LogType logType, float intervalSecond)
        {
            WriteLine(GpsCmdStr.Log(GpsCmdStr.GPSProtocol.GSA, logType, intervalSecond));
        }
        /// <summary>
        /// No command exists for base position here, so the call does nothing.
        /// </summary>
        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
        }
        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            WriteLine(GpsCmdStr.Log(GpsCmdStr.GPSProtocol.ZDA, logType, intervalSecond));
        }
        /// <summary>
        /// Bit flags for the sentence mask. They are ORed together and sent as one decimal number.
        /// </summary>
        public enum SuiteLogType
        {
            GSV = 0x1,
            GSA = 0x2,
            ZDA = 0x4,
            GLL = 0x1000,
            GGA = 0x2000,
            VTG = 0x4000,
            RMC = 0x8000,
        }
        public void SuiteMixLog(SuiteLogType mlt)
        {
            // (int)mlt prints in decimal, so GSA|GGA = 0x2002 is sent as 8194.
            WriteLine(string.Format("$SAGIS,NMEA-PRIM,{0},00,01", (int)mlt));
        }
        public override void MixLog(RequestLog[] rs)
        {
            // Output is cleared first, so only the sentences requested in this call stay enabled.
            LogClear();
            SuiteLogType mlt = 0;
            // Only each request's RT is read. Dop, Ephemeris, Location and Time set GSA, GSV, GGA
            // and ZDA, other values add nothing, and duplicates set the same bit once. An empty
            // array sends mask 0.
            foreach (RequestLog r in rs)
            {
                switch (r.RT)
                {
                    case LogData.Dop:
                        mlt |= SuiteLogType.GSA;
                        break;
                    case LogData.Ephemeris:
                        mlt |= SuiteLogType.GSV;
                        break;
                    case LogData.Location:
                        mlt |= SuiteLogType.GGA;
                        break;
                    case LogData.Time:
                        mlt |= SuiteLogType.ZDA;
                        break;
                }
            }
            SuiteMixLog(mlt);
        }
        public override bool TestConnect()
        {
            // Always true; nothing is sent to the receiver to check the link.
            return true;
        }
        public override void Analyze()
        {
            // nmeaGGA holds the raw bytes of a pending GGA sentence and is null when none is
            // waiting.
            if (nmeaGGA != null)
            {
                string s = Encoding.ASCII.GetString(nmeaGGA, 0, nmeaGGA.Length);
                // Fields follow the NMEA GGA layout: 1 time, 2/3 latitude and hemisphere, 4/5
                // longitude and hemisphere, 6 fix quality, 7 satellites, 8 HDOP, 9 altitude, 11
                // geoid separation, 13 differential age. The sentence must split into at least 14
                // fields.
                string[] str = s.Split(",".ToCharArray());
                if (str[1] != string.Empty)
                {
                    int year = 1981, month = 1, day = 1;
                    // The time field is hhmmss with an optional fraction. The seconds from
                    // position 4 on go through MyParse and are cast to int, so 123519.75 gives
                    // 12:35:19.
                    int hour = (int)MyParse(str[1].Substring(0, 2));
                    int minute = (int)MyParse(str[1].Substring(2, 2));
                    int second = (int)MyParse(str[1].Substring(4));
                    // Only the time of day comes from the sentence; the date is reused from the
                    // time already stored in Msg.Time. Year, month, day and hour are clamped
                    // before the DateTime is built.
                    year = Msg.Time.Data.Year;
                    month = Msg.Time.Data.Month;
                    day = Msg.Time.Data.Day;

                    if (year < 1981)
                    {
                        year = 1981;
                    }
                    if (year > 2100)
                    {
                        year = 2100;
                    }
                    if (month < 1)
                    {
                        month = 1;
                    }
                    if (month > 12)
                    {
                        month = 12;
                    }
                    if (day < 1)
                    {
                        day = 1;
                    }
                    if (day > 31)
                    {
                        day = 31;
                    }
                    if (hour < 0)
                    {
                        hour = 0;
                    }
                    if (hour > 24)
                    {
                        hour = 24;
                    }
                    if (minute < 0)
                    {
                        hour = 0;
                    }
                    if (minute > 60)
                    {
                        hour = 60;
                    }
                    if (second < 0)
                    {
                        hour = 0;
                    }
                    if (second > 60)
                    {
                        hour = 60;
                    }
                    Msg.Time.Data = new DateTime(year, month, day, hour, minute, second);
                    Msg.Time.GetNew = true;
                }
                // Latitude is read as degrees with decimal minutes into Blh84.B and negated for an
                // S or s hemisphere. An empty field stores 0.
                if (str[2] == string.Empty)
                {
                    Msg.Position.Data.Blh84.B = 0;
                }
                else
                {
                    Dms.FromString(str[2], Dms.StringType.DmmAbsolute, true, out Msg.Position.Data.Blh84.B);
                    if (str[3] == "S" || str[3] == "s")
                    {
                        Msg.Position.Data.Blh84.B *= -1;
                    }
                }
                // Longitude is handled the same way into Blh84.L and negated for W or w.
                if (str[4] == string.Empty)
                {
                    Msg.Position.Data.Blh84.L = 0;
                }
                else
                {
                    Dms.FromString(str[4], Dms.StringType.DmmAbsolute, false, out Msg.Position.Data.Blh84.L);
                    if (str[5] == "W" || str[5] == "w")
                    {
                        Msg.Position.Data.Blh84.L *= -1;
                    }
                }
                // Altitude is parsed with the invariant culture, so a '.' separator works under
                // any locale; an empty field gives 0.
                Msg.Position.Data.Blh84.H = str[9] == string.Empty ? 0 : double.Parse(str[9], System.Globalization.CultureInfo.InvariantCulture);
                // Fix-quality digits 2, 5 and 7 all map to Rtf, and anything outside 0–7 maps to
                // Unkonw.
                switch (str[6])
                {
                    case "0":
                        Msg.Position.Data.PositionType = GpsPositionType.None;
                        break;
                    case "1":
                        Msg.Position.Data.PositionType = GpsPositionType.Rtd;
                        break;
                    case "2":
                        Msg.Position.Data.PositionType = GpsPositionType.Rtf;
                        break;
                    case "3":
                        Msg.Position.Data.PositionType = GpsPositionType.Single;
                        break;
                    case "4":
                        Msg.Position.Data.PositionType = GpsPositionType.SBAS;
                        break;
                    case "5":
                        Msg.Position.Data.PositionType = GpsPositionType.Rtf;
                        break;
                    case "6":
                        Msg.Position.Data.PositionType = GpsPositionType.Invalid;
                        break;
                    case "7":
                        Msg.Position.Data.PositionType = GpsPositionType.Rtf;
                        break;
                    default:
                        Msg.Position.Data.PositionType = GpsPositionType.Unkonw;
                        break;
                }
                Msg.Position.Data.TrackNum[0] = (int)MyParse(str[7]);
                // HDOP goes into XRms, and YRms and HRms are zeroed because GGA has no per-axis
                // values for them.
                Msg.Position.Data.XRms = MyParse(str[8]);
                Msg.Position.Data.undulation = MyParse(str[11]);
                Msg.Position.Data.log = MyParse(str[13]);
                Msg.Position.Data.YRms = Msg.Position.Data.HRms = 0;
                // The geoid separation is added to the altitude, e.g. 545.4 + 46.9 = 592.3 in
                // Blh84.H.
                Msg.Position.Data.Blh84.H += Msg.Position.Data.undulation;
                Msg.Position.GetNew = true;
                // Clearing the buffer stops the same sentence from being parsed again on the next
                // call. base.Analyze runs whether or not a GGA sentence was pending.
                nmeaGGA = null;
            }
            base.Analyze();
        }
    }
}
