/*
 * An empty GpsData subclass that ProtocolISuite passes to its base constructor.
 */
using QUADATIA.Data;

namespace QUADATIA.CommunicationLibrary
{
    public class ProtocolISuiteData : GpsData
    {
        public ProtocolISuiteData()
        {
        }
    }
}
