/*
 * Base class for GPS receiver protocols. It frames checksummed sentences out of a raw byte buffer
 * and turns them into GpsData values. SearchOne scans the shared byte list, removes each valid
 * sentence it finds, and files it by its type bytes into a per-type slot; GSV parts go into a
 * list. It then passes each sentence to every NmeaLikeComplete subscriber. Analyze later parses
 * whichever slots are filled, writes the results into Msg, raises the matching GetNew flags and
 * empties the slots, so data only appears after SearchOne has run. Receiver-specific commands stay
 * abstract, and Reset and Initialize combine them into default log requests.
 */
namespace QUADATIA.CommunicationLibrary
{
	using System;
	using System.Collections.Generic;
	using System.IO.Ports;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Windows.Forms;
	using bDqb25anUXlINv8baa;
	using QUADATIA.Data;

	public abstract class ProtocolGps : Protocol<GpsData>
	{
		/// <summary>
		/// Receives one sentence as a new byte array, running from the start byte through the two
		/// checksum characters, without the trailing 13/10 pair.
		/// </summary>
		public delegate void NmeaLikeCompleteHandler(byte[] data);

		/// <summary>
		/// Satellite system returned by GetPrnType from PRN ranges; UNKNOW covers any number
		/// outside 1–96, including zero and negatives.
		/// </summary>
		public enum GGA_Prn_Type
		{
			GPS,
			SBAS,
			GLONASS,
			UNKNOW
		}

		/// <summary>
		/// Holds the latest checksum-valid sentence of its type, set by SearchOne and set back to
		/// null by Analyze once parsed; a second sentence arriving before Analyze replaces the
		/// first.
		/// </summary>
		protected byte[] nmeaGGA;

		protected byte[] nmeaGSA;

		protected byte[] nmeaZDA;

		protected byte[] nmeaGST;

		/// <summary>
		/// Set by SearchOne when a GSV part's index digit equals its total digit; Analyze only
		/// parses the GSV list while this is true, and clears it on entry.
		/// </summary>
		private bool isNmeaGsvComplete;

		protected byte[][] BufferGsv
		{
			get
			{
				// ToArray builds a new outer array on each call, but the inner byte arrays are the
				// same objects still held in nmeaGsvList.
				return this.nmeaGsvList.ToArray();
			}
		}

		protected byte[] BufferGga
		{
			get
			{
				return this.nmeaGGA;
			}
		}

		protected byte[] BufferGsa
		{
			get
			{
				return this.nmeaGSA;
			}
		}

		protected byte[] BufferZda
		{
			get
			{
				return this.nmeaZDA;
			}
		}

		public virtual RefType[] SupportRefType
		{
			get
			{
				// A new array is built on every read, so callers may change it without affecting
				// later reads.
				RefType[] result = new RefType[]
				{
					RefType.RTCM23,
					RefType.RTCM30,
					RefType.CMR
				};
				return result;
			}
		}

		public bool IsNmeaGsvComplete
		{
			get
			{
				return this.isNmeaGsvComplete;
			}
			set
			{
				this.isNmeaGsvComplete = value;
			}
		}

		public event ProtocolGps.NmeaLikeCompleteHandler NmeaLikeComplete
		{
			// Add and remove lock the instance, so concurrent subscriptions can't lose an update
			// to the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.nmeaLikeCompleteHandlers = (ProtocolGps.NmeaLikeCompleteHandler)Delegate.Combine(this.nmeaLikeCompleteHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.nmeaLikeCompleteHandlers = (ProtocolGps.NmeaLikeCompleteHandler)Delegate.Remove(this.nmeaLikeCompleteHandlers, value);
			}
		}

		public ProtocolGps(GpsData msg, ICommunication comm) : base(msg, comm)
		{
		}

		public ProtocolGps(GpsData msg, SerialPort comm) : base(msg, comm)
		{
		}

		public virtual void Reset()
		{
			// Default log set: time, location and DOP every 1 second, and base location only when
			// it changes; MixLog clears existing logs before requesting these.
			RequestLog[] rs2 = new RequestLog[]
			{
				new RequestLog(LogData.Time, LogType.interval, 1, false),

				new RequestLog(LogData.Location, LogType.interval, 1, false),

				new RequestLog(LogData.Dop, LogType.interval, 1, false),

				new RequestLog(LogData.BaseLocation, LogType.onchanged, 1, false)
			};
			this.MixLog(rs2);
		}

		public override void Initialize()
		{
			// Board information is read before LogClear stops the receiver's outputs. A single
			// date/time log is then requested, because GGA and GST parsing take their date from
			// Msg.Time.
			this.GetBoardInformation(ref this.Msg.GpsInformation.Data);
			this.LogClear();
			this.LogDateTime(LogType.once, 1f);
		}

		public virtual void FixNone()
		{
		}

		public virtual void WaasSet(string first, string sencond)
		{
		}

		public virtual string GetTestCode()
		{
			return string.Empty;
		}

		public abstract bool TestConnect();

		public abstract bool SetBase(BaseProperty baseProperty, ref string LastErrorString);

		public abstract bool SetRover(RoverProperty roverProperty);

		/// <summary>
		/// Clears all logs, then requests each entry through its Log method in array order. Entries
		/// whose RT is not one of the five listed cases are skipped without error.
		/// </summary>
		public virtual void MixLog(RequestLog[] rs)
		{
			this.LogClear();
			foreach (RequestLog thisTimeLog in rs)
			{
				switch (thisTimeLog.RT)
				{
				case LogData.Location:
					this.LogPos(thisTimeLog.LT, thisTimeLog.nInt);
					break;
				case LogData.Dop:
					this.LogPdop(thisTimeLog.LT, thisTimeLog.nInt);
					break;
				case LogData.Ephemeris:
					this.LogEphemeris(thisTimeLog.LT, thisTimeLog.nInt);
					break;
				case LogData.Time:
					this.LogDateTime(thisTimeLog.LT, thisTimeLog.nInt);
					break;
				case LogData.BaseLocation:
					// Only base-position logging passes the Hold flag; the other requests use just
					// the log type and interval.
					this.LogBasePos(thisTimeLog.LT, thisTimeLog.nInt, thisTimeLog.Hold);
					break;
				}
			}
		}

		public abstract void ResetRTK();

		public virtual int GetElevMask() { return 0; }
		public abstract void SetEcutoff(int ecutoff);

		public static string RefType2Str(RefType rt)
		{
			// Maps each enum value to a string from the lookup; values not listed return an empty
			// string.
			switch (rt)
			{
			case RefType.RTCA:
				return UvCR768EmpbSg2v40g.DZpBcOxYg(5104);
			case RefType.RTCM23:
				return UvCR768EmpbSg2v40g.DZpBcOxYg(5116);
			case RefType.RTCM30:
				return UvCR768EmpbSg2v40g.DZpBcOxYg(5138);
			case RefType.CMR:
				return UvCR768EmpbSg2v40g.DZpBcOxYg(5160);
			case RefType.NovAtel:
				return UvCR768EmpbSg2v40g.DZpBcOxYg(5170);
			default:
				return string.Empty;
			}
		}

		/// <summary>
		/// Compares the input against five lookup strings in turn. Anything else, including null,
		/// falls back to RTCM23 rather than failing.
		/// </summary>
		public static RefType Str2RefType(string s)
		{
			string text = s;
			if (text == UvCR768EmpbSg2v40g.DZpBcOxYg(5188))
			{
				return RefType.RTCA;
			}
			if (text == UvCR768EmpbSg2v40g.DZpBcOxYg(5200))
			{
				return RefType.RTCM23;
			}
			if (text == UvCR768EmpbSg2v40g.DZpBcOxYg(5222))
			{
				return RefType.RTCM30;
			}
			if (text == UvCR768EmpbSg2v40g.DZpBcOxYg(5244))
			{
				return RefType.CMR;
			}
			if (text == UvCR768EmpbSg2v40g.DZpBcOxYg(5254))
			{
				return RefType.NovAtel;
			}
			return RefType.RTCM23;
		}

		/// <summary>
		/// Scans buf from the start with two state machines: state2 finds byte 36 followed at once
		/// by byte 71, and state tracks body (1) and checksum wait (2). Each valid sentence is
		/// copied out, removed from buf and dispatched. Bytes of an incomplete sentence stay in
		/// buf, so a later call with more data rescans them from index 0.
		/// </summary>
		public override void SearchOne(List<byte> buf)
		{
			int state = 0;
			byte check = 0;
			int i = 0;
			int state2 = 0;
			int StartIndex = 0;
			while (i < buf.Count)
			{
				int state3 = state;
				switch (state3)
				{
				case 0:
					switch (state2)
					{
					case 0:
						// StartIndex records this candidate start; a later 36 followed by 71
						// replaces it.
						if (buf[i] == 36)
						{
							state2 = 1;
							StartIndex = i;
						}
						break;
					case 1:
						// state2 resets whatever the byte is, so the start byte must be followed
						// directly by byte 71 for a body to begin.
						state2 = 0;
						if (buf[i] == 71)
						{
							state = 1;
						}
						break;
					}
					break;
				case 1:
				{
					byte b = buf[i];
					// Inside a body, another 36 abandons the candidate, and byte 42 ends the body
					// and moves to checksum wait.
					if (b != 36)
					{
						if (b == 42)
						{
							state = 2;
						}
					}
					else
					{
						state = 0;
					}
					break;
				}
				case 2:
				{
					byte b = buf[i];
					// The frame ends at a 13 followed by 10. If the 10 has not arrived yet,
					// nothing is removed and the bytes wait for the next call.
					if (b == 13 && buf.Count > i + 1 && buf[i + 1] == 10)
					{
						state = 0;
						// The two bytes before the 13 must both be hex characters; they are parsed
						// as one base-16 byte and compared to the computed checksum.
						if (Protocol<GpsData>.IsHexChar(buf[i - 2]) && Protocol<GpsData>.IsHexChar(buf[i - 1]))
						{
							char[] cs = new char[]
							{
								(char)buf[i - 2],

								(char)buf[i - 1]
							};
							string temp = new string(cs);
							check = Convert.ToByte(temp, 16);
							byte checksum = 0;
							// XORs every byte after the start byte and stops before the byte at
							// i-3, which is the 42. For example, with the start at 0 and the 13 at
							// 10, bytes 1–6 are folded, 42 sits at 7 and the hex pair at 8–9.
							for (int j = StartIndex + 1; j < i - 2 - 1; j++)
							{
								checksum ^= buf[j];
							}
							if (checksum == check)
							{
								// The copy is i-StartIndex bytes and excludes the 13/10 pair,
								// while the removal takes two more bytes. With the start at 0 and
								// the 13 at 10, that copies bytes 0–9 and removes bytes 0–11.
								byte[] d = new byte[i - StartIndex];
								buf.CopyTo(StartIndex, d, 0, i - StartIndex);
								buf.RemoveRange(StartIndex, i + 2 - StartIndex);
								state2 = 0;
								// Setting i to -1 makes the loop's increment restart at index 0 of
								// the shortened buffer, so one call can extract several sentences.
								i = -1;
								// The type is read from bytes 3–5 only, so the byte at index 2
								// does not affect which slot the sentence goes into. Sentences of
								// other types are still passed to subscribers below.
								if (d[3] == 71 && d[4] == 71 && d[5] == 65)
								{
									this.nmeaGGA = d;
								}
								else if (d[3] == 71 && d[4] == 83 && d[5] == 65)
								{
									this.nmeaGSA = d;
								}
								else if (d[3] == 90 && d[4] == 68 && d[5] == 65)
								{
									this.nmeaZDA = d;
								}
								else if (d[3] == 71 && d[4] == 83 && d[5] == 86)
								{
									// For a GSV part, the digit at index 7 is compared with the
									// digit at index 9; when they are equal, the set is treated as
									// complete.
									this.isNmeaGsvComplete = (d[7] == d[9]);
									this.nmeaGsvList.Add(d);
								}
								else if (d[3] == 71 && d[4] == 83 && d[5] == 84)
								{
									this.nmeaGST = d;
								}
								// Each subscriber is called separately, so one that throws does
								// not stop the rest. Throwing subscribers are collected and
								// unsubscribed after the loop, which runs over a snapshot of the
								// invocation list.
								if (this.nmeaLikeCompleteHandlers != null)
								{
									List<ProtocolGps.NmeaLikeCompleteHandler> removeHd = new List<ProtocolGps.NmeaLikeCompleteHandler>();
									Delegate[] invocationList = this.nmeaLikeCompleteHandlers.GetInvocationList();
									for (int k = 0; k < invocationList.Length; k++)
									{
										ProtocolGps.NmeaLikeCompleteHandler mi = (ProtocolGps.NmeaLikeCompleteHandler)invocationList[k];
										try
										{
											mi(d);
										}
										catch
										{
											removeHd.Add(mi);
										}
									}
									foreach (ProtocolGps.NmeaLikeCompleteHandler mi2 in removeHd)
									{
										this.nmeaLikeCompleteHandlers = (ProtocolGps.NmeaLikeCompleteHandler)Delegate.Remove(this.nmeaLikeCompleteHandlers, mi2);
									}
								}
							}
						}
					}
					break;
				}
				}
				i++;
			}
		}

		/// <summary>
		/// Parses each filled slot in a fixed order: GGA, GSA, GSV, ZDA, then GST. Because ZDA and
		/// GST both write Msg.Time, the last one parsed in a call wins. Apart from the GSA and GST
		/// blocks, parse errors are not caught here.
		/// </summary>
		public override void Analyze()
		{
			if (this.nmeaGGA != null)
			{
				string s = Encoding.ASCII.GetString(this.nmeaGGA, 0, this.nmeaGGA.Length);
				string[] gga = s.Split(UvCR768EmpbSg2v40g.DZpBcOxYg(5272).ToCharArray());
				// The time of day comes from gga[1] as two-digit hour and minute fields, with the
				// remainder parsed as seconds, so "123519" gives 12, 35 and 19.
				if (gga[1] != string.Empty)
				{
					int year = 1981;
					int month = 1;
					int day = 1;
					int hour = (int)ProtocolGps.MyParse(gga[1].Substring(0, 2));
					int minute = (int)ProtocolGps.MyParse(gga[1].Substring(2, 2));
					int second = (int)ProtocolGps.MyParse(gga[1].Substring(4));
					// The date comes from the stored Msg.Time, so GGA only advances the time of
					// day. The stored parts are clamped to years 1981–2100, months 1–12 and days
					// 1–31.
					year = this.Msg.Time.Data.Year;
					month = this.Msg.Time.Data.Month;
					day = this.Msg.Time.Data.Day;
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
						hour = 0;
					}
					if (minute < 0)
					{
						hour = 0;
					}
					if (minute > 60)
					{
						hour = 0;
					}
					if (second < 0)
					{
						hour = 0;
					}
					if (second > 60)
					{
						hour = 0;
					}
					this.Msg.Time.Data = new DateTime(year, month, day, hour, minute, second);
					this.Msg.Time.GetNew = true;
				}
				if (gga[2] == string.Empty)
				{
					this.Msg.Position.Data.Blh84.B = 0.0;
				}
				else
				{
					// Latitude and longitude are parsed from gga[2] and gga[4] and negated when
					// the hemisphere field equals either of two lookup strings; an empty field
					// gives 0.
					Dms.FromString(gga[2], Dms.StringType.DD, true, out this.Msg.Position.Data.Blh84.B);
					if (gga[3] == UvCR768EmpbSg2v40g.DZpBcOxYg(5280) || gga[3] == UvCR768EmpbSg2v40g.DZpBcOxYg(5286))
					{
						this.Msg.Position.Data.Blh84.B = this.Msg.Position.Data.Blh84.B * -1.0;
					}
				}
				if (gga[4] == string.Empty)
				{
					this.Msg.Position.Data.Blh84.L = 0.0;
				}
				else
				{
					Dms.FromString(gga[4], Dms.StringType.DD, false, out this.Msg.Position.Data.Blh84.L);
					if (gga[5] == UvCR768EmpbSg2v40g.DZpBcOxYg(5292) || gga[5] == UvCR768EmpbSg2v40g.DZpBcOxYg(5298))
					{
						this.Msg.Position.Data.Blh84.L = this.Msg.Position.Data.Blh84.L * -1.0;
					}
				}
				// Height is parsed with the invariant culture, so a '.' decimal separator works
				// under any locale. The undulation from gga[11] is added to it further down.
				this.Msg.Position.Data.Blh84.H = ((gga[9] == string.Empty) ? 0.0 : double.Parse(gga[9], System.Globalization.CultureInfo.InvariantCulture));
				string a = gga[6];
				GpsPositionType positionType = GpsPositionType.None;
				if (a != null)
				{
					// The table is built once on first use and shared by all instances through the
					// static field. It maps the fix-quality text to 0–9, with an empty field
					// mapping to 0.
					if (ProtocolGps.gpsQualityIndex == null)
					{
						Dictionary<string, int> dictionary = new Dictionary<string, int>(10);
						dictionary.Add(string.Empty, 0);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5304), 1);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5310), 2);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5316), 3);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5322), 4);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5328), 5);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5334), 6);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5340), 7);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5346), 8);
						dictionary.Add(UvCR768EmpbSg2v40g.DZpBcOxYg(5352), 9);
						ProtocolGps.gpsQualityIndex = dictionary;
					}
					int fixType;
					if (ProtocolGps.gpsQualityIndex.TryGetValue(a, out fixType))
					{
						// Codes 0–2 give None, codes 4 and 7 both give FixedRTK, and codes 3 and 9
						// both give DGPS. Text not found in the table leaves None.
						switch (fixType)
						{
						case 0:
						case 1:
						case 2:
							positionType = GpsPositionType.None;
							break;
						case 3:
							positionType = GpsPositionType.DGPS;
							break;
						case 4:
							positionType = GpsPositionType.FixedRTK;
							break;
						case 5:
							positionType = GpsPositionType.FloatRtk;
							break;
						case 6:
							positionType = GpsPositionType.Dead;
							break;
						case 7:
							positionType = GpsPositionType.FixedRTK;
							break;
						case 8:
							positionType = GpsPositionType.Fixed;
							break;
						case 9:
							positionType = GpsPositionType.DGPS;
							break;
						}
					}
				}
				this.Msg.Position.Data.PositionType = positionType;
				// Only the first TrackNum slot is written. SharedNum, YRms and HRms are reset on
				// every GGA, and XRms takes the gga[8] value.
				this.Msg.Position.Data.TrackNum[0] = (int)ProtocolGps.MyParse(gga[7]);
				this.Msg.Position.Data.SharedNum = 0;
				this.Msg.Position.Data.XRms = ProtocolGps.MyParse(gga[8]);
				this.Msg.Position.Data.undulation = ProtocolGps.MyParse(gga[11]);
				this.Msg.Position.Data.log = ProtocolGps.MyParse(gga[13]);
				this.Msg.Position.Data.YRms = (this.Msg.Position.Data.HRms = 0.0);
				this.Msg.Position.Data.Blh84.H += this.Msg.Position.Data.undulation;
				// gga[14] is read without a length check, so this block expects at least 15
				// fields.
				this.Msg.Position.Data.ReferenceStationID = gga[14];
				this.Msg.Position.GetNew = true;
				this.nmeaGGA = null;
			}
			if (this.nmeaGSA != null)
			{
				string s = Encoding.ASCII.GetString(this.nmeaGSA, 0, this.nmeaGSA.Length);
				string[] gsa = s.Split(UvCR768EmpbSg2v40g.DZpBcOxYg(5358).ToCharArray());
				try
				{
					// The DOP values are read by counting back from the end of the field list, so
					// a varying number of satellite fields earlier in the sentence does not shift
					// them.
					this.Msg.Pdop.Data = ProtocolGps.MyParse(gsa[gsa.Length - 4]);
					this.Msg.DOP.Data.PDop = ProtocolGps.MyParse(gsa[gsa.Length - 4]);
					this.Msg.DOP.Data.HDop = ProtocolGps.MyParse(gsa[gsa.Length - 3]);
					this.Msg.DOP.Data.VDop = ProtocolGps.MyParse(gsa[gsa.Length - 2]);
				}
				catch (Exception e)
				{
					// On any failure, the message and stack trace are appended to a file under
					// QUADATIA_IO.CurrentPath, and the GetNew flags below are still raised.
					QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + UvCR768EmpbSg2v40g.DZpBcOxYg(5366), string.Concat(new string[]
					{
						UvCR768EmpbSg2v40g.DZpBcOxYg(5398),

						e.Message,

						UvCR768EmpbSg2v40g.DZpBcOxYg(5438),

						e.StackTrace,

						UvCR768EmpbSg2v40g.DZpBcOxYg(5446)
					}));
				}
				this.Msg.Pdop.GetNew = true;
				this.Msg.DOP.GetNew = true;
				this.nmeaGSA = null;
			}
			if (this.nmeaGsvList.Count > 0 && this.isNmeaGsvComplete)
			{
				this.isNmeaGsvComplete = false;
				// Converts the single digit byte at index 7 of the first buffered part into its
				// numeric value, which is the expected part count.
				int totalNum = (int)this.nmeaGsvList[0][7] - 48;
				string[] gsv;
				// If fewer parts are buffered than expected, gsv stays null and nothing is parsed;
				// the parts stay in the list, but the completeness flag has already been cleared.
				if (this.nmeaGsvList.Count >= totalNum)
				{
					gsv = new string[this.nmeaGsvList.Count];
					for (int i = 0; i < this.nmeaGsvList.Count; i++)
					{
						gsv[i] = Encoding.ASCII.GetString(this.nmeaGsvList[i], 0, this.nmeaGsvList[i].Length);
					}
					this.nmeaGsvList.Clear();
				}
				else
				{
					gsv = null;
				}
				if (gsv != null)
				{
					List<int> gpsSelfPrnLstTemp = new List<int>();
					List<int> sbasSelfPrnLstTemp = new List<int>();
					List<int> glonassSelfPrnLstTemp = new List<int>();
					for (int j = 0; j < gsv.Length; j++)
					{
						string[] gsvTemp = gsv[j].Split(UvCR768EmpbSg2v40g.DZpBcOxYg(5454).ToCharArray());
						// Each satellite uses four fields, starting at field 4k+4 for block k; the
						// block count is the field count minus 5, divided by 4 and rounded down.
						int num = (gsvTemp.Length - 5) / 4;
						for (int k = 0; k < num; k++)
						{
							satellite value = new satellite();
							// A block with an empty PRN field is skipped entirely.
							if (!(gsvTemp[4 * k + 4] == string.Empty))
							{
								value.Prn = (int)ProtocolGps.MyParse(gsvTemp[4 * k + 4]);
								value.Elevation = (int)ProtocolGps.MyParse(gsvTemp[4 * k + 5]);
								value.Azimuth = (int)ProtocolGps.MyParse(gsvTemp[4 * k + 6]);
								value.SignalToNoiseL1 = (int)ProtocolGps.MyParse(gsvTemp[4 * k + 7]);
								ProtocolGps.GGA_Prn_Type prntype = this.GetPrnType(value.Prn);
								if (prntype != ProtocolGps.GGA_Prn_Type.GPS)
								{
									if (prntype != ProtocolGps.GGA_Prn_Type.SBAS)
									{
										if (prntype == ProtocolGps.GGA_Prn_Type.GLONASS)
										{
											glonassSelfPrnLstTemp.Add(value.Prn);
										}
									}
									else
									{
										sbasSelfPrnLstTemp.Add(value.Prn);
									}
								}
								else
								{
									gpsSelfPrnLstTemp.Add(value.Prn);
								}
								// Existing entries are updated in place, so fields this sentence
								// doesn't carry, such as SignalToNoiseL2, keep their earlier
								// values.
								if (this.Msg.Ephemeris.Data.ContainsKey(value.Prn))
								{
									this.Msg.Ephemeris.Data[value.Prn].Elevation = value.Elevation;
									this.Msg.Ephemeris.Data[value.Prn].Azimuth = value.Azimuth;
									this.Msg.Ephemeris.Data[value.Prn].SignalToNoiseL1 = value.SignalToNoiseL1;
								}
								else
								{
									this.Msg.Ephemeris.Data.Add(value.Prn, value);
								}
							}
						}
					}
					// Pruning: an entry is dropped when both of its signal-to-noise values are
					// zero. It is also dropped when this batch reported its system (GPS, SBAS or
					// GLONASS) but not its PRN. UNKNOW entries are only dropped for zero signal.
					Dictionary<int, satellite>.Enumerator msEnum = this.Msg.Ephemeris.Data.GetEnumerator();
					// Keys are collected first and removed after the loop, because changing a
					// Dictionary while enumerating it throws.
					List<int> removePrn = new List<int>();
					while (msEnum.MoveNext())
					{
						if (msEnum.Current.Value.SignalToNoiseL1 == 0 && msEnum.Current.Value.SignalToNoiseL2 == 0)
						{
							removePrn.Add(msEnum.Current.Key);
						}
						else
						{
							ProtocolGps.GGA_Prn_Type gGA_Prn_Type = this.GetPrnType(msEnum.Current.Key);
							if (gGA_Prn_Type != ProtocolGps.GGA_Prn_Type.GPS)
							{
								if (gGA_Prn_Type != ProtocolGps.GGA_Prn_Type.SBAS)
								{
									if (gGA_Prn_Type == ProtocolGps.GGA_Prn_Type.GLONASS)
									{
										if (glonassSelfPrnLstTemp.Count > 0 && !glonassSelfPrnLstTemp.Contains(msEnum.Current.Key))
										{
											removePrn.Add(msEnum.Current.Key);
										}
									}
								}
								else if (sbasSelfPrnLstTemp.Count > 0 && !sbasSelfPrnLstTemp.Contains(msEnum.Current.Key))
								{
									removePrn.Add(msEnum.Current.Key);
								}
							}
							else if (gpsSelfPrnLstTemp.Count > 0 && !gpsSelfPrnLstTemp.Contains(msEnum.Current.Key))
							{
								removePrn.Add(msEnum.Current.Key);
							}
						}
					}
					foreach (int prn in removePrn)
					{
						this.Msg.Ephemeris.Data.Remove(prn);
					}
					this.Msg.Ephemeris.GetNew = true;
				}
			}
			if (this.nmeaZDA != null)
			{
				string s = Encoding.ASCII.GetString(this.nmeaZDA, 0, this.nmeaZDA.Length);
				string[] zda = s.Split(UvCR768EmpbSg2v40g.DZpBcOxYg(5462).ToCharArray());
				if (!(zda[1] == string.Empty))
				{
					string[] utc = new string[]
					{
						zda[1].Substring(0, 2),

						zda[1].Substring(2, 2),

						zda[1].Substring(4)
					};
					// ZDA carries its own date: gives the day in zda[2], the month in zda[3] and
					// the year in zda[4], then applies the same clamps as GGA.
					int year = (int)ProtocolGps.MyParse(zda[4]);
					int month = (int)ProtocolGps.MyParse(zda[3]);
					int day = (int)ProtocolGps.MyParse(zda[2]);
					int hour = (int)ProtocolGps.MyParse(utc[0]);
					int minute = (int)ProtocolGps.MyParse(utc[1]);
					int second = (int)ProtocolGps.MyParse(utc[2]);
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
						hour = 0;
					}
					if (minute < 0)
					{
						hour = 0;
					}
					if (minute > 60)
					{
						hour = 0;
					}
					if (second < 0)
					{
						hour = 0;
					}
					if (second > 60)
					{
						hour = 0;
					}
					this.Msg.Time.Data = new DateTime(year, month, day, hour, minute, second);
					this.Msg.Time.GetNew = true;
				}
				this.nmeaZDA = null;
			}
			if (this.nmeaGST != null)
			{
				try
				{
					string s = Encoding.ASCII.GetString(this.nmeaGST, 0, this.nmeaGST.Length);
					string[] gst = s.Split(UvCR768EmpbSg2v40g.DZpBcOxYg(5470).ToCharArray());
					if (!(gst[1] == string.Empty))
					{
						// The raw gst[1] value is stored as a number in Rms, and its text is also
						// used to set the time of day in Msg.Time, the same way as GGA.
						this.Msg.Rms.Data.utc = ProtocolGps.MyParse(gst[1]);
						int year = 1981;
						int month = 1;
						int day = 1;
						int hour = (int)ProtocolGps.MyParse(gst[1].Substring(0, 2));
						int minute = (int)ProtocolGps.MyParse(gst[1].Substring(2, 2));
						int second = (int)ProtocolGps.MyParse(gst[1].Substring(4));
						year = this.Msg.Time.Data.Year;
						month = this.Msg.Time.Data.Month;
						day = this.Msg.Time.Data.Day;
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
							hour = 0;
						}
						if (minute < 0)
						{
							hour = 0;
						}
						if (minute > 60)
						{
							hour = 0;
						}
						if (second < 0)
						{
							hour = 0;
						}
						if (second > 60)
						{
							hour = 0;
						}
						this.Msg.Time.Data = new DateTime(year, month, day, hour, minute, second);
						this.Msg.Time.GetNew = true;
					}
					// The x, y and h RMS values come from gst[6], gst[7] and gst[8]. Any failure
					// in this block is logged, and Rms.GetNew stays unset.
					this.Msg.Rms.Data.xrms = ProtocolGps.MyParse(gst[6]);
					this.Msg.Rms.Data.yrms = ProtocolGps.MyParse(gst[7]);
					this.Msg.Rms.Data.hrms = ProtocolGps.MyParse(gst[8]);
					this.Msg.Rms.GetNew = true;
				}
				catch (Exception e)
				{
					QUADATIA_IO.AppendStringToFile(QUADATIA_IO.CurrentPath + UvCR768EmpbSg2v40g.DZpBcOxYg(5478), string.Concat(new string[]
					{
						UvCR768EmpbSg2v40g.DZpBcOxYg(5510),

						e.Message,

						UvCR768EmpbSg2v40g.DZpBcOxYg(5552),

						e.StackTrace,

						UvCR768EmpbSg2v40g.DZpBcOxYg(5560)
					}));
				}
				this.nmeaGST = null;
			}
		}

		public abstract bool GetBoardInformation(ref GpsInformation GpsInfo);

		public abstract void LogClear();

		public abstract void LogPos(LogType logType, float intervalSecond);

		public abstract void LogEphemeris(LogType logType, float intervalSecond);

		public abstract void LogPdop(LogType logType, float intervalSecond);

		public abstract void LogBasePos(LogType logType, float intervalSecond, bool hold);

		public abstract void LogDateTime(LogType logType, float intervalSecond);

		public abstract void SetRefType(RefType newType);

		/// <summary>
		/// Searches the whole builder; see the overload for the offset rule.
		/// </summary>
		public static int StringBuilderIndexOf(StringBuilder b, string s)
		{
			return ProtocolGps.StringBuilderIndexOf(b, s, 0);
		}

		/// <summary>
		/// Returns the match position counted from n, not from 0. For example, with b "abcab", s
		/// "ab" and n 2, the last start tried is 1, the match at b[3..4] returns 1, and the
		/// absolute index is 3. The result is -1 when nothing matches or s is longer than the
		/// remaining text.
		/// </summary>
		public static int StringBuilderIndexOf(StringBuilder b, string s, int n)
		{
			if (b.Length - n >= s.Length)
			{
				int length = b.Length - n - s.Length;
				for (int i = 0; i <= length; i++)
				{
					bool isMatch = true;
					for (int j = 0; j < s.Length; j++)
					{
						if (b[i + j + n] != s[j])
						{
							isMatch = false;
							break;
						}
					}
					if (isMatch)
					{
						return i;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// The ranges are inclusive: 1–32 gives GPS, 33–64 gives SBAS and 65–96 gives GLONASS.
		/// </summary>
		public ProtocolGps.GGA_Prn_Type GetPrnType(int prn)
		{
			if (prn >= 1 && prn <= 32)
			{
				return ProtocolGps.GGA_Prn_Type.GPS;
			}
			if (prn >= 33 && prn <= 64)
			{
				return ProtocolGps.GGA_Prn_Type.SBAS;
			}
			if (prn >= 65 && prn <= 96)
			{
				return ProtocolGps.GGA_Prn_Type.GLONASS;
			}
			return ProtocolGps.GGA_Prn_Type.UNKNOW;
		}

		/// <summary>
		/// A static table of eight lookup strings, shared by every instance and visible to derived
		/// classes.
		/// </summary>
		protected static string[] strSBASPrns = new string[]
		{
			UvCR768EmpbSg2v40g.DZpBcOxYg(5568),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5580),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5592),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5604),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5616),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5628),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5640),
			UvCR768EmpbSg2v40g.DZpBcOxYg(5652)
		};

		private static Dictionary<string, int> gpsQualityIndex;

		/// <summary>
		/// The backing delegate for NmeaLikeComplete; SearchOne reads it and removes throwing
		/// subscribers from it directly.
		/// </summary>
		private ProtocolGps.NmeaLikeCompleteHandler nmeaLikeCompleteHandlers;

		/// <summary>
		/// Holds GSV parts in arrival order until Analyze finds the set complete and clears it.
		/// </summary>
		protected List<byte[]> nmeaGsvList = new List<byte[]>();
	}
}
