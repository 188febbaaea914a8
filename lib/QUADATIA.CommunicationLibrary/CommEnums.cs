using System;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 差分数据格式。前五个值的顺序与 OemVersion.RefTypeStrings（CMR, RTCM, RTCMV3, RTCA, NovAtel）一致，
    /// 接收机回复的格式名按下标转换为本枚举。
    /// </summary>
    public enum RefType
    {
        CMR = 0,
        RTCM23 = 1,
        RTCM30 = 2,
        RTCA = 3,
        NovAtel = 4,
        RTCM32 = 5,
        RTCM31 = 6,
        RTCMV3_32 = 7,
        RTCM16 = 8,
        CMR2 = 9,
        CMR_GPS = 10,
        NMEA = 11,
        MAGELLAN = 12,
        UserDefine = 13,
        RTCM = 14
    }

    /// <summary>
    /// 输出方式：once 一次，onchanged 变化时，interval 定时，cancel 取消。
    /// 其余名字为各型号主板命令集的同义写法。
    /// </summary>
    public enum LogType
    {
        once = 0,
        onchanged = 1,
        interval = 2,
        cancel = 3,
        One = once,
        OneTimeLog = once,
        SingleQuery = once,
        REQUEST = once,
        ONCHANGED = onchanged,
        OnChanged = onchanged,
        Onnew = onchanged,
        ONNEW = onchanged,
        Repeated = interval,
        ONTIME = interval,
        Sample = interval,
        Message = interval,
        DISABLE = cancel,
        Close = cancel,
        OnChangedL2 = 4,
        Short = 5,
        Minor = 6,
        BD = 7,
        IN = 8,
        OUT = 9,
        SetLog = 10,
        Rinex = 11,
        GPGGA = 12,
        FirstDetect = 13
    }

    /// <summary>
    /// 请求输出的数据类别（RequestLog.RT）
    /// </summary>
    public enum LogData
    {
        None = 0,
        Location = 1,
        BaseLocation = 2,
        Time = 3,
        Dop = 4,
        Ephemeris = 5,
        GpsPoint = Location,
        BasePoint = BaseLocation,
        BESTPOS = Location,
        SATVIS = Ephemeris,
        RECTIME = Time,
        BESTXYZ = 6,
        XYZH = 7,
        QUADATIA_TIME = 8,
        QUADATIA_POS = 9,
        PSRPOS = 10,
        PPPUseOem = 11,
        NMEA_GGA = 12,
        GSV = 13,
        GPHDT = 14,
        GPGGA = 15,
        BSLN = 16,
        BINARY_GPS_EPHEMERIS = 17,
        BINARY_GGLONASS_EPHEMERIS = 18,
        BINARY_GLONASS_EPHEMERIS = 19,
        BESTVEL = 20,
        SOL = 21,
        SNV = 22,
        SATXYZ = 23,
        ReceiverSetting = 24,
        RXCONFIG = 25,
        RTCM32 = 26,
        QUADATIA_EPH_DIFF = 27,
        POS = 28,
        PJK = 29,
        PBLH2 = 30,
        OnHand = 31,
        GST = 32,
        GPV = 33,
        GPGSV = 34,
        GGA = 35,
        BroadcastEphemeris = 36,
        BaseDiffStatus = 37,
        BaseBasicInfo = 38,
        BINARY_SATELLITE_NEW = 39,
        BINARY_SATELLITE = 40,
        BHP = 41,
        BESTXYSA = 42,
        BESTSATS = 43,
        ALLXYZ = 44
    }

    /// <summary>
    /// 基站差分类型
    /// </summary>
    public enum BaseType
    {
        NO = 0,
        RTD = 1,
        RTK = 2,
        RT20 = 3,
        PrimaryBase = 4,
        MBase = 5,
        DoubleBase = 6,
        BaseRover = 7,
        FirstRover = 8,
        SecondRover = 9
    }

    /// <summary>
    /// 数据链：外挂电台、内置电台、GPRS 等
    /// </summary>
    public enum DataLinKMode
    {
        OuterDataLink = 2,
        InnerUHF = 0,
        GPRS = 1,
        Radio = InnerUHF,
        RadioMode = InnerUHF,
        GPRSMode = GPRS,
        Extension_Radio = OuterDataLink,
        CDMAMode = 2,
        SpecialGPRS = 2,
        IOD = 2,
        Telemetry = GPRS
    }

    /// <summary>
    /// 接收机工作模式
    /// </summary>
    public enum WorkMode
    {
        BaseStation = 0,
        RoverStation = 1,
        StaticStation = 2,
        Base = BaseStation,
        Rover = RoverStation,
        Static = StaticStation,
        PhoneRtk = 3,
        MovingBase = 4
    }

    /// <summary>卫星系统</summary>
    public enum SvType
    {
        GPS = 0,
        GLONASS = 1,
        SBAS = 2
    }

    /// <summary>卫星系统下标（用于 TrackNum 等按系统分列的数组）</summary>
    public enum GNSS
    {
        GPS = 0,
        GLONASS = 1
    }

    /// <summary>
    /// 通道跟踪状态字（按位）
    /// </summary>
    [Flags]
    public enum TrackLockStatus
    {
        None = 0,
        PhaseLock = 0x400,
        CodeLock = 0x1000,
        ParityKnown = 0x800
    }

    /// <summary>
    /// BESTPOS 解状态
    /// </summary>
    public enum BestposSolutionState
    {
        SOL_COMPUTED = 0,
        INSUFFICIENT_OBS = 1,
        NO_CONVERGENCE = 2,
        SINGULARITY = 3,
        COV_TRACE = 4,
        TEST_DIST = 5,
        COLD_START = 6,
        V_H_LIMIT = 7,
        VARIANCE = 8,
        RESIDUALS = 9,
        DELTA_POS = 10,
        NEGATIVE_VAR = 11,
        INTEGRITY_WARNING = 13,
        PENDING = 18,
        INVALID_FIX = 19
    }

    /// <summary>
    /// BESTPOS 定位类型
    /// </summary>
    public enum BestposPositionType
    {
        NONE = 0,
        FIXEDPOS = 1,
        FIXEDHEIGHT = 2,
        DOPPLER_VELOCITY = 8,
        SINGLE = 16,
        PSRDIFF = 17,
        WAAS = 18,
        PROPAGATED = 19,
        OMNISTAR = 20,
        L1_FLOAT = 32,
        IONOFREE_FLOAT = 33,
        NARROW_FLOAT = 34,
        L1_INT = 48,
        WIDE_INT = 49,
        NARROW_INT = 50,
        INS = 52,
        INS_PSRSP = 53,
        INS_PSRDIFF = 54,
        CDGPS = 66
    }

    /// <summary>
    /// BESTPOS 中参与解算的信号（按位）
    /// </summary>
    [Flags]
    public enum SingleUseMask : byte
    {
        None = 0,
        GPS_L1 = 0x01,
        GPS_L2 = 0x02,
        GPS_L5 = 0x04,
        GLONASS_L1 = 0x10,
        GLONASS_L2 = 0x20
    }

    /// <summary>
    /// 卫星跟踪状态
    /// </summary>
    public enum SatelliteTrackStatus
    {
        Unknown = 0,
        Tracked = 1,
        Used = 2
    }

    /// <summary>
    /// 授权方式：Gps 由接收机注册日期控制，HandledPC 由手簿的蓝牙模块控制
    /// </summary>
    public enum EncryptMode
    {
        Gps = 0,
        HandledPC = 1,
        HandledPC_TimeLimited = 2
    }

    /// <summary>
    /// CSI 主板差分源
    /// </summary>
    public enum Csi_Refrance_Mode
    {
        Rtk = 0,
        Sbase = 1,
        Beacon = 2,
        Radio = 3,
        Gprs = 4
    }

    /// <summary>
    /// 蓝牙搜索窗体正在执行的命令
    /// </summary>
    public enum RunningCMD
    {
        Idle = 0,
        BTFind = 1,
        BTNameFind = 2,
        BTConnection = 3
    }

    /// <summary>
    /// 主板功能位（ProductFeature.Feature）
    /// </summary>
    [Flags]
    public enum Features : byte
    {
        None = 0,
        STD = 0x01,
        XD = 0x02,
        XX = 0x04,
        _1F = 0x08,
        FJS = 0x10,
        DC = 0x20
    }

    /// <summary>
    /// 主板具备的功能
    /// </summary>
    public static class ProductFeature
    {
        /// <summary>
        /// 当前主板的功能位。接收机报告前按具备 RTK 的标准机处理。
        /// </summary>
        public static Features Feature = Features.STD;
    }

    /// <summary>
    /// 通讯方式常量（与 GpsCfg.CommType 同一取值）
    /// </summary>
    public static class CommunicationType
    {
        public const GpsCfg.CommType Internet = GpsCfg.CommType.Internet;
    }

    /// <summary>
    /// 测深仪的一次水深读数
    /// </summary>
    public struct SeaDeep
    {
        /// <summary>高频水深</summary>
        public double SS1;
        /// <summary>低频水深</summary>
        public double SS2;
        /// <summary>读数是否有效</summary>
        public bool Valid;

        public override string ToString()
        {
            return SS1.ToString("0.00") + "," + SS2.ToString("0.00");
        }
    }
}

namespace QUADATIA
{
    /// <summary>
    /// 定位解类型，编号同 GGA 定位质量（QUADATIA.Data.Info 的解状态说明按此编号）。
    /// 同义的名字取同一值。
    /// </summary>
    public enum GpsPositionType
    {
        FixedPos = 7,
        FixPoint = 0,
        Groundcontrollocation = FixedPos,
        Fix = 4,
        Fixed = Fix,
        FIXED = Fix,
        FixedRTK = Fix,
        NARROW_INT = Fix,
        RTK = Fix,
        Hrtk = 13,
        HrtkIntegratedNavigation = 16,
        Float = 5,
        FloatRtk = Float,
        NARROW_FLOAT = Float,
        Rtf = Float,
        WIDE_INT = Float,
        Ppp = 3,
        DGPS = 2,
        Rtd = DGPS,
        Psrdif = DGPS,
        Pseudodifference = DGPS,
        Code = DGPS,
        SBAS = 9,
        Sbas = SBAS,
        WAAS = SBAS,
        Single = 1,
        SINGLE = Single,
        SinglePoint = Single,
        Autonomous = Single,
        Autonomy = Single,
        AutonomyIntegratedNavigation = 10,
        Signleheel = 11,
        Inertial = 12,
        Dead = 6,
        Normal = 14,
        None = 0,
        NoFix = None,
        Nosolution = None,
        NullPosition = None,
        Invalid = None,
        INVALID = Invalid,
        Error = Invalid,
        unknow = 17,
        Unkonw = unknow
    }
}
