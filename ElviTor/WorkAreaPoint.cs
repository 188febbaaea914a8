/*
 * Pairs an XCoord item with a name string that starts empty, not null.
 */
using System;
using QUADATIA.QuadatiaMath;

namespace ElviTor
{
    public class WorkAreaPoint
    {
        public XCoord Item;
        public String Name = String.Empty;
        public WorkAreaPoint()
        {
        }
    }
}
