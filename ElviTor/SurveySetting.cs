/*
 * Holds one survey session's options and working objects as public mutable fields. Each field gets
 * its default from an initializer, so a new instance starts from those defaults and any code
 * holding it reads and changes them directly. The fields cover road objects with matching strings,
 * stake-out and projection switches, printing and sound flags, averaging, display scale and
 * position, tolerances, the working area, staking targets and two point sets. No member checks or
 * links one field to another.
 */
using System;
using QUADATIA;
using QUADATIA.QuadatiaMath;
using QUADATIA.Data;


namespace ElviTor
{
    public class SurveySetting : IDisposable
    {

        /// <summary>
        /// Each road object starts empty beside a string set from TextLib, and nothing in this
        /// class loads one from the other.
        /// </summary>
        public RoadAlgorithm.RoadAlignment RoadAlignment = new RoadAlgorithm.RoadAlignment();
        public string RoadAlignmentFilePath = TextLib.RoadAlignment;
        public RoadAlgorithm.RoadProfile RoadProfile = new RoadAlgorithm.RoadProfile();
        public string RoadProfileFilePath = TextLib.RoadProfile;
        public RoadAlgorithm.RoadTransect RoadTransect = new RoadAlgorithm.RoadTransect();
        public string RoadTransectsFilePath = TextLib.RoadTransects;
        /// <summary>
        /// Sampling starts with a direction of 1 and a station interval of 10, while station,
        /// offset and offset increment start at 0.
        /// </summary>
        public double RoadStakePtSamplingDirection = 1;
        public double RoadStakePtSamplingStationInterval = 10;
        public double RoadStakePtSamplingStation;
        public double RoadStakePtSamplingOffset;
        public double RoadStakePtSamplingOffestIncrement;
        /// <summary>
        /// Projection is on by default, with a goal of 0.01 and a projection station of 0.
        /// </summary>
        public bool IsRoadProjection = true;
        public bool IsKeepFocusCurrent;
        public bool IsAutoFocusCurrent = true;
        public double RoadProjectionGoal = 0.01;
        public double RoadProjectionStation;
        /// <summary>
        /// The three defined flags start false.
        /// </summary>
        public bool IsStakePointDefined;
        public bool IsStakeLineDefined;
        public bool IsStakeRoadDefined;
        public bool IsStakeStringByNorthEast = true;
        public bool IsReCountCrossPtByStation;
        public bool IsRobustAzimuth;
        public bool IsWalkingDirection;
        public bool IsPringDescription;
        public bool IsUseCurrentMileAsPointStation;
        public bool IsFixAzi;
        public double FixAzi;
        public bool IsDrawJDs;
        public bool IsStationOFstakepointName;
        public bool IsStakePointPositive = true;
        public bool IsStakeNearestPoint;
        public double CrossPtSideValue = 5;
        public int BLHorXYH = 1;

        public bool IsPrintStorePtLib = true;
        public bool IsPrintControlPtLib = true;
        public bool IsPrintStakePtLib = true;
        public bool IsPrintName = true;
        public bool IsSoundon = true;

        public AverageCondition AverageLimit = new AverageCondition();
        public double RecordMsgPassedMillSeconds;
        public double PostionInfoMsgPassedMillSeconds;
        public double CurrentX;
        public double CurrentY;
        public bool IsAutoScale = true;
        /// <summary>
        /// Scale factor and scale index are stored separately, so changing one never updates the
        /// other.
        /// </summary>
        public double CurrentScaleFactor = 1.3285714285714285;
        public int CurrentScaleIndex = 28;
        public int PointID;
        public AutoDXF.DXF dxf = new AutoDXF.DXF();
        public bool IsEnableDXFbg = true;
        public string PointFamilyName = TextLib.PointFamilyName;
        public string PointDescription = "";

        public bool IsRefCurrent;
        /// <summary>
        /// The reference coordinates default to 500, 500 and 20, with IsRefCurrent false.
        /// </summary>
        public double RefCurrentX = 500;
        public double RefCurrentY = 500;
        public double RefCurrentH = 20;

        public int AutoMode = 2;
        public double AutoRecordPace = 1;

        /// <summary>
        /// Vertical, horizontal and stake tolerances default to 0.04, 0.03 and 0.05, and the
        /// reminder tolerance defaults to 3.
        /// </summary>
        public double VRMSTolerance = 0.04;
        public double HRMSTolerance = 0.03;
        public double StakeTolerance = 0.05;
        public bool IsStakeReminderOn;
        public double StakeReminderTolerance = 3;
        public bool IsStakeoutOk;
        public double CrossSectionSurveyTolerance = 0.2;
        /// <summary>
        /// A new WorkArea starts with no points and a zero bounding box.
        /// </summary>
        public WorkArea WorkingArea = new WorkArea();
        public GpsPositionType SolutionTolerance = GpsPositionType.Float;

        public StakePointPoint StakingPointPoint = new StakePointPoint();
        public StakePointLine StakingPointLine = new StakePointLine();
        public StakePointRoad StakingPointRoad = new StakePointRoad();
        /// <summary>
        /// The two-point mode defaults to true, and both point names start as empty strings.
        /// </summary>
        public RoadAlgorithm.RoadAlignment StakingSection=new RoadAlgorithm.RoadAlignment();
        public double StakingSection_Pt1X;
        public double StakingSection_Pt1Y;
        public double StakingSection_Pt2X;
        public double StakingSection_Pt2Y;
        public bool StakingSection_Is2Pt = true;
        public string StakingSection_Pt1Name = "";
        public string StakingSection_Pt2Name = "";
        public int TypeSource;
        public int TypeLocal;
        /// <summary>
        /// TypeSource and TypeLocal start at 0 beside two empty point sets.
        /// </summary>
        public PointSet PointSource = new PointSet();
        public PointSet PointLocal = new PointSet();
        /// <summary>
        /// The body is empty, so disposing an instance leaves every field as it was.
        /// </summary>
        public void Dispose()
        {

        }

    }
}
