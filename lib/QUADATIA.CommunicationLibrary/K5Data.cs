/*
 * Holds the heading value and the Rot value read from K5 sentences, alongside the inherited GPS
 * data, as real-time values whose TimeOut the constructor sets to 10.
 */
namespace QUADATIA.CommunicationLibrary
{
    public class K5Data : GpsData
    {
        #region 属性

        /// <summary>
        /// 真北度
        /// </summary>
        public RealTimeData<double> AziDegree
        {
            get { return azidegree; }
        }

        /// <summary>
        /// 横摇角
        /// </summary>
        public RealTimeData<double> Rot
        {
            get { return rot; }
        }


        #endregion

        #region 变量

        private RealTimeData<double> azidegree = new RealTimeData<double>();
        private RealTimeData<double> rot = new RealTimeData<double>();


        #endregion
        public K5Data():base()
        {
            azidegree.TimeOut = 10;
            rot.TimeOut = 10;
        }

        /// <summary>
        /// Only clears the new-data flags of AziDegree, Position and Rot, so values count as fresh
        /// again only after a later parse sets them.
        /// </summary>
        public override void Reset()
        {
            this.AziDegree.GetNew = false;
            this.Position.GetNew = false;
            this.Rot.GetNew = false;
        }
    }
}
