/*
 * Builds framed binary commands for the receiver, sends them over the link held by the base
 * Protocol class, and copies each checked reply into ackBuffer. Per-model parsers then fill the
 * shared setting and wireless objects from that buffer. A frame is a head, a little-endian payload
 * length at bytes 4–5, the payload, an XOR checksum, and CR LF; ConstructCommand builds it and
 * SendQuadatiaCommand resends it until a reply with the same first four bytes passes its checksum.
 * The public getters and setters choose a model branch from Setting.HardwareVersion (5, 5.1 or 6)
 * and, when the version is unknown, ask GetVersion and try again. Other members handle static
 * recording files, the registration date (masked with 0xAA in both directions), and modem setup
 * through the base text SendCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// Driver for the receiver's binary command set. Every command goes through SendQuadatiaCommand,
    /// and the reply is parsed out of the shared ackBuffer. Calls must not overlap, because each
    /// reply overwrites the one before.
    /// </summary>
    public partial class ProtocolQuadatiaGps : Protocol<QuadatiaGpsData>
    {

        /// <summary>
        /// When this is false, SendQuadatiaCommand returns true without sending anything. Every
        /// getter then parses whatever is already in ackBuffer, which is zeros or the last reply.
        /// </summary>
        public static bool SupportQuadatiaCommand;
        /// <summary>
        /// Parsed settings live in the data object given to the base constructor. The
        /// model-specific getters write their fields here, and the setters build their payloads
        /// from it.
        /// </summary>
        public QuadatiaGpsSetting Setting
        {
            get { return Msg.GeneralSetting; }
        }

        /// <summary>
        /// Holds the modem signal values that Gprs_GetSnr parses from its text reply.
        /// </summary>
        public AT_Command AT_Command
        {
            get { return Msg.AtCommand; }
        }

        /// <summary>
        /// The setter is private, so only SetDataLink, SetBase and SetRover can swap in a whole new
        /// WirelessSetting. The data-link parsers instead change fields of the object already held.
        /// </summary>
        public WirelessSetting WirelessData
        {
            get { return Msg.Wireless; }
            private set { Msg.Wireless = value; }
        }

        /// <summary>
        /// 512 bytes holds the largest accepted packet, which is 266 bytes as checked in
        /// SendQuadatiaCommand. The data-link parsers read up to index 165.
        /// </summary>
        private byte[] ackBuffer = new byte[512];

        /// <summary>
        /// Starts from a fresh QuadatiaGpsData, so HardwareVersion keeps its initial value until
        /// GetVersion or a settings read fills it. The version-dispatching methods call GetVersion
        /// whenever it matches none of 5, 5.1 or 6.
        /// </summary>
        public ProtocolQuadatiaGps(ICommunication comm) : base(new QuadatiaGpsData(), comm)
        {
        }

        #region V800系列综合机

        /// <summary>
        /// Full settings read for hardware version 5: ID first, then mode and channel, then
        /// voltage. The first failure shows its own resource message and ends the chain, so later
        /// fields keep what they held before.
        /// </summary>
        private bool ClickRead()
        {
            if (!GetID())
            {
                MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.g1C07CMYy());
                return false;
            }
            if (!V800_GetRunMode())
            {
                MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.HkyuRwc6j());
                return false;
            }
            if (!V800_GetVoltage())
            {
                MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.du());
                return false;
            }
            return true;
        }

        //V800系列综合机: 获取工作模式、信道及硬件版本
        private bool V800_GetRunMode()
        {
            // The payload is empty, so the frame is the head, two zero length bytes, the checksum
            // and CR LF. In the reply, byte 6 is a mode code, byte 7 is the hardware version times
            // ten, and byte 8 holds the channel.
            byte[] cmdbytes = ConstructCommand(GetString(4134), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                // Each code sets a work mode and a data link together. Code 4 (static) leaves
                // DateLink unchanged, and a code with no case here, such as 6, leaves both fields
                // as they were.
                switch (ackBuffer[6])
                {
                    case 0:
                        Setting.DateLink = DataLinKMode.GPRS;
                        Setting.WorkMode = WorkMode.BaseStation;
                        break;
                    case 1:
                        Setting.DateLink = DataLinKMode.OuterDataLink;
                        Setting.WorkMode = WorkMode.BaseStation;
                        break;
                    case 2:
                        Setting.DateLink = DataLinKMode.InnerUHF;
                        Setting.WorkMode = WorkMode.RoverStation;
                        break;
                    case 3:
                        Setting.DateLink = DataLinKMode.GPRS;
                        Setting.WorkMode = WorkMode.RoverStation;
                        break;
                    case 4:
                        Setting.WorkMode = WorkMode.StaticStation;
                        break;
                    case 5:
                        Setting.DateLink = DataLinKMode.OuterDataLink;
                        Setting.WorkMode = WorkMode.RoverStation;
                        break;
                    case 7:
                        Setting.DateLink = DataLinKMode.InnerUHF;
                        Setting.WorkMode = WorkMode.BaseStation;
                        break;
                }
                // Only the low 4 bits carry the channel, so a byte of 0x25 gives channel 5.
                Setting.RadioChannel = ackBuffer[8] & 15;
                // Stored as the version times ten, so 50 becomes 5.0 and later calls take the
                // version 5 branch.
                Setting.HardwareVersion = ackBuffer[7] / 10.0;
                return true;
            }
            return false;
        }

        //V800系列综合机: 获取电压
        private bool V800_GetVoltage()
        {
            // The reply payload is two raw bytes: byte 6 goes to VoltageValue and byte 7 to
            // VoltagePresent, with no scaling.
            byte[] cmdbytes = ConstructCommand(GetString(4146), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                Setting.VoltageValue = ackBuffer[6];
                Setting.VoltagePresent = ackBuffer[7];
                return true;
            }
            return false;
        }

        //V800系列综合机硬件配置: 信道和工作模式
        bool V800_SetSetting()
        {
            // Both commands run even when the first fails, because each result is stored in its
            // own variable before the && is evaluated.
            bool result = V800_SetRadioChannel();
            bool result2 = V800_SetRunMode();
            return result && result2;
        }

        //V800系列综合机的中心频点设置，参数是0-15
        bool V800_SetRadioChannel()
        {
            // Only the low 8 bits of RadioChannel are sent; this model's channel range of 0–15
            // matches the 4-bit field that V800_GetRunMode reads back.
            byte[] paras = new byte[1];
            paras[0] = (byte)Setting.RadioChannel;

            byte[] cmdbytes = ConstructCommand(GetString(4158), paras);
            // Sent with Write and no reply is awaited, so this method returns true whatever the
            // receiver does. V800_SetSetting's result therefore depends on V800_SetRunMode alone.
            Write(cmdbytes, 0, cmdbytes.Length);
            return true;
        }

        //V800系列综合机硬件配置: 1.基准站2.移动站3.静态
        bool V800_SetRunMode()
        {
            // When a work mode and data link pair has no case here, the byte stays 0, which is the
            // GPRS base code. A base with InnerUHF sends 7, matching the code read back for UHF
            // base.
            byte[] paras = new byte[1];
            switch (Setting.WorkMode)
            {
                case WorkMode.BaseStation:
                    if (Setting.DateLink == DataLinKMode.GPRS)
                        paras[0] = 0;
                    else if (Setting.DateLink == DataLinKMode.OuterDataLink)
                        paras[0] = 1;
                    else if (Setting.DateLink == DataLinKMode.InnerUHF)
                        paras[0] = 7;
                    break;
                // Rover codes mirror V800_GetRunMode: GPRS is 3, inner UHF is 2 and the outer link
                // is 5, so a pair written here reads back as the same pair.
                case WorkMode.RoverStation:
                    if (Setting.DateLink == DataLinKMode.GPRS)
                        paras[0] = 3;
                    else if (Setting.DateLink == DataLinKMode.InnerUHF)
                        paras[0] = 2;
                    else if (Setting.DateLink == DataLinKMode.OuterDataLink)
                        paras[0] = 5;
                    break;
                // Static mode sends code 4 whatever DateLink holds, and reading 4 back leaves
                // DateLink unchanged.
                case WorkMode.StaticStation:
                    paras[0] = 4;
                    break;
            }
            byte[] cmdbytes = ConstructCommand(GetString(4170), paras);
            // Unlike the channel command, this one waits for a reply: up to 1500 ms in total,
            // resending after each 500 ms without a valid reply, so at most about three sends.
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500);
        }

        bool V800_GetDataLink()
        {
            return true;
        }

        bool V800_SetDataLink()
        {
            return true;
        }

        bool V800_SetDirect(bool direct)
        {
            return false;
        }

        #endregion

        private bool GetV500_1101_Setting()
        {
            // Reply layout for hardware 5.1, also used by the version 6 read. Bytes 6–12 are the
            // ID as 7 single-byte characters, bytes 13 and 14 are the firmware and hardware
            // versions times ten, and bytes 16–22 are mode, link, speaker, channel, two voltage
            // fields and radio signal-to-noise. Byte 15 is not read.
            byte[] cmdbytes = ConstructCommand(GetString(4182), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                // Cleared first because the loop appends; without this the 7 new characters would
                // follow the old ID.
                Setting.Id = string.Empty;
                for (int i = 6; i < 13; i++)
                    Setting.Id += (char)ackBuffer[i];
                Setting.FirmwareVersion = ackBuffer[13] / 10.0;
                Setting.HardwareVersion = ackBuffer[14] / 10.0;
                // Mode and link bytes are cast straight to the enums, unlike the code table used
                // for version 5, so this model works with the enum numbers directly.
                Setting.WorkMode = (WorkMode)ackBuffer[16];
                Setting.DateLink = (DataLinKMode)ackBuffer[17];
                Setting.Speaker = ackBuffer[18];
                Setting.RadioChannel = ackBuffer[19];
                Setting.VoltageValue = ackBuffer[20];
                Setting.VoltagePresent = ackBuffer[21];
                Setting.RadioSignalToNoise = ackBuffer[22];
                return true;
            }
            return false;
        }

        bool SetV500_1101_Setting()
        {
            // The four payload bytes follow the order of reply bytes 16–19 in
            // GetV500_1101_Setting, so a read followed by a set sends back what was read.
            byte[] paras = new byte[4];
            paras[0] = (byte)Setting.WorkMode;
            paras[1] = (byte)Setting.DateLink;
            paras[2] = (byte)Setting.Speaker;
            paras[3] = (byte)Setting.RadioChannel;

            byte[] cmdbytes = ConstructCommand(GetString(4194), paras);
            // Waits up to 4000 ms with 2000 ms per send, so at most two sends, against about three
            // for the 1500/500 reads.
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 2000);
        }

        private bool GetV500_1101_DataLink()
        {
            byte[] cmdbytes = ConstructCommand(GetString(4206), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                // Payload length from bytes 4–5, little-endian; it decides below whether the URL
                // fields are present.
                int length = BitConverter.ToUInt16(ackBuffer, 4);
                WirelessData.Server = (WirelessSetting.ServerType)ackBuffer[6];
                WirelessData.Wireless = (WirelessSetting.WirelessType)ackBuffer[7];

                // Multi-byte fields in this payload are big-endian. The two bytes are swapped into
                // a small array for BitConverter, so on a little-endian host 0x01, 0x2C gives 300.
                byte[] bytes = new byte[2];
                bytes[0] = ackBuffer[9];
                bytes[1] = ackBuffer[8];
                WirelessData.CityNumber[0] = BitConverter.ToUInt16(bytes, 0);
                WirelessData.CityNumber[1] = ackBuffer[10];
                WirelessData.WorkGroup = ackBuffer[11];
                // Bytes 12–15 are the IP address, copied in order. Bytes 16–17 are the port,
                // swapped the same way as the city number.
                Array.Copy(ackBuffer, 12, WirelessData.IP, 0, 4);
                bytes[0] = ackBuffer[17];
                bytes[1] = ackBuffer[16];
                WirelessData.Port = BitConverter.ToUInt16(bytes, 0);
                WirelessData.ThisIsBase = ackBuffer[18] == 1;
                //将字符当成ASCII
                for (int i = 0; i < 16; i++)
                    WirelessData.CallNumber[i] = (char)(ackBuffer[i + 19]);

                Array.Clear(WirelessData._Apn, 0, 30);
                // Three fixed 30-byte text fields follow back to back: APN at 35–64, user name and
                // password at 65–94, and CORS node at 95–124. Each byte becomes one char with no
                // trimming.
                for (int i = 0; i < 30; i++)
                {
                    WirelessData._Apn[i] = (char)ackBuffer[i + 35];
                    WirelessData.UserNameAndPassword[i] = (char)ackBuffer[i + 65];
                    WirelessData.CorsNode[i] = (char)ackBuffer[i + 95];
                }
                // Only a reply whose payload length exceeds 125 carries the URL flag at 125 and a
                // 40-byte URL at 126–165. After a shorter reply, UseUrl and Url keep their earlier
                // values.
                if (length > 125)
                {
                    WirelessData.UseUrl = ackBuffer[125] == 1;
                    char[] _url = new char[40];
                    for (int i = 126; i < 166; i++)
                        _url[i - 126] = (char)ackBuffer[i];
                    WirelessData.Url = new string(_url);
                }
                return true;
            }
            return false;
        }

        private bool Set_V500_1101_DataLink()
        {
            // The payload mirrors the GetV500_1101_DataLink reply shifted by 6 (payload index =
            // reply index − 6). So Server is byte 0, the big-endian city number is bytes 2–3 and
            // the port is bytes 10–11.
            WirelessSetting setting = WirelessData;
            byte[] paras = null;
            // The 160-byte form adds the URL flag and 40 URL bytes. It is used only after
            // GetSupportCmdList has set IsUsingSC and the receiver reported the GS_COMMAND bit in
            // its third flag byte; otherwise the 119 bytes end after the CORS node.
            if (Setting.IsUsingSC && ((Setting.SupportCmd.data2 & SupportCommand.SCL2.GS_COMMAND) == SupportCommand.SCL2.GS_COMMAND))
            {
                paras = new byte[160];
            }
            else
            {
                paras = new byte[119];
            }
            paras[0] = (byte)setting.Server;
            paras[1] = (byte)setting.Wireless;

            // High byte first, so a city number of 300 gives 0x01 then 0x2C.
            paras[2] = (byte)((ushort)setting.CityNumber[0] >> 8);
            paras[3] = (byte)setting.CityNumber[0];
            paras[4] = (byte)setting.CityNumber[1];
            paras[5] = (byte)setting.WorkGroup;
            Array.Copy(setting.IP, 0, paras, 6, 4);

            paras[10] = (byte)((ushort)setting.Port >> 8);//端口
            paras[11] = (byte)setting.Port;
            paras[12] = (byte)(setting.ThisIsBase ? 1 : 0);
            //将字符当成ASCII
            for (int i = 0; i < 16; i++)
                paras[i + 13] = (byte)WirelessData.CallNumber[i];

            // Each char is cut to its low 8 bits when stored as a byte.
            for (int i = 0; i < 30; i++)
            {
                paras[i + 29] = (byte)WirelessData._Apn[i];
                paras[i + 59] = (byte)WirelessData.UserNameAndPassword[i];
                paras[i + 89] = (byte)WirelessData.CorsNode[i];
            }
            // Same test as above, so the URL bytes are written only when the array was made 160
            // bytes long.
            if (Setting.IsUsingSC && ((Setting.SupportCmd.data2 & SupportCommand.SCL2.GS_COMMAND) == SupportCommand.SCL2.GS_COMMAND))
            {
                paras[119] = (byte)(WirelessData.UseUrl ? 1 : 0);
                for (int i = 0; i < 40; i++)
                    paras[i + 120] = (byte)WirelessData._url[i];
            }
            byte[] cmdbytes = ConstructCommand(GetString(4218), paras);
            // Waits up to 4000 ms, resending after each 3000 ms without a valid reply.
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 3000);
        }

        /// <summary>
        /// Payload byte 2 turns direct mode on and 0 turns it off; V800_SetV30Direct sends the same
        /// values under the version 6 head.
        /// </summary>
        private bool SetV500_1101_Direct(bool direct)
        {
            byte[] paras = new byte[1];
            if (direct)
                paras[0] = 2;
            else
                paras[0] = 0;
            byte[] cmdbytes = ConstructCommand(GetString(4230), paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500);
        }

        #region V800真高仪系列设置获取

        private bool V800_GetV30Setting()
        {
            // Bytes 6–22 use the same layout as the 5.1 settings reply. A radio module block
            // follows: ID at 23–29, firmware and hardware versions times ten at 30–31, type at 32,
            // power at 33 and a status mark at 34.
            byte[] cmdbytes = ConstructCommand(GetString(4242), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                Setting.Id = string.Empty;
                for (int i = 6; i < 13; i++)
                    Setting.Id += (char)ackBuffer[i];
                Setting.FirmwareVersion = ackBuffer[13] / 10.0;
                Setting.HardwareVersion = ackBuffer[14] / 10.0;
                Setting.WorkMode = (WorkMode)ackBuffer[16];
                Setting.DateLink = (DataLinKMode)ackBuffer[17];
                Setting.Speaker = ackBuffer[18];
                Setting.RadioChannel = ackBuffer[19];
                Setting.VoltageValue = ackBuffer[20];
                Setting.VoltagePresent = ackBuffer[21];
                Setting.RadioSignalToNoise = ackBuffer[22];

                // The status mark is read first because it decides whether the rest of the block
                // is loaded. None resets the module record; any other value loads the fields.
                Setting.V30CurrentModule.StatusMark = (V30Module.ErrorMark)ackBuffer[34];
                if (Setting.V30CurrentModule.StatusMark != V30Module.ErrorMark.None)
                {
                    Setting.V30CurrentModule.ID = string.Empty;
                    for (int i = 23; i < 30; i++)
                        Setting.V30CurrentModule.ID += (char)ackBuffer[i];
                    Setting.V30CurrentModule.FirmwareVersion = ackBuffer[30] / 10.0;
                    Setting.V30CurrentModule.HardwareVersion = ackBuffer[31] / 10.0;
                    Setting.V30CurrentModule.Type = (V30Module.ModuleAllType)ackBuffer[32];
                    Setting.V30CurrentModule.Power = (V30Module.RadioPower)ackBuffer[33];
                }
                else
                    Setting.V30CurrentModule.Reset();
                return true;
            }
            return false;
        }

        bool V800_SetV30Setting()
        {
            // Bytes 0–3 match SetV500_1101_Setting. Byte 4 is the module power, or 0xFF when no
            // module is reported, and bytes 5 and 6 are always 0xFF.
            byte[] paras = new byte[7];
            paras[0] = (byte)Setting.WorkMode;
            paras[1] = (byte)Setting.DateLink;
            paras[2] = (byte)Setting.Speaker;
            paras[3] = (byte)Setting.RadioChannel;
            if (Setting.V30CurrentModule.StatusMark != V30Module.ErrorMark.None)
                paras[4] = (byte)Setting.V30CurrentModule.Power;
            else
                paras[4] = 0xff;

            paras[5] = 0xff;
            paras[6] = 0xff;

            byte[] cmdbytes = ConstructCommand(GetString(4254), paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 2000);
        }

        bool V800_GetV30DataLink()
        {
            // Parsed with the same offsets and length rule as GetV500_1101_DataLink; only the
            // command head differs.
            byte[] cmdbytes = ConstructCommand(GetString(4266), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                int length = BitConverter.ToUInt16(ackBuffer, 4);
                WirelessData.Server = (WirelessSetting.ServerType)ackBuffer[6];
                WirelessData.Wireless = (WirelessSetting.WirelessType)ackBuffer[7];

                byte[] bytes = new byte[2];
                bytes[0] = ackBuffer[9];
                bytes[1] = ackBuffer[8];
                WirelessData.CityNumber[0] = BitConverter.ToUInt16(bytes, 0);
                WirelessData.CityNumber[1] = ackBuffer[10];
                WirelessData.WorkGroup = ackBuffer[11];
                Array.Copy(ackBuffer, 12, WirelessData.IP, 0, 4);
                bytes[0] = ackBuffer[17];
                bytes[1] = ackBuffer[16];
                WirelessData.Port = BitConverter.ToUInt16(bytes, 0);
                WirelessData.ThisIsBase = ackBuffer[18] == 1;
                //将字符当成ASCII
                for (int i = 0; i < 16; i++)
                    WirelessData.CallNumber[i] = (char)(ackBuffer[i + 19]);

                Array.Clear(WirelessData._Apn, 0, 30);
                for (int i = 0; i < 30; i++)
                {
                    WirelessData._Apn[i] = (char)ackBuffer[i + 35];
                    WirelessData.UserNameAndPassword[i] = (char)ackBuffer[i + 65];
                    WirelessData.CorsNode[i] = (char)ackBuffer[i + 95];
                }
                if (length > 125)
                {
                    WirelessData.UseUrl = ackBuffer[125] == 1;
                    char[] _url = new char[40];
                    for (int i = 126; i < 166; i++)
                        _url[i - 126] = (char)ackBuffer[i];
                    WirelessData.Url = new string(_url);
                }
                return true;
            }
            return false;
        }

        bool V800_SetV30DataLink()
        {
            // Builds the same 119- or 160-byte payload as Set_V500_1101_DataLink and sends it
            // under the version 6 head.
            WirelessSetting setting = WirelessData;
            byte[] paras = null;
            if (Setting.IsUsingSC && ((Setting.SupportCmd.data2 & SupportCommand.SCL2.GS_COMMAND) == SupportCommand.SCL2.GS_COMMAND))
            {
                paras = new byte[160];
            }
            else
            {
                paras = new byte[119];
            }
            paras[0] = (byte)setting.Server;
            paras[1] = (byte)setting.Wireless;

            paras[2] = (byte)((ushort)setting.CityNumber[0] >> 8);
            paras[3] = (byte)setting.CityNumber[0];
            paras[4] = (byte)setting.CityNumber[1];
            paras[5] = (byte)setting.WorkGroup;
            Array.Copy(setting.IP, 0, paras, 6, 4);

            paras[10] = (byte)((ushort)setting.Port >> 8);//端口
            paras[11] = (byte)setting.Port;
            paras[12] = (byte)(setting.ThisIsBase ? 1 : 0);
            //将字符当成ASCII
            for (int i = 0; i < 16; i++)
                paras[i + 13] = (byte)WirelessData.CallNumber[i];


            for (int i = 0; i < 30; i++)
            {
                paras[i + 29] = (byte)WirelessData._Apn[i];
                paras[i + 59] = (byte)WirelessData.UserNameAndPassword[i];
                paras[i + 89] = (byte)WirelessData.CorsNode[i];
            }
            if (Setting.IsUsingSC && ((Setting.SupportCmd.data2 & SupportCommand.SCL2.GS_COMMAND) == SupportCommand.SCL2.GS_COMMAND))
            {
                paras[119] = (byte)(WirelessData.UseUrl ? 1 : 0);
                for (int i = 0; i < 40; i++)
                    paras[i + 120] = (byte)WirelessData._url[i];
            }
            byte[] cmdbytes = ConstructCommand(GetString(4278), paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 3000);
        }

        /// <summary>
        /// Version 6 counterpart of SetV500_1101_Direct, using the same 2/0 byte.
        /// </summary>
        bool V800_SetV30Direct(bool direct)
        {
            byte[] paras = new byte[1];
            if (direct)
                paras[0] = 2;
            else
                paras[0] = 0;
            byte[] cmdbytes = ConstructCommand(GetString(4290), paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500);
        }

        #endregion

        #region 静态采集

        /// <summary>
        /// Starts static recording with a 10-byte payload: an 8-byte file name, then the antenna
        /// height in millimetres as two bytes. Returns true whenever a valid reply arrives and
        /// passes the receiver's status byte (ackBuffer[6]) back in lastError, so callers need to
        /// check both.
        /// </summary>
        public bool Static_Start(int antH_MM, string filename, out int lastError)
        {
            lastError = 0;
            byte[] paras = new byte[10];
            // An empty name fills all ten bytes with 0xFF. The height bytes below then overwrite
            // bytes 8 and 9, so only the name part stays 0xFF.
            if (filename == string.Empty)
            {
                for (int i = 0; i < paras.Length; i++)
                    paras[i] = 0xff;
            }
            else
            {
                // Names longer than 8 characters are cut to 8, and shorter ones are padded with
                // spaces, so "A1" gives 'A', '1' and six 0x20 bytes. Encoding.ASCII turns
                // non-ASCII characters into '?'.
                int nameLength = Math.Min(filename.Length, 8);
                byte[] nameBytes = Encoding.ASCII.GetBytes(filename);
                for (int i = 0; i < nameLength; i++)
                    paras[i] = nameBytes[i];
                for (int i = nameLength; i < 8; i++)
                    paras[i] = 0x20;
            }
            // Only the low two bytes of the int are sent, in host byte order. On a little-endian
            // host, 1500 mm gives 0xDC, 0x05.
            byte[] heightBytes = BitConverter.GetBytes(antH_MM);
            paras[8] = heightBytes[0];
            paras[9] = heightBytes[1];

            byte[] cmdbytes = ConstructCommand(GetString(4302), paras);
            // Waits up to 5000 ms, resending after each 1000 ms without a valid reply.
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 5000, 1000))
            {
                lastError = ackBuffer[6];
                return true;
            }
            return false;
        }

        /// <summary>
        /// 1000 ms for both limits means one send and one wait.
        /// </summary>
        public bool Static_Stop()
        {
            byte[] cmdbytes = ConstructCommand(GetString(4314), new byte[0]);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 1000, 1000);
        }

        /// <summary>
        /// Asks for up to length entries starting at startIndex and appends each returned entry to
        /// the three lists. The lists are not cleared first, so they stay index-aligned only if
        /// they start out aligned.
        /// </summary>
        public bool Static_GetFileList(uint startIndex, int length, ref List<string> fileNameList, ref List<DateTime> fileCreateList, ref List<int> fileSizeList)
        {
            byte[] paras = new byte[3];
            // length is sent as one byte and startIndex as its low two bytes, in host byte order.
            paras[0] = (byte)length;
            Array.Copy(BitConverter.GetBytes(startIndex), 0, paras, 1, 2);
            byte[] cmdbytes = ConstructCommand(GetString(4326), paras);

            char[] name = new char[8];
            char[] ext = new char[3];
            string fileName = string.Empty;
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 5000, 1000))
            {
                // The payload length divided by 32 gives the entry count. Each entry is 32 bytes
                // starting at 6 + i*32, with the name at +0..7, the extension at +8..10, the time
                // at +14, the date at +16 and the size at +28.
                int count = (ackBuffer[5] * 256 + ackBuffer[4]) / 32;
                for (int i = 0; i < count; i++)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        if (k < 3)
                            ext[k] = (char)ackBuffer[i * 32 + 14 + k];
                        name[k] = (char)ackBuffer[i * 32 + 6 + k];
                    }
                    // Name and extension are joined through a format string read from resources.
                    // Trailing spaces in the 8-byte name are kept.
                    fileName = string.Format(GetString(4338), new string(name), new string(ext));
                    fileNameList.Add(fileName);

                    // Time and date are packed words read with BitConverter. The day is in bits
                    // 0–4, the month in 5–8 and years since 1980 in 9–15; the hour is in bits
                    // 11–15 and the minute in 5–10. For example, a time word of 0x6A40 gives hour
                    // 13 and minute 18.
                    uint time = BitConverter.ToUInt16(ackBuffer, i * 32 + 20);
                    uint date = BitConverter.ToUInt16(ackBuffer, i * 32 + 22);
                    uint day = date & 31u;
                    uint month = (date & 480u) >> 5;
                    uint year = (date & 65024u) >> 9;
                    uint second = time & 62u;
                    uint minute = (time & 2016u) >> 5;
                    uint hour = (time & 63488u) >> 11;
                    // Out-of-range fields are replaced before building the DateTime: day and month
                    // by 1, the year offset by 1, and time fields by 0.
                    if (day < 1u || day > 31u)
                        day = 1u;
                    if (month < 1u || month > 12u)
                        month = 1u;
                    if (year > 127u)
                        year = 1u;
                    if (second > 58u)
                        second = 0u;
                    if (minute > 59u)
                        minute = 0u;
                    if (hour > 23u)
                        hour = 0u;
                    fileCreateList.Add(new DateTime((int)year + 1980, (int)month, (int)day, (int)hour, (int)minute, (int)second));
                    // The file size is a 32-bit value at entry offset +28, read with BitConverter
                    // and cast to int.
                    fileSizeList.Add((int)BitConverter.ToUInt32(ackBuffer, i * 32 + 34));
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes up to 8 named files in one command, each name padded or cut to 8 bytes as in
        /// Static_Start. A null or empty array sends an empty payload. True only means a reply
        /// came; the receiver's status is in lastError.
        /// </summary>
        public bool Static_DeleteFile(string[] files, out int lastError)
        {
            lastError = 0;
            byte[] paras = new byte[0];
            if (files != null && files.Length > 0)
            {
                // More than 8 names is refused with a message box before anything is sent.
                if (files.Length > 8)
                {
                    MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.MahBFahXJm());
                    return false;
                }
                paras = new byte[files.Length * 8];
                int offset = 0;
                foreach (string file in files)
                {
                    int nameLength = Math.Min(file.Length, 8);
                    byte[] nameBytes = Encoding.ASCII.GetBytes(file);
                    for (int i = 0; i < nameLength; i++)
                        paras[offset + i] = nameBytes[i];
                    for (int i = nameLength; i < 8; i++)
                        paras[offset + i] = 0x20;
                    offset += 8;
                }
            }
            byte[] cmdbytes = ConstructCommand(GetString(4356), paras);
            // 60000 ms for both limits means one send, then up to a minute of waiting for the
            // reply.
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 60000, 60000))
            {
                lastError = ackBuffer[6];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both values are sent as single bytes, keeping their low 8 bits. Static_GetStatic reads
        /// them back from reply bytes 6 and 7.
        /// </summary>
        public bool Static_SetStatic(int interval, int cutoff)
        {
            byte[] paras = new byte[2];
            paras[0] = (byte)interval;
            paras[1] = (byte)cutoff;
            byte[] cmdbytes = ConstructCommand(GetString(4368), paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 2000);
        }

        /// <summary>
        /// The ref values change only on success; on failure they keep what the caller passed in.
        /// </summary>
        public bool Static_GetStatic(ref int interval, ref int cutoff)
        {
            byte[] cmdbytes = ConstructCommand(GetString(4380), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 2000))
            {
                interval = ackBuffer[6];
                cutoff = ackBuffer[7];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the current recording: name at bytes 6–13, recording flag at 14 (1 means
        /// recording), size from 15–18, a date word at 19–20, a time word at 21–22 and the recorded
        /// seconds from 23–26. The ref outputs are written only when a reply arrives.
        /// </summary>
        public bool Static_RecordingState(ref string filename, ref DateTime create_time, ref uint record_seconds, ref uint file_size, ref bool is_recording)
        {
            byte[] cmdbytes = ConstructCommand(GetString(4392), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 4000, 2000))
            {
                char[] name = new char[8];
                for (int i = 0; i < 8; i++)
                    name[i] = (char)ackBuffer[6 + i];
                // Trailing characters listed in a resource string are trimmed from the 8-byte
                // name.
                filename = new string(name).TrimEnd(GetString(4404).ToCharArray());
                is_recording = ackBuffer[14] == 1;
                file_size = ackBuffer[18] + ackBuffer[17] * 255u + ackBuffer[16] * 255u * 255u + ackBuffer[15] * 255u * 255u * 255u;

                ushort date = 0;
                ushort time = 0;
                byte[] bytes = new byte[2];
                // Unlike the file list, these words are big-endian, so the two bytes are swapped
                // before BitConverter reads them.
                bytes[0] = ackBuffer[20];
                bytes[1] = ackBuffer[19];
                date = BitConverter.ToUInt16(bytes, 0);
                bytes[0] = ackBuffer[22];
                bytes[1] = ackBuffer[21];
                time = BitConverter.ToUInt16(bytes, 0);
                record_seconds = ackBuffer[26] + ackBuffer[25] * 255u + ackBuffer[24] * 255u * 255u + ackBuffer[23] * 255u * 255u * 255u;

                int day = date & 31;
                int month = (date & 480) >> 5;
                int year = (date & 65024) >> 9;
                // Seconds are stored in 2-second steps in bits 0–4, so a field of 29 gives 58 s.
                int second = (time & 31) * 2;
                int minute = (time & 2016) >> 5;
                int hour = (time & 63488) >> 11;
                if (day < 1 || day > 31)
                    day = 1;
                if (month < 1 || month > 12)
                    month = 1;
                if (year < 0 || year > 127)
                    year = 1;
                if (second < 0 || second > 58)
                    second = 0;
                if (minute < 0 || minute > 59)
                    minute = 0;
                if (hour < 0 || hour > 23)
                    hour = 0;
                year += 1980;
                // A fixed 8-hour offset is added to the time, so an hour of 16..23 moves to the
                // next day.
                create_time = new DateTime(year, month, day, hour, minute, second).AddHours(8);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Reply bytes 7–25 are masked with 0xAA. They are unmasked into a 19-byte copy, and its
        /// first 7 bytes become the ID, while ackBuffer itself keeps the masked bytes.
        /// </summary>
        public bool GetID()
        {
            byte[] cmdbytes = ConstructCommand(GetString(4410), new byte[0]);
            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                byte[] resultbytes = new byte[19];
                for (int i = 7; i < 26; i++)
                    resultbytes[i - 7] = (byte)(ackBuffer[i] ^ 0xAA);
                Setting.Id = System.Text.Encoding.ASCII.GetString(resultbytes, 0, 7);

                if (Setting.Id == string.Empty)
                    return false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the ID and the registration end date. The 19 masked bytes are unmasked in place in
        /// ackBuffer, so a later parse of that buffer sees plain bytes.
        /// </summary>
        public bool GetEndDay()
        {
            byte[] cmdbytes = ConstructCommand(GetString(4422), new byte[0]);

            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 2000, 1000))
            {
                //解密
                for (int i = 7; i < 26; i++)
                    ackBuffer[i] = (byte)(ackBuffer[i] ^ 0xAA);
                //获取设备编号
                char[] d = new char[7];
                d[0] = (char)ackBuffer[7];
                // A decrypted 0xAA means the raw byte was 0; it is shown as the digit '0'.
                if(d[0]==0xaa)
                {
                    d[0] = '0';
                }
                d[1] = (char)ackBuffer[8];
                d[2] = (char)ackBuffer[9];
                d[3] = (char)ackBuffer[10];
                d[4] = (char)ackBuffer[11];
                d[5] = (char)ackBuffer[12];
                d[6] = (char)ackBuffer[13];
                // The ID is stored before the checks below, so even a reply that fails them
                // replaces Setting.Id.
                Setting.Id = new string(d);

                //校验
                byte bcc = 0;
                // Two checks run over the 11 unmasked bytes 7–17 (ID, year, month, day). Their XOR
                // must equal byte 18, and their sum must equal the big-endian word at bytes 19–20.
                // SetEndDay builds this same block as payload bytes 1–19.
                uint sum = 0;
                uint checksum = 0;
                for (int i = 7; i < 18; i++)
                {
                    bcc = (byte)(bcc ^ ackBuffer[i]);
                    sum += ackBuffer[i];
                }
                checksum = ((uint)ackBuffer[19] * 256 + (uint)ackBuffer[20]);

                if ((bcc != ackBuffer[18]) ||
                    (sum != checksum))
                    return false;

                //解析日期
                int y = (int)ackBuffer[14] * 256 + (int)ackBuffer[15];
                int m = (int)ackBuffer[16];
                int dd = (int)ackBuffer[17];

                // The year is big-endian at bytes 14–15, followed by month and day. Out-of-range
                // values fall back to 1970, 1 and 1.
                if (y < 1970 || y > 2999)
                    y = 1970;
                if (m < 1 || m > 12)
                    m = 1;
                if (dd < 1 || dd > 31)
                    dd = 1;
                // The day is checked only against 31, so a date that does not exist in its month
                // makes the constructor throw, and the catch then stores default(DateTime).
                try
                {
                    // A time of 23:59:59 makes the stored date cover the whole last day.
                    Setting.RegistedDate = new DateTime(y, m, dd, 23, 59, 59);
                }
                catch
                {
                    Setting.RegistedDate = new DateTime();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Checks a 21-digit registration code against Setting.Id, decodes an end date from it,
        /// stores the date and sends it. Returns false without sending when the code's length, its
        /// match with the ID or its check byte is wrong.
        /// </summary>
        public bool SetEndDay(string registCode)
        {
            //驱除无用字符
            registCode = registCode.Replace(GetString(4434), "");
            //验证注册码长度
            if (registCode.Length != 21)
                return false;

            //将注册码划分为7个字节 registBytes[0...6]
            byte[] registBytes = new byte[7];
            // The code is split into seven groups of three decimal digits, each parsed as a byte,
            // so "084" gives 84. A group above 255 or containing a non-digit makes byte.Parse
            // throw.
            for (int i = 0; i < registBytes.Length; i++)
            {
                registBytes[i] = byte.Parse(registCode.Substring(i * 3, 3));
            }

            //可用于验证注册码是否属于该序列号的字节序列
            byte[] idBytes = new byte[7];
            // Each of the first seven ID characters is parsed as a single digit. For ID 1234567,
            // group 0 must be 1 + 3·3 + 5·5 + 7·7 = 84 and group 1 must be 2·2 + 4·4 + 6·6 = 56.
            for (int i = 0; i < idBytes.Length; i++)
            {
                idBytes[i] = byte.Parse(Setting.Id.Substring(i, 1));
            }

            //验证注册码是否属于该序列号
            if (registBytes[0] != ((idBytes[0] + 3 * idBytes[2] + 5 * idBytes[4] + 7 * idBytes[6])) ||
                registBytes[1] != (2 * idBytes[1] + 4 * idBytes[3] + 6 * idBytes[5]))
                return false;

            //验证校验码
            uint CS = 0;
            // The check byte is the XOR of groups 0–5, with 0x0A folded in.
            for (int i = 0; i < 6; i++)
            {
                CS = CS ^ registBytes[i];
            }
            CS = CS ^ 0x0a;
            if (registBytes[6] != CS)
                return false;

            //解密年月日
            int y = (((registBytes[2] ^ registBytes[0]) / 18) * 256 + (registBytes[3] ^ registBytes[1]));
            // The year is ((group 2 XOR group 0) / 18) · 256 + (group 3 XOR group 1). The month is
            // (group 4 XOR group 0) / 19 and the day is (group 5 XOR group 1) / 8, all with
            // integer division.
            int m = (registBytes[4] ^ registBytes[0]) / 19;
            int dd = (registBytes[5] ^ registBytes[1]) / 8;

            if (y < 1970 || y > 2999)
                y = 1970;
            if (m < 1 || m > 12)
                m = 1;
            if (dd < 1 || dd > 31)
                dd = 1;
            // The date is stored before the command is sent, so Setting.RegistedDate changes even
            // if sending fails.
            Setting.RegistedDate = new DateTime(y, m, dd, 23, 59, 59);

            byte[] paras = new byte[20];

            // Byte 0 is the only unmasked payload byte: 0x00 for hardware 5.1 and 6, and 0x52 for
            // other versions.
            if(Setting.HardwareVersion == 5.1 || Setting.HardwareVersion==6)
            {
                paras[0] = 0x00;
            }
            else
            {
                paras[0] = 0x52;
            }

            if (Setting.Id.Length != 7)
            {
                return false;
            }
            // Payload bytes 1–7 hold the ID, bytes 8–9 the year big-endian (2030 gives 7, 238),
            // byte 10 the month and byte 11 the day. This is the block GetEndDay checks after
            // unmasking.
            byte[] id = Encoding.ASCII.GetBytes(Setting.Id);
            Array.Copy(id, 0, paras, 1, id.Length);
            paras[8] = (byte)(y / 256);
            paras[9] = (byte)(y % 256);
            paras[10] = (byte)(m);
            paras[11] = (byte)(dd);
            paras[12] = 0;
            // Byte 12 is the XOR and bytes 13–14 are the big-endian sum of bytes 1–11. Bytes 15–19
            // are set to 0xAA so that masking turns them into zeros.
            uint sum = 0;
            for (int i = 1; i <= 11; i++)
            {
                paras[12] = (byte)(paras[12] ^ paras[i]);
                sum += paras[i];
            }
            paras[13] = (byte)(((sum & 0XFF00) >> 8) & 0xFF);
            paras[14] = (byte)((sum & 0xFF));
            for (int i = 15; i <= 19; i++)
            {
                paras[i] = (byte)(0xAA);
            }
            // Bytes 1–19 are masked last, so the check bytes are computed over the plain values,
            // just as GetEndDay verifies them after unmasking.
            for (int i = 1; i <= 19; i++)
            {
                paras[i] = (byte)(paras[i] ^ 0xAA);
            }
            byte[] cmdbytes = ConstructCommand(GetString(4440), paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500);
        }
        /// <summary>
        /// Reply byte 7 is the hardware version times ten. A value of 0 is reported as failure, and
        /// exactly 5.0 also sets FirmwareVersion to 1.
        /// </summary>
        public bool GetVersion()
        {
            byte[] cmdbytes = ConstructCommand(GetString(4452), new byte[0]);

            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                Setting.HardwareVersion = ackBuffer[7] / 10.0;
                if (Setting.HardwareVersion == 0)
                {
                    return false;
                }
                else if (Setting.HardwareVersion == 5)
                {
                    Setting.FirmwareVersion = 1;

                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Dispatches by hardware version, the same way as GetGpsVol, SetSetting, GetDataLink and
        /// SetDataLink. On the first pass a known version goes straight to its branch; otherwise
        /// GetVersion is asked and the loop runs once more with the new value. If GetVersion fails,
        /// or the second pass still finds no known version, the result is false.
        /// </summary>
        public bool GetSetting()
        {
            for (int k = 0; k < 2; k++)
            {
                // 51 / 10.0 rounds to the same double as the literal 5.1, so these exact
                // comparisons match parsed versions.
                if (Setting.HardwareVersion == 5)
                    return ClickRead();
                else if (Setting.HardwareVersion == 5.1)
                    return GetV500_1101_Setting();
                else if (Setting.HardwareVersion == 6)
                    return V800_GetV30Setting();
                else if (!GetVersion())
                    break;
            }
            return false;
        }

        /// <summary>
        /// For 5.1 and 6, the voltage comes from a full settings read, which also refreshes every
        /// other setting field that read covers.
        /// </summary>
        public bool GetGpsVol()
        {
            for (int k = 0; k < 2; k++)
            {
                if (Setting.HardwareVersion == 5)
                    return V800_GetVoltage();
                else if (Setting.HardwareVersion == 5.1)
                    return GetV500_1101_Setting();
                else if (Setting.HardwareVersion == 6)
                    return V800_GetV30Setting();
                else if (!GetVersion())
                    break;
            }
            return false;
        }

        /// <summary>
        /// Sends Setting in the form used by its hardware branch; for version 5 that means the
        /// channel plus the run mode.
        /// </summary>
        public bool SetSetting()
        {
            for (int k = 0; k < 2; k++)
            {
                if (Setting.HardwareVersion == 5)
                    return V800_SetSetting();
                else if (Setting.HardwareVersion == 5.1)
                    return SetV500_1101_Setting();
                else if (Setting.HardwareVersion == 6)
                    return V800_SetV30Setting();
                else if (!GetVersion())
                    break;
            }
            return false;
            
        }


        /// <summary>
        /// Refreshes WirelessData from the receiver, using the same version dispatch as GetSetting.
        /// </summary>
        public bool GetDataLink()
        {
            for (int k = 0; k < 2; k++)
            {
                if (Setting.HardwareVersion == 5)
                    return V800_GetDataLink();
                else if (Setting.HardwareVersion == 5.1)
                    return GetV500_1101_DataLink();
                else if (Setting.HardwareVersion == 6)
                    return V800_GetV30DataLink();
                else if (!GetVersion())
                    break;
            }
            return false;
        }

        /// <summary>
        /// Applies ws only if it differs from the current data. WirelessData is replaced by a
        /// clone, so the caller's object is not held. If sending fails, the earlier clone is put
        /// back, restoring the state from before the call.
        /// </summary>
        public bool SetDataLink(WirelessSetting ws)
        {
            if (WirelessData.Equals(ws))
                return true;
            WirelessSetting bak = (WirelessSetting)WirelessData.Clone();
            WirelessData = (WirelessSetting)ws.Clone();
            bool result = SetDataLink();

            if (!result)
                WirelessData = bak;
            return result;
        }

        /// <summary>
        /// Sends the current WirelessData. Callers that need rollback on failure use the overload
        /// that takes a WirelessSetting.
        /// </summary>
        public bool SetDataLink()
        {
            for (int k = 0; k < 2; k++)
            {
                if (Setting.HardwareVersion == 5)
                    return V800_SetDataLink();
                else if (Setting.HardwareVersion == 5.1)
                    return Set_V500_1101_DataLink();
                else if (Setting.HardwareVersion == 6)
                    return V800_SetV30DataLink();
                else if (!GetVersion())
                    break;
            }
            return false;
        }

        /// <summary>
        /// 设置为基准站模式
        /// </summary>
        /// <param name="quadatiaBaseProperty"></param>
        public bool SetBase(QuadatiaBaseProperty quadatiaBaseProperty)
        {

            // The Setting and WirelessData fields change before anything is sent and stay changed
            // if sending fails.
            Setting.WorkMode = WorkMode.BaseStation;
            Setting.DateLink = quadatiaBaseProperty.DataLinkMode;
            Setting.RadioChannel = quadatiaBaseProperty.Channel;


            WirelessData = (WirelessSetting)quadatiaBaseProperty.WirelessSetting.Clone();
            WirelessData.ThisIsBase = true;
            // && stops after a failed SetSetting, so the data link is then not sent.
            return SetSetting() && SetDataLink();
        }

        public bool SetRover(QuadatiaRoverProperty quadatiaRoverProperty)
        {
            Setting.WorkMode = WorkMode.RoverStation;
            Setting.DateLink = quadatiaRoverProperty.DataLinkMode;
            Setting.RadioChannel = quadatiaRoverProperty.Channel;

            WirelessData = (WirelessSetting)quadatiaRoverProperty.WirelessSetting.Clone();
            WirelessData.ThisIsBase = false;
            // Both are sent even if the first fails, unlike SetBase, but the result is true only
            // when both succeed.
            bool setsetting = SetSetting();
            bool setDataLink = SetDataLink();
            if (setsetting)
            {
                return setDataLink;
            }
            return false;

            
        }

        /// <summary>
        /// Unlike the dispatchers above, an unknown version is not queried again; a message box is
        /// shown and false is returned.
        /// </summary>
        public bool SetDirect(bool Direct)
        {
            if (Setting.HardwareVersion == 5)
                return V800_SetDirect(Direct);
            else if (Setting.HardwareVersion == 5.1)
                return SetV500_1101_Direct(Direct);
            else if (Setting.HardwareVersion == 6)
                return V800_SetV30Direct(Direct);
            else
                MessageBox.Show(QUADATIA.CommunicationLibrary.Properties.Resources.CUXYOK8uS());
            return false;
        }


        /// <summary>
        /// Sent three times with Write, and no reply is awaited. A negative HardwareVersion selects
        /// a different head from the one used for every other value.
        /// </summary>
        public void Shutdown()
        {
            byte[] cmdbytes = null;
            if (Setting.HardwareVersion < 0)
            {
                cmdbytes = ConstructCommand(GetString(4464), new byte[0]);
            }
            else
                cmdbytes = ConstructCommand(GetString(4476), new byte[0]);
            for (int i = 0; i < 3; i++)
                Write(cmdbytes, 0, cmdbytes.Length);
        }


        /// <summary>
        /// 获取接收机支持的命令
        /// </summary>
        /// <returns></returns>
        public bool GetSupportCmdList()
        {
            // Versions below 5.1 return true without asking and leave IsUsingSC as it was, so the
            // data-link setters keep the 119-byte payload.
            if (Setting.HardwareVersion < 5.1)
                return true;

            byte[] cmdbytes = ConstructCommand(GetString(4488), new byte[0]);

            if (SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500))
            {
                // The three flag bytes fill the three SupportCommand sets; data2's GS_COMMAND bit
                // is the one the data-link setters test.
                Setting.SupportCmd.data0 = (SupportCommand.SCL0)ackBuffer[6];
                Setting.SupportCmd.data1 = (SupportCommand.SCL1)ackBuffer[7];
                Setting.SupportCmd.data2 = (SupportCommand.SCL2)ackBuffer[8];
                Setting.IsUsingSC = true;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Text query through the base regex SendCommand. The two named groups are parsed with
        /// MyParse and stored as ints; nothing changes when the match fails.
        /// </summary>
        public bool Gprs_GetSnr()
        {
            Match m = SendCommand(GetString(4500), GetString(4520),
                RegexOptions.Compiled, 2, 600);
            if (m.Success)
            {
                AT_Command.SNR_rssi = (int)MyParse(m.Groups[GetString(4592)].Value);
                AT_Command.SNR_ber = (int)MyParse(m.Groups[GetString(4604)].Value);
            }
            return m.Success;
        }

        public bool Gprs_SetLink(WirelessSetting wireless)
        {

            // Each step is a text command with an expected reply and must succeed before the next
            // is sent; the first failure returns false. error is passed by ref to every call.
            int error = -1;
            // If the first command is not answered as expected, an alternative command is tried
            // before giving up.
            if (!SendCommand(GetString(4614), GetString(4626),
                1, 10000, ref error))
                if (!SendCommand(GetString(4634), GetString(4652),
                    1, 10000, ref error))
                    return false;

            if (!SendCommand(GetString(4660), GetString(4692), 1,
            50000, ref error))
                return false;
            // wireless.ISP is formatted into this command, and wireless.IPString and wireless.Port
            // into the last one.
            if (!SendCommand(
                string.Format(GetString(4700), wireless.ISP), GetString(4754), 10000,
                10000, ref error))
                return false;
            if (!SendCommand(GetString(4762), GetString(4794), 1,
                50000, ref error))
                return false;
            // This step uses the regex overload and needs only a successful match.
            if (!SendCommand(GetString(4802), GetString(4826),
                RegexOptions.Compiled, 1, 30000).Success)
                return false;
            if (!SendCommand(
                string.Format(GetString(4846), wireless.IPString, wireless.Port), GetString(4894), 1,
                50000, ref error))
                return false;

            return true;
        }

        /// <summary>
        /// 设置网络差分状态
        /// </summary>
        /// <returns></returns>
        public bool SetNetStatusV8HD6K(bool status)
        {

            // For versions below 5.1, true resends the run mode built from Setting and ignores its
            // result, while false writes three text lines with no reply awaited. Either way the
            // method returns true.
            if (Setting.HardwareVersion < 5.1)
            {
                if (status)
                    V800_SetRunMode();
                else
                {
                    WriteLine(GetString(4912));
                    WriteLine(GetString(4984));
                    WriteLine(GetString(5048));
                }
                return true;
            }

            // From 5.1 on, a single payload byte carries the state: 1 for on, 0 for off.
            string m_cmd = GetString(5092);
            byte[] cmdbytes;
            byte[] paras = new byte[1];
            paras[0] = status == true ? (byte)1 : (byte)0;
            cmdbytes = ConstructCommand(m_cmd, paras);
            return SendQuadatiaCommand(cmdbytes, ackBuffer, 1500, 500);
        }

        /// <summary>
        /// 发送ZHD命令到接收机
        /// </summary>
        /// <param name="command">完整的命令字节序列</param>
        /// <param name="ack">接收的响应包</param>
        /// <param name="cmdMaxMillisecond">命令发送最大时间</param>
        /// <param name="ackMillisecond">单次命令等待时间</param>
        /// <returns>是否收到响应包，存放在ack中</returns>
        public bool SendQuadatiaCommand(byte[] command, byte[] ack, int cmdMaxMillisecond, int ackMillisecond)
        {
            //如果不支持，则直接返回true
            if (!SupportQuadatiaCommand) return true;
            // The link is switched to command mode for the exchange. The earlier mode is restored
            // only when WaitCommSingel fails; every other exit leaves the link in data mode.
            var mode = CTS.Mode;
            CTS.Mode = CommTransStatus.RunMode.Command;
            if (!WaitCommSingel(500))
            {
                CTS.Mode = mode;
                return false;
            }
            
            // Running is checked by both loops below, so if it becomes false during the wait, the
            // call ends and returns false.
            Running = true;
            List<byte> searchBuf =new List<byte>(4096);
            int dStartTimes = Environment.TickCount;

            //循环发送命令
            while (Running && ((Environment.TickCount - dStartTimes) < cmdMaxMillisecond || cmdMaxMillisecond == -1))
            {
                _comm.DiscardInBuffer();
                Write(command, 0, command.Length);

                //等待ack
                int dStartTimes2 = Environment.TickCount;
                searchBuf.Clear();
                while (Running && ((Environment.TickCount - dStartTimes2) < ackMillisecond || ackMillisecond == -1))
                {
                    // Bytes are polled and appended to searchBuf, which is cleared on each resend
                    // so a stale partial reply cannot join a new one.
                    int count1 = _comm.BytesToRead;
                    if (count1 > 0)
                    {
                        byte[] bytes = new byte[count1];
                        Read(bytes, 0, count1);
                        searchBuf.AddRange(bytes);

                        // Every position is tried as the start of a reply; at least 6 bytes are
                        // needed to read the head and the length.
                        for (int i = 0; i < searchBuf.Count; i++)
                        {
                            if ((searchBuf.Count - i) < 6) break;
                            // A reply is recognised by carrying the same first 4 bytes as the
                            // command.
                            if (searchBuf[i] == command[0] &&
                                searchBuf[i + 1] == command[1] &&
                                searchBuf[i + 2] == command[2] &&
                                searchBuf[i + 3] == command[3])
                            {
                                int check = GetPacketLength(searchBuf, i);
                                // A length above 266 (a 259-byte payload plus 7) is rejected: the
                                // buffer is dropped and reading starts over.
                                if (check > 266)
                                {
                                    searchBuf.Clear();
                                    break;
                                }
                                // The whole packet has not arrived yet, so the scan stops and
                                // waits for more bytes.
                                if ((searchBuf.Count - i) < check)
                                    break;
                                //拷贝返回数据进来
                                Array.Clear(ack, 0, ack.Length);
                                // ack is zeroed first, so bytes past the packet never hold part of
                                // an earlier reply.
                                Array.Copy(searchBuf.ToArray(), i, ack, 0, check);
                                // The last packet byte must equal the XOR computed by
                                // CalcChecksum. A failing candidate is cleared, and the scan moves
                                // on to the next position.
                                if (CalcChecksum(ack) == ack[check - 1])
                                {
                                    CTS.Mode = CommTransStatus.RunMode.Data;
                                    WriteLine("");
                                    return true;
                                }
                                Array.Clear(ack, 0, ack.Length);
                                CTS.Mode = CommTransStatus.RunMode.Data;
                                WriteLine("");
                            }
                        }
                    }
                }
            }
            CTS.Mode = CommTransStatus.RunMode.Data;
            WriteLine("");
            return false;
        }
        /// <summary>
        /// 取数据包长度
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        static ushort GetPacketLength(byte[] a, int b)
        {
            // Payload length from bytes 4–5, little-endian, plus 7: 4 head bytes, 2 length bytes
            // and 1 checksum byte. CR LF is not counted, so a 119-byte payload gives 126.
            return (ushort)(a[b + 4] + a[b + 5] * 256 + 7);
        }
        /// <summary>
        /// Same rule applied to the growing receive list, so a candidate's full size is known
        /// before it is copied.
        /// </summary>
        static ushort GetPacketLength(List<byte> buf, int a)
        {
            return (ushort)(
              buf[a + 4] +
              256 * buf[a + 5] + 7);
        }
        /// <summary>
        /// 计算异或校验
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static byte CalcChecksum(byte[] a)
        {
            // XOR of bytes from index 2 up to, but not including, the checksum at packetLength −
            // 1, so the first two head bytes are left out. For an empty payload that covers bytes
            // 2–5. Returns 0 when the stated length does not fit the array.
            byte b = 0;
            ushort length = (ushort)(GetPacketLength(a, 0) - 1);
            if ((length - 1 < 0) || (length - 1 > a.Length))
                return 0;
            for (int k = 2; k < length; k++)
                b = (byte)(b ^ a[k]);
            return b;
        }
        /// <summary>
        /// 填入校验字节
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static ushort FillChecksum(byte[] a)
        {
            // Writes the checksum into the last counted byte and returns the packet length, or
            // returns 0 without writing when the length does not fit.
            ushort length = GetPacketLength(a, 0);
            if ((length - 1 < 0) || (length - 1 > a.Length))
                return 0;
            a[length - 1] = CalcChecksum(a);
            return length;
        }
        /// <summary>
        /// 验证校验字节
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        static bool VerifyChecksum(byte[] a)
        {
            // Same length check, then compares the stored checksum byte with a fresh CalcChecksum.
            ushort length = GetPacketLength(a, 0);
            if ((length - 1 < 0) || (length - 1 > a.Length))
                return false;
            if (a[length - 1] == CalcChecksum(a))
                return true;
            return false;
        }
        /// <summary>
        /// 获取接收机内置命令包
        /// </summary>
        /// <param name="strHead"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] ConstructCommand(string strHead, byte[] data)
        {
            // Sized as payload + 9: head, 2 length bytes, payload, checksum, CR and LF. With a
            // 4-byte head, the checksum lands at payload + 6 and CR LF at payload + 7 and + 8.
            byte[] ret = new byte[data.Length + 9];
            byte[] head = Encoding.ASCII.GetBytes(strHead);
            Array.Copy(head, ret, head.Length);
            if (data.Length > 0)
            {
                // In the default unchecked context the cast keeps the low 8 bits, and subtracting
                // 256 leaves them unchanged: 119 − 256 = −137 casts to 119. The high byte follows.
                ret[head.Length] = (byte)(data.Length - 256);
                ret[head.Length + 1] = (byte)(data.Length / 256);
                Array.Copy(data, 0, ret, head.Length + 2, data.Length);
            }
            else
                ret[head.Length] = ret[head.Length + 1] = 0;

            // The checksum is filled in before CR LF are written; those two bytes lie past the
            // counted length.
            FillChecksum(ret);
            ret[data.Length + 7] = 0x0D;
            ret[data.Length + 8] = 0x0A;

            return ret;
        }

        /// <summary>
        /// Empty; every reply in this class is read inside SendQuadatiaCommand's own polling loop.
        /// </summary>
        public override void Analyze()
        {
        }

        public override void SearchOne(List<byte> buf)
        {
        }

        public override void Initialize()
        {
        }
    }
}
