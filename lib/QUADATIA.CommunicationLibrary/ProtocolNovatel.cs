/*
 * Drives a GPS receiver through its text command set and decodes the binary log frames it sends
 * back. SearchOne scans a shared byte buffer for framed messages and checks each one against an ID
 * list, a per-ID length cap and a CRC-32. For each accepted frame it stamps NovAtelData's Time
 * from the header and parks the payload in a per-ID slot. Analyze decodes only payloads parked by
 * earlier SearchOne calls into position, satellite, tracking and base-station data on the shared
 * Msg object, then empties every slot. The other members build command strings for logging, base
 * and rover setup and resets, and send them with WriteLine or SendCommand.
 */
namespace QUADATIA.CommunicationLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using QUADATIA.CommunicationLibrary.Properties;
    using QUADATIA.CommunicationLibrary.Time;

    /// <summary>
    /// Specialises ProtocolGps. It overrides parsing (SearchOne), decoding (Analyze) and each
    /// command-producing member with this receiver's command strings, and keeps parsed payloads in
    /// NovMsgBuffer between the two stages.
    /// </summary>
    public class ProtocolNovatel : ProtocolGps
    {
        // Fields
        private ushort[] AsciiMsgIDList = new ushort[] { 0x25, 0x2a, 0x30, 0x53, 0xaf };
        /// <summary>
        /// AsciiMsgIDList (above) and this cap list run in parallel. The index of a message ID in
        /// the ID list is its slot. For example, ID 0x30 is slot 2, with a payload cap of 0x5DC
        /// bytes. Both arrays must keep the same length as NovMsgBuffer, since that slot also
        /// indexes the buffer array.
        /// </summary>
        private ushort[] AsciiMsgLenMax = new ushort[] { 150, 100, 0x5dc, 0x9c4, 60 };
        /// <summary>
        /// Reflected CRC-32 polynomial that CrcValue XORs in whenever a 1 bit is shifted out.
        /// </summary>
        private static readonly uint m_polynomial = 0xedb88320;
        /// <summary>
        /// Holds one payload per accepted message ID. SearchOne fills a slot and Analyze reads
        /// slots 1 to 4 and then nulls all five. A payload stays here across SearchOne calls until
        /// the next Analyze.
        /// </summary>
        private byte[][] NovMsgBuffer = new byte[5][];

        // Methods
        public ProtocolNovatel(ICommunication comm) : base(new NovAtelData(), comm)
        {
        }

        /// <summary>
        /// Both constructors hand the base a fresh NovAtelData. NovAtelMsg and the NovAtelData
        /// casts of Msg rely on that type.
        /// </summary>
        public ProtocolNovatel(SerialPort comm) : base(new NovAtelData(), comm)
        {
        }

        public override RefType[] SupportRefType
        {
            get
            {
                // A new array is built on every read. Element 0 is never assigned, so it holds
                // whichever RefType has the numeric value 0.
                RefType[] types = new RefType[5];
                types[1] = RefType.RTCM23;
                types[2] = RefType.RTCM30;
                types[3] = RefType.CMR;
                types[4] = RefType.NovAtel;
                return types;
            }
        }

        private NovAtelData NovAtelMsg
        {
            get
            {
                // Typed view of _msg. The as-cast yields null rather than throwing if _msg holds
                // another type.
                return this._msg as NovAtelData;
            }
        }

        /// <summary>
        /// Reverses the four bytes of a 32-bit value. For example, 0x11223344 becomes 0x44332211.
        /// </summary>
        public static uint ByteSwap(uint n)
        {
            return ((((n & 0xff) << 0x18) + ((n & 0xff00) << 8)) + ((n & 0xff0000) >> 8)) + ((n & 0xff000000) >> 0x18);
        }

        /// <summary>
        /// Computes a table-free CRC-32 over the first len bytes of buf. The register starts at 0.
        /// For each byte it is shifted right eight bits and XORed with CrcValue of its low byte XOR
        /// the data byte. No final inversion is applied, and len 0 returns 0. len must not exceed
        /// buf.Length or the indexing throws. Example: the single byte 0x01 gives CrcValue(1) =
        /// 0x77073096.
        /// </summary>
        public static uint CalculateBlockCRC32(byte[] buf, uint len)
        {
            uint num4;
            uint num2 = 0;
            for (int i = 0; i < len; i++)
            {
                uint num3 = (num2 >> 8) & 0xffffff;
                num4 = CrcValue((num2 ^ buf[i]) & 0xff);
                num2 = num3 ^ num4;
            }
            return num2;
        }

        /// <summary>
        /// Walks buf with a four-state matcher. It looks for the sync bytes 0xAA, 0x44, 0x12, then
        /// a header-length byte of 0x1C (28). Accepted frames are cut from buf and their payload is
        /// parked in NovMsgBuffer; rejected ones are trimmed so scanning can pass them. If a
        /// matched frame is not yet complete in buf, the method stops and leaves the frame in
        /// place. In that case, and also when scanning ends, buf is handed to the base SearchOne.
        /// </summary>
        public override void SearchOne(List<byte> buf)
        {
            int index = 0;
            int state = 0;
            int start = 0;
            while (index < buf.Count)
            {
                // Scanning stops once fewer than 10 bytes remain from index. Those tail bytes are
                // left untouched for the base class.
                if ((buf.Count - index) < 10)
                {
                    break;
                }
                switch (state)
                {
                    // State 0 hunts for the first sync byte and records the frame start. Any
                    // mismatch in states 1 to 3 drops back to 0, so a partial sync is simply
                    // abandoned.
                    case 0:
                        if (buf[index] == 0xaa)
                        {
                            state = 1;
                            start = index;
                        }
                        break;

                    case 1:
                        state = (buf[index] == 0x44) ? 2 : 0;
                        break;

                    case 2:
                        state = (buf[index] == 0x12) ? 3 : 0;
                        break;

                    case 3:
                        state = 0;
                        if (buf[index] == 0x1c)
                        {
                            // The 28-byte header must be fully present from start before any of
                            // its fields are read.
                            if ((buf.Count - start) < 0x1c)
                            {
                                base.SearchOne(buf);
                                return;
                            }
                            // The header length used for all later offsets is the byte at offset 3
                            // of the frame itself.
                            uint headerLength = buf[start + 3];
                            byte[] header = new byte[0x1c];
                            buf.CopyTo(start, header, 0, 0x1c);
                            // BitConverter reads in the host byte order. The payload length comes
                            // from offset 8, the GPS week from offset 14 and the milliseconds of
                            // week from offset 16.
                            ushort messageId = BitConverter.ToUInt16(header, 4);
                            ushort messageLength = BitConverter.ToUInt16(header, 8);
                            // A frame needs header + payload + 4 CRC bytes. For example, a 72-byte
                            // payload needs 28 + 72 + 4 = 104 bytes from start before it can be
                            // checked.
                            if ((buf.Count - start) < ((messageLength + headerLength) + 4))
                            {
                                base.SearchOne(buf);
                                return;
                            }
                            // The position of the ID in AsciiMsgIDList selects both the length cap
                            // and the NovMsgBuffer slot. For example, ID 0x53 is slot 3 and ID
                            // 0xaf is slot 4.
                            int slot = Array.IndexOf<ushort>(this.AsciiMsgIDList, messageId);
                            if (slot == -1)
                            {
                                // For an unknown ID, the 28 header bytes are cut and continue
                                // skips the index increment. Scanning therefore resumes at the
                                // same index over the shifted bytes, with state already 0.
                                buf.RemoveRange(start, 0x1c);
                                continue;
                            }
                            // If the payload is longer than this slot's cap, only the first 10
                            // bytes from start are removed, and then scanning moves on.
                            if (messageLength > this.AsciiMsgLenMax[slot])
                            {
                                buf.RemoveRange(start, 10);
                                break;
                            }
                            uint week = BitConverter.ToUInt16(header, 14);
                            uint milliseconds = BitConverter.ToUInt32(header, 0x10);
                            double seconds = milliseconds / 1000;
                            // A second of week beyond 604800, which is one GPS week, discards 28
                            // bytes and rescans without advancing index.
                            if (seconds > 604800.0)
                            {
                                buf.RemoveRange(0, 0x1c);
                                continue;
                            }
                            int length = ((int) headerLength) + messageLength;
                            byte[] frame = new byte[length + 4];
                            buf.CopyTo(start, frame, 0, length + 4);
                            // The CRC covers header plus payload, i.e. length bytes, and is
                            // compared with the 4 bytes that follow them.
                            uint crc = CalculateBlockCRC32(frame, (uint) length);
                            uint frameCrc = BitConverter.ToUInt32(frame, length);
                            if (crc != frameCrc)
                            {
                                // On a CRC mismatch, the header and payload bytes are removed and
                                // scanning goes on.
                                buf.RemoveRange(start, length);
                                break;
                            }
                            // Every accepted frame, whatever its ID, refreshes NovAtelMsg.Time
                            // from the header. For example, week 2000 with 3600000 ms gives s =
                            // 3600, ds = 0 and wn = 2000 before conversion.
                            TimeTrans.GPStime gpsTime = new TimeTrans.GPStime();
                            gpsTime.s = (int) seconds;
                            gpsTime.ds = seconds - gpsTime.s;
                            gpsTime.wn = (int) week;
                            TimeTrans.UTCtime utcTime = TimeTrans.GPSTime2CMTime(gpsTime);
                            // Fractional seconds from the conversion are dropped by the int cast
                            // of each field.
                            this.NovAtelMsg.Time.Data = new DateTime((int) utcTime.Y, (int) utcTime.M, (int) utcTime.D, (int) utcTime.H, (int) utcTime.Min, (int) utcTime.s);
                            this.NovAtelMsg.Time.GetNew = true;
                            // A fresh array replaces any payload still parked in this slot that
                            // Analyze has not consumed, so only the latest frame per ID survives.
                            this.NovMsgBuffer[slot] = new byte[messageLength];
                            buf.CopyTo(((int) headerLength) + start, this.NovMsgBuffer[slot], 0, messageLength);
                            // Only header and payload are cut here. index is then stepped back so
                            // the loop's increment leaves it in place over the shifted bytes.
                            buf.RemoveRange(start, length);
                            index--;
                        }
                        break;
                }
                index++;
            }
            // Whatever remains in buf, including any unfinished frame, goes to the base class's
            // SearchOne.
            base.SearchOne(buf);
        }

        /// <summary>
        /// Runs base.Analyze, then decodes whichever slots SearchOne filled since the last call.
        /// Slot 1 feeds Bestpos and Msg.Position; slot 2 feeds Satvis and Msg.Ephemeris; slot 3
        /// feeds TrackSts and the L2 SNR in Msg.Ephemeris; slot 4 feeds Msg.BasePos. Each decoded
        /// section raises its GetNew flag. Offsets assume the payload reaches the highest field
        /// read, because BitConverter throws on a shorter array.
        /// </summary>
        public override void Analyze()
        {
            base.Analyze();
            int index = 0;
            if (this.NovMsgBuffer[1] != null)
            {
                // The best-position layout starts with the solution status as int32 at 0 and the
                // position type at 4. Latitude, longitude and height follow as doubles at 8, 16
                // and 24.
                this.NovAtelMsg.Bestpos.Data.Solution = (BestposSolutionState)BitConverter.ToInt32(this.NovMsgBuffer[1], 0);
                this.NovAtelMsg.Bestpos.Data.PosType = (BestposPositionType)BitConverter.ToInt32(this.NovMsgBuffer[1], 4);
                // When there are too few observations, the position type is forced to NONE
                // whatever the receiver reported.
                if (this.NovAtelMsg.Bestpos.Data.Solution == BestposSolutionState.INSUFFICIENT_OBS)
                {
                    this.NovAtelMsg.Bestpos.Data.PosType = BestposPositionType.NONE;
                }
                // Latitude and longitude arrive in degrees and are stored in radians. For example,
                // 30.0 degrees becomes about 0.5236.
                this.NovAtelMsg.Bestpos.Data.Blh.B = (BitConverter.ToDouble(this.NovMsgBuffer[1], 8) * 3.1415926535897931) / 180.0;
                this.NovAtelMsg.Bestpos.Data.Blh.L = (BitConverter.ToDouble(this.NovMsgBuffer[1], 0x10) * 3.1415926535897931) / 180.0;
                this.NovAtelMsg.Bestpos.Data.Blh.H = BitConverter.ToDouble(this.NovMsgBuffer[1], 0x18);
                // The undulation float sits at 32, followed by three RMS floats at 40, 44 and 48.
                this.NovAtelMsg.Bestpos.Data.undulation = BitConverter.ToSingle(this.NovMsgBuffer[1], 0x20);
                this.NovAtelMsg.Bestpos.Data.XRms = BitConverter.ToSingle(this.NovMsgBuffer[1], 40);
                this.NovAtelMsg.Bestpos.Data.YRms = BitConverter.ToSingle(this.NovMsgBuffer[1], 0x2c);
                this.NovAtelMsg.Bestpos.Data.HRms = BitConverter.ToSingle(this.NovMsgBuffer[1], 0x30);
                this.NovAtelMsg.Bestpos.Data.BaseID = string.Empty;
                // The base ID is built from the four raw bytes at 52, each cast straight to char,
                // so a zero byte becomes a NUL character in the string.
                for (int i = 0; i < 4; i++)
                {
                    this.NovAtelMsg.Bestpos.Data.BaseID = this.NovAtelMsg.Bestpos.Data.BaseID + ((char) this.NovMsgBuffer[1][0x34 + i]);
                }
                // The differential and solution ages are floats truncated toward zero by the int
                // cast.
                this.NovAtelMsg.Bestpos.Data.Differential_age = (int) BitConverter.ToSingle(this.NovMsgBuffer[1], 0x38);
                this.NovAtelMsg.Bestpos.Data.Solution_age = (int) BitConverter.ToSingle(this.NovMsgBuffer[1], 60);
                this.NovAtelMsg.Bestpos.Data.TrackedSatellite = this.NovMsgBuffer[1][0x40];
                this.NovAtelMsg.Bestpos.Data.SolutionUsedSatellite = this.NovMsgBuffer[1][0x41];
                this.NovAtelMsg.Bestpos.Data.obs = this.NovMsgBuffer[1][0x42];
                this.NovAtelMsg.Bestpos.Data.multi = this.NovMsgBuffer[1][0x43];
                // Bit 0 of byte 69 sets Msg.Position's IsVerified flag, which the NARROW_INT case
                // below reads.
                base.Msg.Position.Data.IsVerified = (this.NovMsgBuffer[1][0x45] & 1) == 1;
                this.NovAtelMsg.Bestpos.Data.SatelliteStatus = this.NovMsgBuffer[1][0x47];
                this.NovAtelMsg.Bestpos.GetNew = true;
                base.Msg.Position.Data.Blh84.B = this.NovAtelMsg.Bestpos.Data.Blh.B;
                base.Msg.Position.Data.Blh84.L = this.NovAtelMsg.Bestpos.Data.Blh.L;
                // The height copied to Blh84 adds the undulation to the reported height. The
                // undulation is also kept separately on Msg.Position.
                base.Msg.Position.Data.Blh84.H = this.NovAtelMsg.Bestpos.Data.Blh.H + this.NovAtelMsg.Bestpos.Data.undulation;
                base.Msg.Position.Data.XRms = this.NovAtelMsg.Bestpos.Data.XRms;
                base.Msg.Position.Data.YRms = this.NovAtelMsg.Bestpos.Data.YRms;
                base.Msg.Position.Data.HRms = this.NovAtelMsg.Bestpos.Data.HRms;
                base.Msg.Position.Data.undulation = this.NovAtelMsg.Bestpos.Data.undulation;
                base.Msg.Position.Data.TrackNum[0] = this.NovAtelMsg.Bestpos.Data.TrackedSatellite;
                base.Msg.Position.Data.SolutionUsedNum[0] = this.NovAtelMsg.Bestpos.Data.SolutionUsedSatellite;
                base.Msg.Position.Data.SharedNum = (int) this.NovAtelMsg.Bestpos.Data.obs;
                base.Msg.Position.Data.log = (double) this.NovAtelMsg.Bestpos.Data.Differential_age;
                // Either bit of the 0x30 mask in the status byte at 71 turns UseGlonass on.
                base.Msg.Position.Data.UseGlonass = (this.NovAtelMsg.Bestpos.Data.SatelliteStatus & 0x30) != 0;
                // Position types not named in a case leave PositionType at the value from the
                // previous decode.
                switch (this.NovAtelMsg.Bestpos.Data.PosType)
                {
                    case BestposPositionType.NONE:
                        base.Msg.Position.Data.PositionType = GpsPositionType.None;
                        break;

                    case BestposPositionType.FIXEDPOS:
                    case BestposPositionType.FIXEDHEIGHT:
                        base.Msg.Position.Data.PositionType = GpsPositionType.FixedPos;
                        break;

                    case BestposPositionType.L1_FLOAT:
                    case BestposPositionType.IONOFREE_FLOAT:
                    case BestposPositionType.NARROW_FLOAT:
                    case BestposPositionType.L1_INT:
                    case BestposPositionType.WIDE_INT:
                        base.Msg.Position.Data.PositionType = GpsPositionType.Float;
                        break;

                    case BestposPositionType.NARROW_INT:
                        // NARROW_INT is reported as Fix unless Msg.IsVerified is set and
                        // Position.IsVerified is clear. In that one case it is downgraded to
                        // Float.
                        if (!base.Msg.IsVerified)
                        {
                            base.Msg.Position.Data.PositionType = GpsPositionType.Fix;
                        }
                        else if (!base.Msg.Position.Data.IsVerified)
                        {
                            base.Msg.Position.Data.PositionType = GpsPositionType.Float;
                        }
                        else
                        {
                            base.Msg.Position.Data.PositionType = GpsPositionType.Fix;
                        }
                        break;

                    case BestposPositionType.PSRDIFF:
                        base.Msg.Position.Data.PositionType = GpsPositionType.DGPS;
                        break;

                    case BestposPositionType.WAAS:
                    case BestposPositionType.OMNISTAR:
                    case BestposPositionType.CDGPS:
                        base.Msg.Position.Data.PositionType = GpsPositionType.SBAS;
                        break;

                    case BestposPositionType.PROPAGATED:
                    case BestposPositionType.INS:
                    case BestposPositionType.INS_PSRSP:
                    case BestposPositionType.INS_PSRDIFF:
                        base.Msg.Position.Data.PositionType = GpsPositionType.Inertial;
                        break;

                    case BestposPositionType.SINGLE:
                        base.Msg.Position.Data.PositionType = GpsPositionType.Single;
                        break;
                }
                base.Msg.Position.GetNew = true;
            }
            if (this.NovMsgBuffer[2] != null)
            {
                index = 0;
                // The satellite-visibility layout starts with two int32 values at 0 and 4, which
                // must both equal 1, or the whole slot is ignored. The word at 8 is skipped and
                // the records start at 12.
                int num4 = BitConverter.ToInt32(this.NovMsgBuffer[2], index);
                int num5 = BitConverter.ToInt32(this.NovMsgBuffer[2], index + 4);
                if ((num4 == 1) && (num5 == 1))
                {
                    index += 8;
                    index += 4;
                    // The previous lists are reset before refilling, so Satvis reflects only this
                    // payload.
                    this.NovAtelMsg.Satvis.Data.ResetData();
                    SatVisItem item = new SatVisItem();
                    // Each record is 40 bytes: the PRN at 0, then elevation, azimuth and two
                    // further doubles at 8, 16, 24 and 32.
                    while (index < this.NovMsgBuffer[2].Length)
                    {
                        item.Prn = BitConverter.ToUInt16(this.NovMsgBuffer[2], index);
                        item.Elevation = BitConverter.ToDouble(this.NovMsgBuffer[2], index + 8);
                        item.Azimuth = BitConverter.ToDouble(this.NovMsgBuffer[2], index + 0x10);
                        item.TDop = BitConverter.ToDouble(this.NovMsgBuffer[2], index + 0x18);
                        item.ADop = BitConverter.ToDouble(this.NovMsgBuffer[2], index + 0x20);
                        // PRN ranges choose the list: 1 to 32 for GPS, 120 to 138 for SBAS and 38
                        // to 61 for GLONASS. A PRN outside these ranges is read but not stored.
                        if ((item.Prn >= 1) && (item.Prn <= 0x20))
                        {
                            item.svType = SvType.GPS;
                            this.NovAtelMsg.Satvis.Data.GpsItems.Add(item);
                        }
                        else if ((item.Prn >= 120) && (item.Prn <= 0x8a))
                        {
                            item.svType = SvType.SBAS;
                            this.NovAtelMsg.Satvis.Data.SbasItems.Add(item);
                        }
                        else if ((item.Prn >= 0x26) && (item.Prn <= 0x3d))
                        {
                            item.svType = SvType.GLONASS;
                            this.NovAtelMsg.Satvis.Data.GlonassItems.Add(item);
                        }
                        index += 40;
                        if (index >= this.NovMsgBuffer[2].Length)
                        {
                            break;
                        }
                        // If the next record carries the same PRN, it is skipped. For example,
                        // records for PRN 5, 5, 7 give entries for 5 and 7 only.
                        ushort num6 = BitConverter.ToUInt16(this.NovMsgBuffer[2], index);
                        if (num6 == item.Prn)
                        {
                            index += 40;
                        }
                    }
                    // Ephemeris is rebuilt from the GPS list alone, with elevation and azimuth
                    // truncated to int. SBAS and GLONASS entries stay only in Satvis.
                    base.Msg.Ephemeris.Data.Clear();
                    satellite satellite;
                    for (int i = 0; i < this.NovAtelMsg.Satvis.Data.GpsItems.Count; i++)
                    {
                        satellite = new satellite();
                        satellite.Prn = this.NovAtelMsg.Satvis.Data.GpsItems[i].Prn;
                        satellite.Elevation = (int) this.NovAtelMsg.Satvis.Data.GpsItems[i].Elevation;
                        satellite.Azimuth = (int) this.NovAtelMsg.Satvis.Data.GpsItems[i].Azimuth;
                        base.Msg.Ephemeris.Data.Add((int) satellite.Prn, satellite);
                    }
                    base.Msg.Ephemeris.GetNew = true;
                    this.NovAtelMsg.Satvis.GetNew = true;
                }
            }
            if (this.NovMsgBuffer[3] != null)
            {
                // TrackSts is emptied before decoding. Tracking records start at offset 16 and are
                // 40 bytes each.
                this.NovAtelMsg.TrackSts.Data.Clear();
                index = 0x10;
                TrackStatus item = new TrackStatus();
                while (index <= this.NovMsgBuffer[3].Length)
                {
                    if (index + 2 >= this.NovMsgBuffer[3].Length)
                    {
                        break;
                    }
                    item.Prn = BitConverter.ToUInt16(this.NovMsgBuffer[3], index);
                    // Records with PRN 0 are skipped in 40-byte steps until a non-zero PRN appears
                    // or the end of the slot is near.
                    if (item.Prn == 0)
                    {
                        while (item.Prn == 0)
                        {
                            index += 40;
                            if (index + 2 >= this.NovMsgBuffer[3].Length)
                            {
                                break;
                            }
                            item.Prn = BitConverter.ToUInt16(this.NovMsgBuffer[3], index);
                        }
                    }
                    if (index + 4 >= this.NovMsgBuffer[3].Length)
                    {
                        break;
                    }
                    // The L1 SNR is the float at record offset 20, and the lock status is the
                    // int32 at 32.
                    item.L1Snr = BitConverter.ToSingle(this.NovMsgBuffer[3], index + 20);
                    item.L1LockStatus = (TrackLockStatus) BitConverter.ToInt32(this.NovMsgBuffer[3], index + 0x20);
                    // The type ranges match the visibility ones, except that SBAS here starts
                    // above 120.
                    if ((item.Prn >= 1) && (item.Prn <= 0x20))
                    {
                        item.svType = SvType.GPS;
                    }
                    else if ((item.Prn >= 0x26) && (item.Prn <= 0x3d))
                    {
                        item.svType = SvType.GLONASS;
                    }
                    else if ((item.Prn > 120) && (item.Prn <= 0x8a))
                    {
                        item.svType = SvType.SBAS;
                    }
                    // The stored PRN is normalised by GetStandardPrn, so the L2 match below
                    // compares normalised numbers. For example, a raw 40 becomes 67.
                    item.Prn = (ushort) this.GetStandardPrn((int) item.Prn);
                    index += 40;
                    if (index + 2 >= this.NovMsgBuffer[3].Length)
                    {
                        break;
                    }
                    ushort prn = BitConverter.ToUInt16(this.NovMsgBuffer[3], index);
                    int num8 = this.GetStandardPrn((int) prn);
                    // When the following record has the same normalised PRN, it supplies the L2
                    // SNR and lock status and is consumed. Otherwise it is read again on the next
                    // pass as an L1 record.
                    if (num8 == item.Prn)
                    {
                        item.L2Snr = BitConverter.ToSingle(this.NovMsgBuffer[3], index + 20);
                        item.L2LockStatus = (TrackLockStatus) BitConverter.ToInt32(this.NovMsgBuffer[3], index + 0x20);
                        index += 40;
                    }
                    this.NovAtelMsg.TrackSts.Data.Add(item);
                }
                // Copies the L2 SNR, truncated to int, into any Ephemeris entry keyed by the
                // normalised PRN. Slot 2 is decoded first, so a visibility payload in the same
                // call has already rebuilt Ephemeris.
                foreach (TrackStatus status in this.NovAtelMsg.TrackSts.Data)
                {
                    if (base.Msg.Ephemeris.Data.ContainsKey((int) status.Prn))
                    {
                        base.Msg.Ephemeris.Data[(int) status.Prn].SignalToNoiseL2 = (int) status.L2Snr;
                    }
                }
                base.Msg.Ephemeris.GetNew = true;
                this.NovAtelMsg.TrackSts.GetNew = true;
            }
            if (this.NovMsgBuffer[4] != null)
            {
                // The base-position layout holds an int32 at 0 whose bit 0 gives valid, then X, Y
                // and Z doubles at 4, 12 and 20, stored as Cartesian since IsBLH is false.
                int num4 = BitConverter.ToInt32(this.NovMsgBuffer[4], 0);
                base.Msg.BasePos.Data.valid = (num4 & 1) != 0;
                base.Msg.BasePos.Data.IsBLH = false;
                base.Msg.BasePos.Data.posXYZ.X = BitConverter.ToDouble(this.NovMsgBuffer[4], 4);
                base.Msg.BasePos.Data.posXYZ.Y = BitConverter.ToDouble(this.NovMsgBuffer[4], 12);
                base.Msg.BasePos.Data.posXYZ.Z = BitConverter.ToDouble(this.NovMsgBuffer[4], 20);
                num4 = BitConverter.ToInt32(this.NovMsgBuffer[4], 0x20);
                // Type codes 1, 3 and 4 map to RTCM23, CMR and RTCM30. Codes 0, 2 and any other
                // code map to RTCA.
                switch (num4)
                {
                    case 0:
                        base.Msg.BasePos.Data.BaseType = RefType.RTCA;
                        break;

                    case 1:
                        base.Msg.BasePos.Data.BaseType = RefType.RTCM23;
                        break;

                    case 2:
                        base.Msg.BasePos.Data.BaseType = RefType.RTCA;
                        break;

                    case 3:
                        base.Msg.BasePos.Data.BaseType = RefType.CMR;
                        break;

                    case 4:
                        base.Msg.BasePos.Data.BaseType = RefType.RTCM30;
                        break;

                    default:
                        base.Msg.BasePos.Data.BaseType = RefType.RTCA;
                        break;
                }
                for (int i = 0; i < 5; i++)
                {
                    // Five bytes from offset 36 are written into ID element by element, so ID must
                    // already hold at least five chars.
                    base.Msg.BasePos.Data.ID[i] = (char) this.NovMsgBuffer[4][0x24 + i];
                }
                base.Msg.BasePos.GetNew = true;
            }
            // Clearing every slot means each payload is decoded once. Later calls decode nothing
            // new until SearchOne parks fresh payloads.
            for (int i = 0; i < this.NovMsgBuffer.Length; i++)
            {
                this.NovMsgBuffer[i] = null;
            }
        }

        /// <summary>
        /// Maps the RefType to the receiver's format name and sends it in an interfacemode command
        /// for COM2. A type outside the five cases leaves the name empty in the command.
        /// </summary>
        public override void SetRefType(RefType newType)
        {
            string text = string.Empty;
            switch (newType)
            {
                case RefType.CMR:
                    text = "CMR";
                    break;

                case RefType.RTCA:
                    text = "RTCA30";
                    break;

                case RefType.NovAtel:
                    text = "NovAtel";
                    break;

                case RefType.RTCM23:
                    text = "RTCM";
                    break;

                case RefType.RTCM30:
                    text = "RTCMV3";
                    break;
            }
            this.WriteLine("");
            this.WriteLine("interfacemode com2 auto " + text + " on\r\n");
        }

        public override string GetTestCode()
        {
            return "novatel";
        }

        /// <summary>
        /// Queries the elevation mask, reference type and version, then copies OemInfo into GpsInfo
        /// and Msg.GpsInformation.
        /// </summary>
        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            bool flag;
            // If the elevation query fails, the other two queries are skipped and the result is
            // false. Otherwise both must succeed, and && skips LogVersion once LogRefType fails.
            if (this.GetElevMask() == -1)
            {
                flag = false;
            }
            else
            {
                flag = (this.LogRefType() && this.LogVersion());
            }
            // GpsInfo is filled from OemInfo whether or not the queries succeeded, so fields can
            // hold values from an earlier query. Sbas is always reported as true.
            GpsInfo.Ecutoff = (int) (((NovAtelData)base.Msg).OemInfo.Data.Ecutoff);
            GpsInfo.DiffBaudrate = ((NovAtelData)base.Msg).OemInfo.Data.DiffBaudRate;
            GpsInfo.InType = ((NovAtelData)base.Msg).OemInfo.Data.InType;
            GpsInfo.OutType = ((NovAtelData)base.Msg).OemInfo.Data.OutType;
            GpsInfo.Firmware = ((NovAtelData)base.Msg).OemInfo.Data.FirmWareVersion;
            GpsInfo.Glonass = ((NovAtelData) base.Msg).OemInfo.Data.SupportGlonass;
            GpsInfo.Sbas = true;
            // A clone, not the caller's object, is stored in Msg.GpsInformation, and the result is
            // flagged as new.
            base.Msg.GpsInformation.Data = (GpsInformation) GpsInfo.Clone();
            base.Msg.GpsInformation.GetNew = true;
            return flag;
        }

        public override int GetElevMask()
        {
            int num = -1;
            this.WriteLine("");
            // Requests a GPRMC sentence on COM2 and waits through SendCommand for one that
            // matches. Group 1 is the second comma-separated field after the "$GPRMC," tag.
            Match match = this.SendCommand("log com2 gprmc ontime 10 1\r\n", @"\$GPRMC,(?=(?:[^,]*,)([^,]*))(?=(?:[^,]*,){10}([^,\*]*))[^\*]*\*[0-9A-F]{2}\r\n", RegexOptions.None, 1, 0x7d0);
            if (match.Success)
            {
                try
                {
                    // Returns -1 when no match arrives. If MyParse throws, Ecutoff is set to 0 but
                    // num is still -1, so callers see a failure.
                    num = (int) MyParse(match.Groups[1].Value);
                    ((NovAtelData)base.Msg).OemInfo.Data.Ecutoff = num;
                }
                catch
                {
                    ((NovAtelData)base.Msg).OemInfo.Data.Ecutoff = 0.0;
                }
            }
            return num;
        }

        /// <summary>
        /// Computes the CRC-32 table entry for one byte value. It makes eight right shifts and XORs
        /// m_polynomial whenever the bit shifted out is 1. For example, CrcValue(0) = 0 and
        /// CrcValue(1) = 0x77073096. The value is recomputed for every byte rather than cached.
        /// </summary>
        private static uint CrcValue(uint a)
        {
            int num;
            uint num3 = a;
            for (num = 8; num > 0; num--)
            {
                if (((int) (num3 & 1)) != 0)
                {
                    num3 = (num3 >> 1) ^ m_polynomial;
                }
                else
                {
                    num3 = num3 >> 1;
                }
            }
            return num3;
        }

        public override void FixNone()
        {
            // Sends only "unlogall", with no port argument and no trailing CRLF in the string.
            this.WriteLine("unlogall");
        }

        /// <summary>
        /// Shifts receiver PRNs into one numbering. Values 38 to 61 gain 27 (38 becomes 65, 61
        /// becomes 88). Values 121 to 138 lose 87 (121 becomes 34, 138 becomes 51). Any other
        /// value, including 120, is returned unchanged.
        /// </summary>
        protected int GetStandardPrn(int prn)
        {
            if ((prn >= 0x26) && (prn <= 0x3d))
            {
                return (prn + 0x1b);
            }
            if ((prn > 120) && (prn <= 0x8a))
            {
                return (prn = prn - 0x57);
            }
            return prn;
        }

        /// <summary>
        /// Stops all logs and requests the version log once before the base initialisation runs. No
        /// reply is awaited here, unlike in LogVersion.
        /// </summary>
        public override void Initialize()
        {
            this.WriteLine("unlogall");
            this.WriteLine("log com2 versionb once\r\n");
            base.Initialize();
        }

        public bool LogRefType()
        {
            this.WriteLine("");
            // Requests the reference-station log once and matches the ASCII reply for the input
            // type, output type and baud on COM2.
            Match match = this.SendCommand("log com2 refstationidb once\r\n", @"\<[ ]+REFSTATIONID[ ]+COM2[ ]+\d+[ ]+(?<InType>[\w]+)[ ]+(?<OutType>[\w]+)[ ]+(?<Baud>[\d]+)[ ]+(None)?\r\n", RegexOptions.None, 2, 0x3e8);
            if (match.Success)
            {
                // Array.IndexOf yields -1 for a name not in RefTypeStrings, and that -1 is cast to
                // RefType without error. Only a baud that ulong.Parse rejects returns false, by
                // which point both types are already stored.
                try
                {
            ((NovAtelData)base.Msg).OemInfo.Data.InType = (RefType) Array.IndexOf(OemVersion.RefTypeStrings, match.Groups["InType"].Value);
            ((NovAtelData)base.Msg).OemInfo.Data.OutType = (RefType) Array.IndexOf(OemVersion.RefTypeStrings, match.Groups["OutType"].Value);
            ((NovAtelData)base.Msg).OemInfo.Data.DiffBaudRate = ulong.Parse(match.Groups["Baud"].Value);
                }
                catch
                {
                    return false;
                }
            }
            return match.Success;
        }

        /// <summary>
        /// With hold false, onchanged and interval both fall back to a ten-second schedule and
        /// intervalSecond is ignored. With hold true, onchanged uses the receiver's onchanged
        /// trigger and interval sends intervalSecond via float.ToString.
        /// </summary>
        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
            this.WriteLine("");
            switch (logType)
            {
                case LogType.once:
                    this.WriteLine("log com2 basepos once\r\n");
                    break;

                case LogType.onchanged:
                    if (!hold)
                    {
                        this.WriteLine("log com2 basepos ontime 10\r\n");
                        break;
                    }
                    this.WriteLine("log com2 basepos onchanged\r\n");
                    break;

                case LogType.interval:
                    if (!hold)
                    {
                        this.WriteLine("log com2 basepos ontime 10\r\n");
                        break;
                    }
                    this.WriteLine("log com2 basepos ontime " + intervalSecond.ToString() + "\r\n");
                    break;

                case LogType.cancel:
                    this.WriteLine("unlog com2 basepos\r\n");
                    break;
            }
            // A blank line is also written after the command, as in the other Log members.
            this.WriteLine("");
        }

        /// <summary>
        /// Follows the same four-way scheme for the binary time log. Here onchanged always uses the
        /// receiver's onchanged trigger rather than a ten-second period.
        /// </summary>
        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            this.WriteLine("");
            switch (logType)
            {
                case LogType.once:
                    this.WriteLine("log com2 timeb once\r\n");
                    break;

                case LogType.onchanged:
                    this.WriteLine("log com2 timeb onchanged\r\n");
                    break;

                case LogType.interval:
                    this.WriteLine("log com2 timeb ontime " + intervalSecond.ToString() + "\r\n");
                    break;

                case LogType.cancel:
                    this.WriteLine("unlog com2 timeb\r\n");
                    break;
            }
            this.WriteLine("");
        }

        public override void LogClear()
        {
            this.WriteLine("");
            // Stops every log on COM2. No blank line follows, unlike the Log members.
            this.WriteLine("unlogall com2 true\r\n");
        }

        /// <summary>
        /// Switches the visibility and tracking-status binary logs together. Analyze merges these
        /// two into Msg.Ephemeris, taking elevation and azimuth from one and the L2 SNR from the
        /// other.
        /// </summary>
        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            this.WriteLine("");
            switch (logType)
            {
                case LogType.once:
                    this.WriteLine("log com2 satvisb once\r\n");
                    this.WriteLine("log com2 trackstatb once\r\n");
                    break;

                case LogType.onchanged:
                    this.WriteLine("log com2 satvisb ontime 10\r\n");
                    this.WriteLine("log com2 trackstatb ontime 10\r\n");
                    break;

                case LogType.interval:
                    this.WriteLine("log com2 satvisb ontime " + intervalSecond.ToString() + "\r\n");
                    this.WriteLine("log com2 trackstatb ontime " + intervalSecond.ToString() + "\r\n");
                    break;

                case LogType.cancel:
                    this.WriteLine("unlog com2 satvisb\r\n");
                    this.WriteLine("unlog com2 trackstatb\r\n");
                    break;
            }
            this.WriteLine("");
        }

        /// <summary>
        /// Sends exactly the commands LogPos sends; both drive the best-position binary log.
        /// </summary>
        public override void LogPdop(LogType logType, float intervalSecond)
        {
            this.WriteLine("");
            switch (logType)
            {
                case LogType.once:
                    this.WriteLine("log com2 bestposb once\r\n");
                    break;

                case LogType.onchanged:
                    this.WriteLine("log com2 bestposb ontime 10\r\n");
                    break;

                case LogType.interval:
                    this.WriteLine("log com2 bestposb ontime " + intervalSecond.ToString() + "\r\n");
                    break;

                case LogType.cancel:
                    this.WriteLine("unlog com2 bestposb\r\n");
                    break;
            }
            this.WriteLine("");
        }

        public override void LogPos(LogType logType, float intervalSecond)
        {
            this.WriteLine("");
            switch (logType)
            {
                case LogType.once:
                    this.WriteLine("log com2 bestposb once\r\n");
                    break;

                case LogType.onchanged:
                    this.WriteLine("log com2 bestposb ontime 10\r\n");
                    break;

                case LogType.interval:
                    this.WriteLine("log com2 bestposb ontime " + intervalSecond.ToString() + "\r\n");
                    break;

                case LogType.cancel:
                    this.WriteLine("unlog com2 bestposb\r\n");
                    break;
            }
            this.WriteLine("");
        }

        /// <summary>
        /// Drives only the tracking-status log, i.e. the second half of what LogEphemeris sends.
        /// </summary>
        public void LogTrackStatus(LogType logType, float intervalSecond)
        {
            this.WriteLine("");
            switch (logType)
            {
                case LogType.once:
                    this.WriteLine("log com2 trackstatb once\r\n");
                    break;

                case LogType.onchanged:
                    this.WriteLine("log com2 trackstatb ontime 10\r\n");
                    break;

                case LogType.interval:
                    this.WriteLine("log com2 trackstatb ontime " + intervalSecond.ToString() + "\r\n");
                    break;

                case LogType.cancel:
                    this.WriteLine("unlog com2 trackstatb\r\n");
                    break;
            }
            this.WriteLine("");
        }

        public bool LogVersion()
        {
            this.WriteLine("");
            // Requests the version log once and waits for an ASCII VERSION line with fixed field
            // widths. The model is five digits, the serial 13 digits, the hardware, boot and
            // compile-time fields 8 characters, the firmware 8 to 10 characters and the date 11
            // characters.
            Match match = this.SendCommand("log com2 versionb once\r\n", @"\<[ ]+VERSION[ ]+COM2[ ]+\d+[ ]+0.000000[ ]+[FINE]{4}[ ]+(?<ModelNum>[0-9]{5})[ ]+(?<Serial>[0-9]{13})[ ]+(?<HardVer>[\S]{8})[ ]+(?<FirmVer>[\S]{8,10})[ ]+(?<BootVer>[\S]{8})[ ]+(?<CompileDate>[\S]{11})[ ]+(?<CompileTime>[\S]{8})[ ]*\r\n", RegexOptions.Compiled, 2, 0x3e8);
            if (match.Success)
            {
                ((NovAtelData)base.Msg).OemInfo.Data.Model = match.Groups["ModelNum"].Value;
                ((NovAtelData)base.Msg).OemInfo.Data.SN = match.Groups["Serial"].Value;
                ((NovAtelData)base.Msg).OemInfo.Data.HardWareVersion = match.Groups["HardVer"].Value;
                ((NovAtelData)base.Msg).OemInfo.Data.FirmWareVersion = match.Groups["FirmVer"].Value;
                ((NovAtelData)base.Msg).OemInfo.Data.BootCodeVersion = match.Groups["BootVer"].Value;
                ((NovAtelData)base.Msg).OemInfo.Data.FirmWareCompileDate = match.Groups["CompileDate"].Value;
                ((NovAtelData)base.Msg).OemInfo.Data.FirmWareCompileTime = match.Groups["CompileTime"].Value;
            }
            // On a match the seven fields are copied into OemInfo. Without a match OemInfo is left
            // unchanged and false is returned.
            return match.Success;
        }

        /// <summary>
        /// Locates a Location request and a Time request, stopping the scan once both are found.
        /// When both exist, the Time entry is dropped before delegating, because every frame
        /// accepted by SearchOne already refreshes Time. If either is missing, rs goes to the base
        /// unchanged.
        /// </summary>
        public override void MixLog(RequestLog[] rs)
        {
            int index = -1;
            int num2 = -1;
            for (int i = 0; i < rs.Length; i++)
            {
                switch (rs[i].RT)
                {
                    case LogData.Location:
                        index = i;
                        break;

                    case LogData.Time:
                        num2 = i;
                        break;
                }
                if ((num2 > -1) && (index > -1))
                {
                    break;
                }
            }
            if ((num2 > -1) && (index > -1))
            {
                List<RequestLog> list = new List<RequestLog>();
                for (int i = 0; i < rs.Length; i++)
                {
                    if (i != num2)
                    {
                        list.Add(rs[i]);
                    }
                }
                base.MixLog(list.ToArray());
            }
            else
            {
                base.MixLog(rs);
            }
        }

        /// <summary>
        /// Sends a factory reset and returns at once, while a new thread writes a follow-up line
        /// after a delay.
        /// </summary>
        public override void Reset()
        {
            this.WriteLine("");
            this.WriteLine("FRESET\r\n");
            Thread thread = new Thread(new ThreadStart(this.RetryWriteInit));
            thread.Start();
        }

        /// <summary>
        /// Sends RTKRESET after a blank line, without the delayed follow-up that Reset starts.
        /// </summary>
        public override void ResetRTK()
        {
            this.WriteLine("");
            this.WriteLine("RTKRESET\r\n");
        }

        /// <summary>
        /// Runs on the thread started by Reset. It sleeps 3.5 seconds (0xDAC ms) and then writes
        /// "ZH".
        /// </summary>
        private void RetryWriteInit()
        {
            Thread.Sleep(0xdac);
            this.WriteLine("ZH");
        }

        /// <summary>
        /// Configures the receiver as a base at the given position. It enables the correction logs
        /// for the chosen base type and output format and ends with saveconfig. No height check is
        /// made here, unlike in SetBase.
        /// </summary>
        public void SetRemoteBase(BaseProperty baseProperty)
        {
            this.WriteLine("");
            this.WriteLine("interfacemode com2 auto auto on\r\n");
            this.WriteLine("unlogall COM2 true\r\n");
            this.WriteLine("fix none\r\n");
            // Indexed by RefType (CMR, RTCM23, RTCM30, RTCA, NovAtel, RTCM32, RTCM31, RTCMV3_32, RTCM16, CMR2, CMR_GPS).
            string[] strArray = new string[] { " CMR", " RTCM", " RTCMV3", " RTCA30", " NovAtel", " RTCMV3", " RTCMV3", " RTCMV3", " RTCM", " CMR", " CMR" };
            // (int)RefType_Out indexes the 11-entry table directly. A value of 11 or more throws
            // IndexOutOfRangeException before any later command is sent.
            this.WriteLine("rtksource " + strArray[(int) baseProperty.RefType_Out] + " L1 \r\n");
            this.WriteLine("rtkassistelevmask " + baseProperty.ecutoff.ToString() + "\r\n");
            this.WriteLine("rtkelevmask " + baseProperty.ecutoff.ToString() + "\r\n");
            this.WriteLine("elevationmask " + baseProperty.ecutoff.ToString() + "\r\n");
            this.WriteLine("rtkava " + baseProperty.rtksventries.ToString() + "\r\n");
            this.WriteLine("log com2 gpgga ontime 1\r\n");
            // Latitude and longitude go from radians to degrees with nine decimals. The height is
            // sent as BLH84.H unchanged, whereas SetBase subtracts UndulationHeight.
            this.WriteLine("fix position " + ((baseProperty.BLH84.B * 180.0) / 3.1415926535897931).ToString("F9") + " " + ((baseProperty.BLH84.L * 180.0) / 3.1415926535897931).ToString("F9") + " " + baseProperty.BLH84.H.ToString("F5") + "\r\n");
            // A RefType_Out other than CMR, RTCM23 or RTCM30 falls to the rtcaobs and rtcaref
            // pair. A BaseType outside RTK, RTD and RT20 enables no correction log at all.
            switch (baseProperty.BaseType)
            {
                case BaseType.RTK:
                    switch (baseProperty.RefType_Out)
                    {
                        case RefType.CMR:
                            this.WriteLine("log com2 cmrobs ontime 1\r\n");
                            this.WriteLine("log com2 cmrdesc ontime 10\r\n");
                            break;

                        case RefType.RTCM23:
                            this.WriteLine("log com2 RTCM1 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM3 ontime 10\r\n");
                            this.WriteLine("log COM2 RTCM16 ontime 10\r\n");
                            break;

                        case RefType.RTCM30:
                            this.WriteLine("log com2 RTCM1005 ontime 1\r\n");
                            this.WriteLine("log com2 RTCM1006 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM1033 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM1074 ontime 1\r\n");
                            this.WriteLine("log com2 RTCM1084 ontime 1\r\n");
                            break;

                        default:
                            this.WriteLine("log com2 rtcaobs ontime 1\r\n");
                            this.WriteLine("log com2 rtcaref ontime 10\r\n");
                            break;
                    }
                    break;

                case BaseType.RTD:
                    this.WriteLine("log com2 rtcaobs ontime 1\r\n");
                    break;

                case BaseType.RT20:
                    this.WriteLine("log com2 RTKPOS ONTIME 1\r\n");
                    this.WriteLine("log com2 bestvel ontime 1\r\n");
                    this.WriteLine("log com2 bestpos ontime 1\r\n");
                    this.WriteLine("log com2 RTKSTATUS ONTIME 1 \r\n");
                    this.WriteLine("log com2 rtkxyz ontime 1\r\n");
                    break;
            }
            this.WriteLine("saveconfig\r\n");
        }

        /// <summary>
        /// Validates the height, then sets COM2 logging, the masks, the RTK source, the fixed
        /// position, the correction logs and GLONASS use for a base station. It returns false only
        /// when the height check fails, before anything but the leading blank line is written;
        /// otherwise it returns true.
        /// </summary>
        public override bool SetBase(BaseProperty baseProperty, ref string LastErrorString)
        {
            this.WriteLine("");
            string text = string.Empty;
            // The accepted height is -1000 to 18294 inclusive, checked on BLH84.H before the
            // undulation is subtracted.
            if ((baseProperty.BLH84.H < -1000.0) || (baseProperty.BLH84.H > 18294.0))
            {
                MessageBox.Show(Resources.InvalidHeightMessage());
                return false;
            }
            this.WriteLine("unlogall COM2 true\r\n");
            this.WriteLine("interfacemode com2 auto auto on\r\n");
            this.SetEcutoff(baseProperty.ecutoff);
            this.WriteLine("rtkava " + baseProperty.rtksventries.ToString() + "\r\n");
            this.WriteLine("set GPSH ON\r\n");
            this.WriteLine("fix none\r\n");
            // Only five output types have a name. Any other type leaves text empty in the
            // rtksource command.
            switch (baseProperty.RefType_Out)
            {
                case RefType.RTCA:
                    text = "RTCA30";
                    break;

                case RefType.NovAtel:
                    text = "NovAtel";
                    break;

                case RefType.CMR:
                    text = "CMR";
                    break;

                case RefType.RTCM23:
                    text = "RTCM";
                    break;

                case RefType.RTCM30:
                    text = "RTCMV3";
                    break;
            }
            this.WriteLine("rtksource " + text + " L1 \r\n");
            if ((baseProperty.BLH84.H < -1000.0) || (baseProperty.BLH84.H > 18294.0))
            {
                MessageBox.Show(Resources.InvalidHeightMessage());
                return false;
            }
            // The position is sent in degrees with 11 decimals, and the height is reduced by
            // UndulationHeight. For example, B = 0.5 rad becomes 28.64788975654 degrees.
            string str = "fix position " + ((baseProperty.BLH84.B * 180.0) / 3.1415926535897931).ToString("F11") + " " + ((baseProperty.BLH84.L * 180.0) / 3.1415926535897931).ToString("F11") + " " + (baseProperty.BLH84.H - baseProperty.UndulationHeight).ToString("F5") + "\r\n";
            try
            {
                // The firmware string comes from Msg.GpsInformation, which GetBoardInformation
                // fills. A version of 3.0 or below adds a one-second pause before the position
                // command. A string double.Parse rejects is swallowed and no pause is made.
                double num = double.Parse(base.Msg.GpsInformation.Data.Firmware);
                if (num <= 3.0)
                {
                    Thread.Sleep(0x3e8);
                }
            }
            catch
            {
            }
            this.WriteLine(str);
            // Compared with SetRemoteBase, the RTK branches add further messages per format:
            // RTCM18 and RTCM19, RTCM1124 and RTCM1127, cmrgloephemeris and rtcaephem.
            switch (baseProperty.BaseType)
            {
                case BaseType.RTK:
                    switch (baseProperty.RefType_Out)
                    {
                        case RefType.RTCM23:
                            this.WriteLine("log com2 RTCM1 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM3 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM16 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM18 ontime 5\r\n");
                            this.WriteLine("log com2 RTCM19 ontime 5\r\n");
                            break;

                        case RefType.RTCM30:
                            this.WriteLine("log com2 RTCM1005 ontime 1\r\n");
                            this.WriteLine("log com2 RTCM1006 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM1033 ontime 10\r\n");
                            this.WriteLine("log com2 RTCM1074 ontime 1\r\n");
                            this.WriteLine("log com2 RTCM1084 ontime 1\r\n");
                            this.WriteLine("log com2 RTCM1124 ontime 1\r\n");
                            this.WriteLine("log com2 RTCM1127 ontime 30\r\n");
                            break;

                        case RefType.CMR:
                            this.WriteLine("log com2 cmrobs ontime 1\r\n");
                            this.WriteLine("log com2 cmrdesc ontime 10\r\n");
                            this.WriteLine("log com2 cmrgloephemeris ontime 10\r\n");
                            break;

                        default:
                            this.WriteLine("log com2 rtcaobs ontime 1\r\n");
                            this.WriteLine("log com2 rtcaref ontime 10\r\n");
                            this.WriteLine("log com2 rtcaephem ontime 10\r\n");
                            break;
                    }
                    break;

                case BaseType.RTD:
                    this.WriteLine("log com2 rtcaobs ontime 1\r\n");
                    break;

                case BaseType.RT20:
                    this.WriteLine("log com2 RTKPOS ONTIME 1\r\n");
                    this.WriteLine("log com2 bestvel ontime 1\r\n");
                    this.WriteLine("log com2 bestpos ontime 1\r\n");
                    this.WriteLine("log com2 RTKSTATUS ONTIME 1 \r\n");
                    this.WriteLine("log com2 rtkxyz ontime 1\r\n");
                    break;
            }
            // GLONASS use is switched on or off, followed by saveconfig. Both paths return true.
            if (baseProperty.IsUsingGlonassRef)
            {
                this.WriteLine("set PLLUSEGLONASS ON\r\n");
                this.WriteLine("saveconfig\r\n");
                return true;
            }
            this.WriteLine("set PLLUSEGLONASS OFF\r\n");
            this.WriteLine("saveconfig\r\n");
            return true;
        }

        /// <summary>
        /// Applies one cutoff value to three masks. Only the first command carries the "set"
        /// prefix.
        /// </summary>
        public override void SetEcutoff(int ecutoff)
        {
            this.WriteLine("");
            this.WriteLine("set ELEVATIONMASK " + ecutoff.ToString() + "\r\n");
            this.WriteLine("RTKELEVMASK " + ecutoff.ToString() + "\r\n");
            this.WriteLine("RTKASSISTELEVMASK " + ecutoff.ToString() + "\r\n");
        }

        /// <summary>
        /// Prepares COM2 for incoming corrections at RefCommBaudRate and starts RTK initialisation
        /// with the mapped format name. It optionally logs GGA at GgaInterval, applies the masks
        /// and the fixed PLL mask, sets GLONASS use and saves. It always returns true, since only
        /// WriteLine is used and no reply is checked.
        /// </summary>
        public override bool SetRover(RoverProperty roverProperty)
        {
            this.WriteLine("");
            string text = string.Empty;
            this.WriteLine("unlogall COM2 true\r\n");
            switch (roverProperty.RefType_Out)
            {
                case RefType.RTCA:
                    text = "RTCA30";
                    break;

                case RefType.NovAtel:
                    text = "NovAtel";
                    break;

                case RefType.CMR:
                    text = "CMR";
                    break;

                case RefType.RTCM23:
                    text = "RTCM";
                    break;

                case RefType.RTCM30:
                    text = "RTCMV3";
                    break;
            }
            this.WriteLine("fix none\r\n");
            this.WriteLine("interfacemode com2 auto auto on\r\n");
            this.WriteLine("dgpstimeout 600\r\n");
            this.WriteLine("SERIALCONFIG com2 " + roverProperty.RefCommBaudRate.ToString() + " N 8 1 N off on\r\n");
            this.WriteLine("rtkinitialization " + text + " L1 \r\n");
            if (roverProperty.GgaNeed)
            {
                this.WriteLine("log com2 gpgga ontime " + roverProperty.GgaInterval.ToString() + "\r\n");
            }
            this.SetEcutoff(roverProperty.ecutoff);
            this.WriteLine("set PLLMASK " + ((uint) 4294966272u).ToString() + "\r\n");
            if (roverProperty.IsUsingGlonass)
            {
                this.WriteLine("set PLLUSEGLONASS ON\r\n");
                this.WriteLine("saveconfig\r\n");
            }
            else
            {
                this.WriteLine("set PLLUSEGLONASS OFF\r\n");
                this.WriteLine("saveconfig\r\n");
            }
            return true;
        }

        /// <summary>
        /// Adds a GLONASS step before the usual rover setup. With GLONASS off, it waits six seconds
        /// and then sends either RESET or a fixed configuration sequence ending in SAVECONFIG. The
        /// rest matches the other overload, except that GLONASS is not set again at the end.
        /// </summary>
        public bool SetRover(RoverProperty roverProperty, double firmwareVersion)
        {
            this.WriteLine("");
            if (roverProperty.IsUsingGlonass)
            {
                this.WriteLine("set PLLUSEGLONASS ON\r\n");
            }
            else
            {
                this.WriteLine("set PLLUSEGLONASS OFF\r\n");
                Thread.Sleep(0x1770);
                // For example, a firmwareVersion of 3.8 sends RESET, while 3.7 sends the long
                // command sequence.
                if (firmwareVersion >= 3.8)
                {
                    this.WriteLine("RESET\r\n");
                }
                else
                {
                    this.WriteLine("UNLOGALL\r\n");
                    this.WriteLine("LOG COM1 BESTPOSB ONTIME 1\r\n");
                    this.WriteLine("SETPLLVISIBLEMODE AUTO\r\n");
                    this.WriteLine("UNDULATION USERDEFINED 0.00000\r\n");
                    this.WriteLine("PSRDIFFSOURCE SBAS\r\n");
                    this.WriteLine("SETWAASTOI ,\r\n");
                    this.WriteLine("LOG COM1 PASSCOM2 ONTIME 0.050\r\n");
                    this.WriteLine("SETDIFFCODEBIASSOURCE AUTO NONE\r\n");
                    this.WriteLine("DGPSTIMEOUT 601\r\n");
                    this.WriteLine("SETIONOTYPE AUTO\r\n");
                    this.WriteLine("SETIONOAUTOTIME 86400\r\n");
                    this.WriteLine("SAVECONFIG\r\n");
                }
            }
            string text = string.Empty;
            this.WriteLine("unlogall COM2 true\r\n");
            switch (roverProperty.RefType_Out)
            {
                case RefType.RTCA:
                    text = "RTCA30";
                    break;

                case RefType.NovAtel:
                    text = "NovAtel";
                    break;

                case RefType.CMR:
                    text = "CMR";
                    break;

                case RefType.RTCM23:
                    text = "RTCM";
                    break;

                case RefType.RTCM30:
                    text = "RTCMV3";
                    break;
            }
            this.WriteLine("fix none\r\n");
            this.WriteLine("interfacemode com2 auto auto on\r\n");
            this.WriteLine("dgpstimeout 600\r\n");
            this.WriteLine("SERIALCONFIG com2 " + roverProperty.RefCommBaudRate.ToString() + " N 8 1 N off on\r\n");
            this.WriteLine("rtkinitialization " + text + " L1 \r\n");
            if (roverProperty.GgaNeed)
            {
                this.WriteLine("log com2 gpgga ontime " + roverProperty.GgaInterval.ToString() + "\r\n");
            }
            this.SetEcutoff(roverProperty.ecutoff);
            this.WriteLine("set PLLMASK " + ((uint) 4294966272u).ToString() + "\r\n");
            this.WriteLine("saveconfig\r\n");
            return true;
        }

        /// <summary>
        /// Writes a blank line straight through Comm, then sends a fixed command. It returns
        /// whether SendCommand saw a reply starting with the three sync bytes SearchOne matches
        /// (170 is 0xAA, then 0x44, 0x12).
        /// </summary>
        public override bool TestConnect()
        {
            int num = 0x7d0;
            byte[] sPString = new byte[] { 0x6c, 0x6f, 0x67, 0x20, 0x66, 0x69, 120, 0x62, 13, 10 };
            byte[] spBinary = new byte[] { 170, 0x44, 0x12 };
            this.Comm.WriteLine("");
            return this.SendCommand(sPString, spBinary, 1, 0x5dc, ref num);
        }
    }
}
