/*
 * Holds mutable, shared state for a drawing and surveying session as public fields that other code
 * reads and writes directly. The fields cover cross-section survey parameters, the active point
 * type and draw-type filter, tower counters with default names, reference selections paired with
 * flags, and two-element working arrays. No method derives or checks any value, and the
 * constructor and Dispose are both empty.
 */
using System;

namespace ElviTor
{
    #region 归栏数据类 file:MySetting.cs

    public class MySetting : IDisposable
    {
        #region 横断面测量（道路版本的 MySetting 带来的成员）
        public bool IsCrossSectionDefined = false;
        /// <summary>
        /// The interval and the left and right widths all default to 50 m, so a new cross-section
        /// is 100 m wide in total.
        /// </summary>
        public double RoadCrossSectionSurveyStationInterval = 50.0;//横断面间距50m
        public double RoadCrossSectionSurveyStation = 0.0;   //当前里程
        public double RoadCrossSectionAzimuth = 0.0;
        public double RoadCrossSectionTangentLineAzimuth = 0.0;
        public double RoadCrossSectionAngle = 90.0;  //横断面方向线法线的夹角，这里是与当前里程无关的
        public double RoadCrossSectionX = 0.0; //中线点的X坐标
        public double RoadCrossSectionY = 0.0;   //中线点的Y坐标
        /// <summary>
        /// The endpoint coordinates are plain fields with nothing here deriving them, so they stay
        /// 0 until other code writes them, independent of X, Y, azimuth or widths.
        /// </summary>
        public double RoadCrossSectionX1 = 0.0;  //横断面左边点
        public double RoadCrossSectionY1 = 0.0;
        public double RoadCrossSectionX2 = 0.0;  //横断面右边点
        public double RoadCrossSectionY2 = 0.0;
        public double RoadCrossSectionWidthLeft = 50.0;//横断面左边长度50m
        public double RoadCrossSectionWidthRight = 50.0;//横断面右边长度50m
        /// <summary>
        /// All three survey state flags start false.
        /// </summary>
        public bool IsCrossSurveyAllowed = false;
        public bool IsDoingCrossSurvey = false;  //是否在横断面测量过程中
        public bool IsDoingCrossPreview = false;
        #endregion

        #region 归栏数据类 file:MySetting.cs
        //归栏要素
        //--------------------------BEGIN明细--------------------

        //当前处理的通道
        //显示杆塔类型
        public PointType PresentPtType = PointType.PT_Assist;

        public bool IsPrintPowerPtLib = true;//输出杆塔类型库

        //绘图要素
        //--------------------------得到显示类型（避免频繁取）--------------------
        public PointType[] DrawPowerPointTypes = Dppt_All;

        /// <summary>
        /// Static arrays are built once per type and shared by all instances; this one lists nine
        /// types.
        /// </summary>
        private static PointType[] dpptAll = new PointType[] {
				PointType.PT_Assist, 
				PointType.PT_DirectPt, 
				PointType.PT_FP, 
				PointType.PT_J, 
				PointType.PT_K1, 
				PointType.PT_K1_label, 
				PointType.PT_K2, 
				PointType.PT_K3, 
				PointType.PT_Z, 
			};
        private static PointType[] dpptJandZ = new PointType[] {
				PointType.PT_J, 
				PointType.PT_Z, 
			};
        private static PointType[] dpptJOnly = new PointType[]{
				
				PointType.PT_J, 
				};
        private static PointType[] dpptZOnly = new PointType[]{
				PointType.PT_Z, 
				};

        /// <summary>
        /// Each property returns the stored static array, so assigning one to DrawPowerPointTypes
        /// switches the filter without allocating.
        /// </summary>
        public static PointType[] Dppt_All
        {
            get { return dpptAll; }
        }

        public static PointType[] Dppt_JandZ
        {
            get { return dpptJandZ; }
        }

        public static PointType[] Dppt_JOnly
        {
            get { return dpptJOnly; }
        }

        public static PointType[] Dppt_ZOnly
        {
            get { return dpptZOnly; }
        }


        //杆塔序号
        //--------------------------各种杆塔序号与默认名--------------------
        public int PointJID = 1;//耐张塔序号测试
        /// <summary>
        /// Field initializers run for each new instance, so StringTable.Get is called on every
        /// construction.
        /// </summary>
        public string PointJName = StringTable.Get(191166);//耐张塔默认名称

        public int PointZID = 1;//直线塔序号测试
        public string PointZName = StringTable.Get(191172);//直线塔默认名称

        public int PointFID = 1;//分歧塔序号测试
        public string PointFName = StringTable.Get(191178);//分歧塔默认名称

        public int PointOtherID = 1;//其他杆塔序号测试
        public string PointOtherName = "";//其他杆塔默认名称

        /// <summary>
        /// Like the per-type counters it starts at 1, and nothing here increments any of them.
        /// </summary>
        public int PointAllID = 1;

        //归栏对象
        //--------------------------以参考线经过的塔位为准生成整体塔位--------------------
        //参考线
        public CoordinateGeometry.PowerLine ReferencePowerLine = new CoordinateGeometry.PowerLine();//参考线（1条线路可以有多个，通过右击选中，或左键选中无用）
        /// <summary>
        /// ReferencePowerLine is never null after construction, so selection is tracked by this
        /// flag rather than a null check.
        /// </summary>
        public bool IsRefLineSelected = false;//参考线已指定

        //--------------------------准对每基塔位进行--------------------
        public bool IsDrawAllLines = true;//显示所有线路--------------------
        //参考点
        public PowerXYZ RefPoint = new PowerXYZ();//移动参考点
        /// <summary>
        /// RefPoint is also pre-allocated, so IsRefPointAssigned marks whether it holds a real
        /// choice.
        /// </summary>
        public bool IsRefPointAssigned = false;//参考点已指定

        //--------------------------分组（集合）进行--------------------
        //木桩点
        public PowerFramePoint StakingPeg;//桩点
        /// <summary>
        /// StakingPeg has no initializer and so is null, while indexOfGroup defaults to 0.
        /// </summary>
        public int indexOfGroup;//木桩点组索引

        //参考左右线
        public CoordinateGeometry.PowerLine ReferencePegLeg = new CoordinateGeometry.PowerLine();//参考左右线
        /// <summary>
        /// Same pattern: the line object always exists and the flag records selection.
        /// </summary>
        public bool IsRefLegSelected = false;//参考左右线已指定

        //绘线控制
        public bool IsDrawAllLegs = true;//显示所有左右线--------------------

        //移动点与波蜂穴都需要的要素
        //--------------------------塔位移动--------------------
        public PowerPoint PrevMidSectionPowerPt;//前一区段
        /// <summary>
        /// Both section neighbours default to null until assigned.
        /// </summary>
        public PowerPoint NextMidSectionPowerPt;//后一区段

        //波蜂操作
        public QUADATIA.Data.HDPoint[]
            PoleForAdd = new QUADATIA.Data.HDPoint[] { new QUADATIA.Data.HDPoint(), new QUADATIA.Data.HDPoint() };

        //整条线
        public CoordinateGeometry.PowerLine[]
            PowerlineForSeparate = new CoordinateGeometry.PowerLine[] { new CoordinateGeometry.PowerLine(), new CoordinateGeometry.PowerLine() };

        /// <summary>
        /// All state comes from the field initializers, which run before this empty body.
        /// </summary>
        public MySetting()
        {
        }

        /// <summary>
        /// Nothing is released or reset, so disposing leaves every field as it was.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion 归栏数据类 file:MySetting.cs
    }
    #endregion 归栏数据类 file:MySetting.cs
}
