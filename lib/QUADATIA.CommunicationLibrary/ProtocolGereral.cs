/*
 * Declares a general protocol on a serial port and a data type to go with it. Its search, analyze
 * and initialize overrides have empty bodies, so received bytes are left in the buffer and nothing
 * is decoded.
 */
using System.Collections.Generic;
using QUADATIA.CommunicationLibrary;
using System.IO.Ports;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 通用通讯协议。
    /// </summary>
    public class ProtocolGereral : Protocol<DataGeneral>
    {
        #region 基本信息

        /// <summary>
        /// Hands the base a new DataGeneral as its message object, together with the given port.
        /// </summary>
        public ProtocolGereral(SerialPort comm)
            : base(new DataGeneral(), comm)
        {
        }

        #endregion

        #region Protocol重载

        /// <summary>
        /// 搜索接收到的完整指令。
        /// </summary>
        /// <param name="buf">接收的字节缓存。</param>
        public override void SearchOne(List<byte> buf)
        {

        }

        /// <summary>
        /// 解析并处理收到的完整指令。
        /// </summary>
        public override void Analyze()
        {

        }

        public override void Initialize()
        {

        }

        #endregion

    }

    public class DataGeneral : IDataType
    {
        /// <summary>
        /// Returns true unconditionally, so this data always passes the real-time check.
        /// </summary>
        public virtual bool RealTimeCheck()
        {
            return true;
        }

        public virtual void Reset()
        {

        }


    }
}
