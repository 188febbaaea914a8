/*
 * Extracts sea temperature readings from a byte buffer of received data, using the frame layout
 * held in SP, the first entry of SeaProtocol.Protocols. SearchOne overrides the Protocol<SeaData>
 * hook. It drops the bytes before a frame head, cuts one or two numeric fields out of the frame as
 * ASCII text and scales them by SP.DeepPar. It stores them in Msg.SS.Data and sets Msg.SS.GetNew.
 * An incomplete frame is left at the start of the buffer, so a later call with more bytes appended
 * can finish it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using QUADATIA.CommunicationLibrary;
using System.IO.Ports;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 海洋板块的海温数据通信类。
    /// 用于收集海洋板块的海温数据
    /// 具体格式详见《协议》
    /// </summary>
    /// <remarks>
    /// 海洋板块的海温数据的通信类。
    /// 
    /// <para>提供搜索海温字符串的方法</para>
    /// </remarks>
    public class ProtocolSea : Protocol<SeaData>
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="comm">通信设备</param>
        /// <remarks>默认构造函数</remarks>
        public ProtocolSea(ICommunication comm) : base(new SeaData(), comm) 
        {
            
        }

        /// <summary>
        /// Same as the ICommunication overload, but takes a System.IO.Ports.SerialPort; both hand
        /// the base class a fresh SeaData.
        /// </summary>
        public ProtocolSea(SerialPort comm)
            : base(new SeaData(), comm)
        { }

        /// <summary>
        /// 默认的特征字符串
        /// </summary>
        /// <remarks> 默认的特征字符串 </remarks>
        public SeaProtocol SP = SeaProtocol.Protocols[0];


        private bool _Disposed = false;
        /// <summary>
        /// 搜索实际数据的方法函数
        /// 将这个函数摘出来单独区别，是因为海温仪除了计量温度，
        /// 还计量 X倾角和Y倾角。
        /// </summary>
        /// <param name="buf">缓存数据</param>
        /// <remarks>搜索实际数据的方法函数。
        /// 将此函数摘出来单独区别，是因为海温仪除了计量温度，
        /// 还计量 X倾角和Y倾角。
        /// </remarks>
        public override void SearchOne(List<byte> buf)
        {
            if (_Disposed) return;

            // A null SP throws, while a layout without a head returns and leaves buf untouched.
            if (SP == null) throw new NullReferenceException("空协议");
            if (SP.Head == null) return;
            int inxx=0;
            while (inxx < buf.Count)
            {
                // Example: with head bytes H1 H2 and buf = x y H1 H2 ..., the scan stops at index
                // 2, the two leading bytes are removed, and the head is compared from index 0.
                if (buf[inxx] == SP.Head[0])
                {
                    buf.RemoveRange(0, inxx);
                    inxx = 0;
                    // There are too few bytes to compare the whole head, so the loop stops and
                    // keeps them for the next call.
                    if (buf.Count < SP.Head.Length)
                        break;
                    bool getit = true;
                    for (int i = 0; i < SP.Head.Length; i++)
                    {
                        if (buf[i] != SP.Head[i])
                            getit = false;
                    };
                    // A frame needs more than L_ALL bytes because L_ALL + 1 bytes are consumed
                    // below. A failed head match drops the candidate byte and scanning goes on.
                    if (!getit)
                    {
                        buf.RemoveAt(0);
                        continue;
                    }
                    if (buf.Count <= SP.L_ALL)
                        break;
                    // The whole buffer is decoded, so S1 and S2 are character offsets counted from
                    // the head's first byte; ErrorIndex indexes the raw bytes the same way.
                    string str = Encoding.ASCII.GetString(buf.ToArray(), 0, buf.Count);
                    // Any exception, such as a substring past the end or text MyParse rejects,
                    // ends the scan with the frame still at the start of buf.
                    try
                    {
                        string s = str.Substring(SP.S1, SP.L1);
                        // Fields are written in order, so a failure on the second field leaves SS1
                        // already updated but GetNew unset.
                        Msg.SS.Data.SS1 = MyParse(s) * SP.DeepPar;
                        if (SP.S2 != -1)
                        {
                            s = str.Substring(SP.S2, SP.L2);
                            Msg.SS.Data.SS2 = MyParse(s) * SP.DeepPar;
                        }
                        if (SP.ErrorIndex != -1)
                        {
                            // Valid is only changed when ErrorIndex is set; it becomes false when
                            // the byte at ErrorIndex equals ErrorCode and true otherwise.
                            Msg.SS.Data.Valid = !(buf[SP.ErrorIndex] == SP.ErrorCode);
                        }
                        buf.RemoveRange(0, SP.L_ALL + 1);
                        Msg.SS.GetNew = true;
                    }
                    catch
                    {
                        //判断数据是否OK？
                        break;
                    }
                }
                else
                {
                    inxx++;
                }
            }
        }
    }
}
