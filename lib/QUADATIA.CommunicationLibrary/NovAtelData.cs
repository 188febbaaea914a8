/*
 * Extends GpsData with five live data slots: tracking, velocity, visibility, best position and
 * version. The constructor gives three of them their own TimeOut values of 5, 2 and 60. Reset runs
 * the base reset first and then clears GetNew on those same three slots.
 */
namespace QUADATIA.CommunicationLibrary
{
    public class NovAtelData : GpsData
    {
        public RealTimeData<TrackStatusCollection> TrackSts;
        public RealTimeData<velocity> Velocity;
        public RealTimeData<SatVis> Satvis;
        public RealTimeData<Bestpos> Bestpos;
        public RealTimeData<OemVersion> OemInfo;
        public NovAtelData()
        {
            TrackSts = new RealTimeData<TrackStatusCollection>();
            Velocity = new RealTimeData<velocity>();
            Satvis = new RealTimeData<SatVis>();
            Bestpos = new RealTimeData<Bestpos>();
            OemInfo = new RealTimeData<OemVersion>();
            TrackSts.TimeOut = 5;
            Velocity.TimeOut = 2;
            Satvis.TimeOut = 60;
        }
        public override void Reset()
        {
            base.Reset();
            Velocity.GetNew=TrackSts.GetNew=Satvis.GetNew=false;
        }
    }
}
