/*
 * Reads NMEA-style heading sentences for a K5 receiver out of the shared receive buffer and turns
 * them into values on a K5Data message. SearchOne walks the byte list with a small state machine
 * that accepts $xxHDT and $xxROT headers and verifies the XOR checksum. It cuts each good sentence
 * out of the buffer, stores its bytes in HdtData or RotData, and then passes what is left to the
 * ProtocolCSI base. Analyze reads the first field of the stored sentences into AziDegree and Rot,
 * so SearchOne must run first for new values to appear.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;


namespace QUADATIA.CommunicationLibrary
{
    public class ProtocolK5:ProtocolCSI
    {
        /// <summary>
        /// Both constructors give the base a fresh K5Data as the message object, which Msg then
        /// exposes with its K5 type.
        /// </summary>
        public ProtocolK5(ICommunication comm):base(new K5Data(),comm)
        { }

        public ProtocolK5(SerialPort comm)
            : base(new K5Data(), comm)
        {
        }

        public K5Data Msg
        {
            get
            {
                // The as cast yields null if the base holds a message of another type; both
                // constructors here supply a K5Data.
                return _msg as K5Data;
            }
        }
        #region 方法重载
        /// <summary>
        /// 解析单条命令，具体解析在后续版块中
        /// </summary>
        /// <param name="buf"></param>
        public override void SearchOne(List<byte> buf)
        {
            #region 解析单条命令
            byte parityCheck = 0;   //校验字节
            byte[] data;        //保存的数据
            int part = 0;       //解析阶段，0为解析命令头，1为命令头正确，之后是命令类型
            int i;
            int start = 0;      //数据起始值
            // Tracks the header characters after the two-character talker id: 1 expects H or R, 2
            // expects D after H, 3 expects O after R, and 4 expects the final T.
            int subpart = 0;


            // Makes one pass over the buffer: part 0 matches the header, part 1 waits for '*', and
            // part 2 waits for the carriage return after the checksum.
            for (i = 0; i < buf.Count; i++)
            {
                switch (part)
                {
                    case 0:         // 帧头解析                        
                        switch (subpart)
                        {
                            case 0:
                                if (buf[i] == '$')
                                {
                                    subpart = 1;        // 第2个字节解析
                                    start = i;          // 一个命令的开始值
                                    // Skips the two talker-id bytes; with the loop increment, the
                                    // next byte examined is start + 3, for example the H in
                                    // "$GPHDT".
                                    i += 2;
                                }
                                break;
                            case 1:
                                switch (buf[i])
                                {
                                    case (byte)'H':
                                        subpart = 2;
                                        break;
                                    case (byte)'R':
                                        subpart = 3;
                                        break;
                                    default:
                                        // On a mismatch the header search restarts, and the
                                        // current byte is not itself re-tested as a '$'.
                                        subpart = 0;
                                        break;
                                }
                                break;
                            case 2:
                                if (buf[i] == (byte)'D')
                                {
                                    subpart = 4;
                                }
                                else
                                {
                                    subpart = 0;
                                }
                                break;
                            case 3:
                                if (buf[i] == (byte)'O')
                                {
                                    subpart = 4;
                                }
                                else
                                {
                                    subpart = 0;
                                }
                                break;
                            case 4:
                                // Returns to 0 whether or not T matches, so a failed header goes
                                // back to looking for '$'.
                                subpart = 0;
                                if (buf[i] == (byte)'T')
                                {
                                    part = 1;
                                }
                                break;
                        }
                        break;
                    case 1:         //校验和与数据长度解析
                        switch (buf[i])
                        {
                            // A new '$' before any '*' drops the partial sentence, and the header
                            // search then starts at the next byte.
                            case (byte)'$':
                                part = 0;
                                break;
                            case (byte)'*':
                                part = 2;
                                break;
                        }
                        break;
                    case 2:         //结束符
                        if (buf[i] == (byte)'$')
                        {
                            part = 0;
                            break;
                        }
                        // Only a carriage return ends the sentence. The two bytes before it must
                        // be hex digits: for "...,T*3F\r" they are '3' and 'F', giving a checksum
                        // of 0x3F.
                        if (buf[i] == (byte)'\r')
                        {
                            part = 0;
                            if (!IsHexChar(buf[i - 2]) || !IsHexChar(buf[i - 1]))
                                break;

                            parityCheck = Convert.ToByte(new string(new char[] { (char)buf[i - 2], (char)buf[i - 1] }), 16);     //保存校验值

                            // 异或校验
                            byte checkxor = 0;
                            // XORs every byte strictly between '$' and '*'; the '*' sits at i - 3,
                            // so j stops at i - 4.
                            for (int j = start + 1; j < i - 3; j++)
                            {
                                checkxor ^= buf[j];
                            }

                            // A failed check leaves the sentence bytes in the buffer, and scanning
                            // goes on with the next byte.
                            if (checkxor != parityCheck)          // 校验不正确则放弃
                                break;

                            // 复制Buffer中的一个命令
                            data = new byte[i - start];
                            // The copy runs from '$' through the second checksum digit, which is i
                            // - start bytes, so the carriage return is neither copied nor removed.
                            buf.CopyTo(start, data, 0, i - start);
                            // Removes this sentence from the dollar sign up to the carriage return,
                            // keeping any bytes before the dollar sign for the base class.
                            buf.RemoveRange(start, i - start);

                            subpart = 0;
                            // Removal shifted later bytes down, so with i at -1 the loop increment
                            // restarts the scan at index 0 with a cleared header state.
                            i = -1;

                            #region 命令分类
                            // Bytes 3 to 5 are the sentence type after '$' and the talker id; a
                            // newer HDT or ROT sentence replaces the one stored before.
                            if (data[3] == (byte)'H' && data[4] == (byte)'D' && data[5] == (byte)'T')
                            {
                                HdtData = data;
                            }
                            else if (data[3] == (byte)'R' && data[4] == (byte)'O' && data[5] == (byte)'T')
                            {
                                RotData = data;
                            }
                            else if (data[3] == (byte)'G' && data[4] == (byte)'G' && data[5] == (byte)'A')
                            {
                                nmeaGGA = data;
                            }
                            else if (data[3] == (byte)'G' && data[4] == (byte)'S' && data[5] == (byte)'A')
                            {
                                nmeaGSA = data;
                            }
                            else if (data[3] == (byte)'Z' && data[4] == (byte)'D' && data[5] == (byte)'A')
                            {
                                nmeaZDA = data;
                            }
                            else if (data[3] == (byte)'G' && data[4] == (byte)'S' && data[5] == (byte)'V')
                            {
                                if ((data[9] - 48) == 1 || nmeaGsvList.Count > 10)
                                {
                                    nmeaGsvList.Clear();
                                }
                                nmeaGsvList.Add(data);
                            }


                            #endregion
                            continue;
                        }
                        break;
                }
            }

            // The base class gets the buffer with the matched HDT and ROT sentences already
            // removed, and any bytes around them left in place.
            base.SearchOne(buf);
            #endregion
        }
        /// <summary>
        /// 将解析后的数据进行单位转换
        /// </summary>
        public override void Analyze()
        {
            // Only data[1] is parsed, which is the first field after the sentence type. An empty
            // field gives 0.
            if (HdtData != null)
            {
                // Decodes as ASCII and splits on commas: for "$GPHDT,123.4,T*hh" data[1] is
                // "123.4", so AziDegree becomes 123.4; a non-numeric field makes double.Parse
                // throw.
                string dataString = System.Text.Encoding.ASCII.GetString(HdtData, 0, HdtData.Length);
                string[] data = dataString.Split(new char[] { ',' });
                Msg.AziDegree.Data = data[1] == string.Empty ? 0 : double.Parse(data[1]);
                Msg.AziDegree.GetNew = true;
            }
            // Parses the ROT sentence the same way, into Rot.
            if (RotData != null)
            {
                string dataString = System.Text.Encoding.ASCII.GetString(RotData, 0, RotData.Length);
                string[] data = dataString.Split(new char[] { ',' });
                Msg.Rot.Data = data[1] == string.Empty ? 0 : double.Parse(data[1]);
                Msg.Rot.GetNew = true;
            }
            // Neither stored array is cleared here, so each call parses the last stored sentence
            // again and sets GetNew until SearchOne stores a newer one.
            base.Analyze();
        }

        #endregion

        #region 接口函数

        /// <summary>
        /// Hold the last checksum-verified HDT and ROT sentences, each from '$' to the last
        /// checksum digit; both are null until one arrives.
        /// </summary>
        private byte[] HdtData;
        private byte[] RotData;

        /// <summary>
        /// Reports success without any exchange with the device; the other bool overrides below do
        /// the same and leave their arguments untouched.
        /// </summary>
        public override bool TestConnect()
        {
            return true;
        }

        public override bool SetBase(BaseProperty baseProperty, ref string LastErrorString)
        {
            return true;
        }

        public override bool SetRover(RoverProperty roverProperty)
        {
            return true;
        }

        /// <summary>
        /// Only the base reset runs; the stored HDT and ROT bytes are kept.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
        }
        /// <summary>
        /// This and the following configuration and logging requests have empty bodies, so nothing
        /// is sent to the receiver.
        /// </summary>
        public override void ResetRTK()
        {
            ;
        }

        public override void SetEcutoff(int ecutoff)
        {
            ;
        }

        public override void SetRefType(RefType newType)
        {
            ;
        }

        public override bool GetBoardInformation(ref GpsInformation GpsInfo)
        {
            return true;
        }

        public override void LogClear()
        {
            ;
        }

        public override void LogPos(LogType logType, float intervalSecond)
        {
            ;
        }

        public override void LogEphemeris(LogType logType, float intervalSecond)
        {
            ;
        }

        public override void LogPdop(LogType logType, float intervalSecond)
        {
            ;
        }

        public override void LogBasePos(LogType logType, float intervalSecond, bool hold)
        {
            ;
        }

        public override void LogDateTime(LogType logType, float intervalSecond)
        {
            ;
        }
        #endregion
    }
}
