/*
 * Plain holder for correction type names, a base flag, two cutoff values and a list of log names.
 */
using System.Collections.Generic;

namespace QUADATIA.CommunicationLibrary
{
    public class NovatelInfo
    {
        public string TypeIn=string.Empty;
        public string TypeOut=string.Empty;
        public bool IsBase;
        public int Ecutoff;
        public int EcutoffRtk;
        public List<string> Loglist=new List<string>();
    }
}
