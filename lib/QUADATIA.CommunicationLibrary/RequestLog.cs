/*
 * Pairs a log to request with its trigger type, interval and hold flag. The constructor defaults
 * the interval to 1 and hold to false.
 */
using System.Windows.Forms;

namespace QUADATIA.CommunicationLibrary
{
    public class RequestLog
    {
        public LogData RT;
        public LogType LT=LogType.interval;
        public int nInt=1;
        public bool Hold;
        public RequestLog(LogData rt,LogType lt,int n=1,bool BackReceipt=false)
        {
            RT=rt;
            LT=lt;
            nInt=n;
            Hold=BackReceipt;
        }
    }
}
