/*
 * Holds cross-section survey state as public mutable fields with defaults: the current station,
 * azimuths, centre and left and right end-point coordinates, flags, and the section spacing, angle
 * and side widths.
 */
using System;

namespace ElviTor
{
	/// <summary>
	/// 我的设置
	/// </summary>
	public class MySetting : IDisposable
	{
        //以下为横断面测量所需的全局变量
        public double RoadCrossSectionSurveyStation = 0;   //当前里程
        public double RoadCrossSectionAzimuth = 0;
        public double RoadCrossSectionTangentLineAzimuth = 0;
        public double RoadCrossSectionX = 0; //中线点的X坐标
        public double RoadCrossSectionY = 0;   //中线点的Y坐标
        public double RoadCrossSectionX1 = 0;  //横断面左边点
        public double RoadCrossSectionY1 = 0;
        public double RoadCrossSectionX2 = 0;  //横断面右边点
        public double RoadCrossSectionY2 = 0;
        public bool IsCrossSurveyAllowed = false;

        public bool IsDoingCrossSurvey = false;  //是否在横断面测量过程中
        /// <summary>
        /// Starts true, unlike the other two flags, which start false.
        /// </summary>
        public bool IsCrossSectionDefined = true;
        public double RoadCrossSectionSurveyStationInterval = 50;//横断面间距50m
        public double RoadCrossSectionAngle = 90;  //横断面方向线法线的夹角，这里是与当前里程无关的
        public double RoadCrossSectionWidthLeft = 50;//横断面左边长度50m
        public double RoadCrossSectionWidthRight = 50;//横断面右边长度50
        #region IDisposable 成员

		/// <summary>
		/// Has no body, so disposing an instance releases nothing.
		/// </summary>
		public void Dispose()
		{
		}

		#endregion
	}
}
