/*
 * Wraps one RealTimeData<SeaDeep> exposed as SS; Reset clears its new-data flag so only later
 * updates count as fresh.
 */
namespace QUADATIA.CommunicationLibrary
{
    public class SeaData:IDataType
    {
        virtual public RealTimeData<SeaDeep> SS
        {
            get { return ss; }
            protected set { ss = value; }
        }
        RealTimeData<SeaDeep> ss = new RealTimeData<SeaDeep>();
        #region IDataType 成员

        public void Reset()
        {
            SS.GetNew = false;
        }

        #endregion
    }
}
