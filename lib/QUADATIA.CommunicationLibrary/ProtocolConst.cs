namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 各协议共用的分隔符
    /// </summary>
    public static class Protocol
    {
        /// <summary>NMEA 等文本报文的字段分隔符</summary>
        public static readonly char[] CommaChar = new char[] { ',' };
    }
}
