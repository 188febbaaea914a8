/*
 * Describes a receiver's correction types, differential baud rate, cutoff, constellation flags,
 * firmware, serial number and whether it can act as base or rover. Clone copies all eleven fields
 * into a new object. The two strings are shared, which is harmless because strings are immutable.
 */
using System;

namespace QUADATIA.CommunicationLibrary
{
    public class GpsInformation:ICloneable
    {
        public RefType InType=RefType.CMR;
        public RefType OutType=RefType.CMR;
        public ulong DiffBaudrate=19200;
        public int Ecutoff;
        public bool Glonass;
        public bool Sbas;
        public string Firmware=string.Empty;
        public string SN=string.Empty;
        public bool Gps=true;
        public bool CanBeBase = true;
        public bool CanBeRover = true;
        #region ICloneable Members

        public object Clone()
        {
            GpsInformation info=new GpsInformation();
            info.InType = this.InType;
            info.OutType = this.OutType;
            info.DiffBaudrate = this.DiffBaudrate;
            info.Ecutoff = this.Ecutoff;
            info.Firmware = this.Firmware;
            info.SN = this.SN;
            info.Glonass = this.Glonass;
            info.Sbas = this.Sbas;
            info.Gps = this.Gps;
            info.CanBeRover = this.CanBeRover;
            info.CanBeBase= this.CanBeBase;
            return info;
        }

        #endregion
    }
}
