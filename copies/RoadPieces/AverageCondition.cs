/*
 * Holds a set of public condition fields with default values, and lets callers duplicate them
 * through ICloneable.Clone, which builds a new instance and copies every field across.
 */
using System;
using QUADATIA;

namespace ElviTor
{
    public class AverageCondition:ICloneable
    {
        public bool IsReachRMS = false;
        public bool IsReachTime = true;
        public int TimeCount = 10;
        public GpsPositionType LowType = GpsPositionType.RTK;
        public bool IsEachPosType = false;
        public double DeltaX = 0.02;
        public double DeltaY = 0.02;
        public double DeltaH = 0.03;
        /// <summary>
        /// Has no initializer, so it starts as the default value of AverageMethod.
        /// </summary>
        public AverageMethod CurrentMethod;

        #region ICloneable 成员

        public object Clone()
        {
            AverageCondition theClone = new AverageCondition();
            theClone.DeltaH = this.DeltaH;
            theClone.DeltaX = this.DeltaX;
            theClone.DeltaY = this.DeltaY;
            theClone.IsEachPosType = this.IsEachPosType;
            theClone.IsReachRMS = this.IsReachRMS;
            theClone.IsReachTime = this.IsReachTime;
            theClone.LowType = this.LowType;
            theClone.TimeCount = this.TimeCount;
            // Plain assignment: if AverageMethod is a reference type, the clone and the original
            // share one object.
            theClone.CurrentMethod = this.CurrentMethod;
            return theClone;
        }

        #endregion
    }
}
