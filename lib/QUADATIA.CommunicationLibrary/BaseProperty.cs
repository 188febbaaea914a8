/*
 * Holds the settings for running a receiver as a base station or as a rover. Both default to a
 * cutoff of 10, 12 entries, 19200 baud and CMR output. RadianToString is a static helper that
 * needs no instance.
 */
using QUADATIA.Data;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 基准站设置对象
    /// </summary>
    public class BaseProperty
    {
        public BLH BLH84;
        public double UndulationHeight;
        public int ecutoff=10;
        public bool IsUsingGlonassRef=true;
        public int rtksventries=12;
        public int RefCommBaudRate=19200;
        public RefType RefType_Out=RefType.CMR;
        public BaseType BaseType;
        /// <summary>
        /// Puts the radian value into a new Dms and returns its text; stringType, showMark and
        /// isLat go to Dms.ToString unchanged.
        /// </summary>
        public static string RadianToString(double radian,Dms.StringType stringType,bool showMark,bool isLat)
        {
            Dms d=new Dms();
            d.Radian=radian;
            return d.ToString(stringType, showMark, isLat);
        }

    }
    /// <summary>
    /// 流动站对象
    /// </summary>
    public class RoverProperty
    {
        public int ecutoff=10;
        public bool IsUsingGlonass=true;
        public int rtksventries=12;
        public int RefCommBaudRate=19200;
        public RefType RefType_Out=RefType.CMR;
        public int GgaInterval=1;
        public bool GgaNeed;

    }
}
