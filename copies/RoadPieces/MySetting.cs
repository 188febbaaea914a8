/*
 * Holds public, mutable cross-section settings: station, azimuths, angle, endpoint coordinates,
 * side widths and survey or preview flags.
 */
using System;

namespace ElviTor
{
    public class MySetting :IDisposable
    {
        public bool IsCrossSectionDefined = false;
        public double RoadCrossSectionSurveyStationInterval = 50.0;
        public double RoadCrossSectionSurveyStation = 0.0;
        public double RoadCrossSectionAzimuth = 0.0;
        public double RoadCrossSectionTangentLineAzimuth = 0.0;
        public double RoadCrossSectionAngle = 90.0;
        public double RoadCrossSectionX = 0.0;
        public double RoadCrossSectionY = 0.0;
        public double RoadCrossSectionX1 = 0.0;
        public double RoadCrossSectionY1 = 0.0;
        public double RoadCrossSectionX2 = 0.0;
        public double RoadCrossSectionY2 = 0.0;
        /// <summary>
        /// Left and right widths both default to 50.0, matching the default station interval.
        /// </summary>
        public double RoadCrossSectionWidthLeft = 50.0;
        public double RoadCrossSectionWidthRight = 50.0;

        /// <summary>
        /// These three flags are independent booleans, and nothing here stops more than one being
        /// true.
        /// </summary>
        public bool IsCrossSurveyAllowed = false;
        public bool IsDoingCrossSurvey = false;
        public bool IsDoingCrossPreview = false;

        /// <summary>
        /// Dispose is empty, so disposing an instance releases nothing.
        /// </summary>
        public void Dispose()
        {
            
        }
    }
}
