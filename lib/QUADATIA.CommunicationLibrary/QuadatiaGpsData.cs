/*
 * Holds the latest known GPS receiver state, both what was read back from the device and what is
 * sent to it. QuadatiaGpsData groups three parts, GeneralSetting, Wireless and AtCommand. Their
 * setters are internal, so only this library can swap them, and Reset returns all three to start
 * values. WirelessSetting keeps network parameters in fixed-size char arrays padded with '\0'; its
 * string properties trim on read and truncate on write, encode the credentials as Base64 and
 * switch between an IP and a URL. SupportCommand records supported commands as bit flags, and
 * V30Module describes one module, with -1 and None or Unknown as its start values.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Net;
using QUADATIA.CommunicationLibrary.Properties;

using System.Windows.Forms;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// ZHDGPS数据类
    /// 通过协议发送和接收。
    /// 无论发送和接收，本类都保存最新数据。
    /// 通过 实时读取、设置参数完成对本类数据的更新。
    /// </summary>
    /// <remarks>
    /// <para>1.无论发送和接收，本类都保存最新数据</para>    
    /// <para>2.实时读取、设置参数完成对本类数据的更新</para> 
    /// <para>实时读取:<see cref="ProtocolQuadatiaGps.RealTimeReadBase">RealTimeReadBase</see><see cref="ProtocolQuadatiaGps.RealTimeReadRover">RealTimeReadRover</see> </para> 
    /// <para>设置参数：<see cref="ProtocolQuadatiaGps.SettingChannelR(int,DataLinKMode,int,WirelessSetting)">SettingChannelR(int, DataLinKMode, int, WirelessSetting)</see><see cref="ProtocolQuadatiaGps.SettingChannelR(int,DataLinKMode,int,WirelessSetting)">SettingChannelR(int, DataLinKMode, int, WirelessSetting)</see>等</para> 
    /// </remarks>
    public class QuadatiaGpsData : IDataType
    {

        /// <summary>
        /// Initialised here, so GeneralSetting starts non-null; Reset clears this same instance in
        /// place rather than replacing it.
        /// </summary>
        private QuadatiaGpsSetting generalSetting = new QuadatiaGpsSetting();
        /// <summary>
        /// GPS设置。使用X命令、FC命令、SC命令、FD命令读取
        /// 设置若干参数，回读后保存在本属性中 
        /// </summary>
        /// <remarks>
        /// <para><see cref="X命令说明"/></para>
        /// <para>使用X命令、FC命令、SC命令、FD命令读取
        /// 设置若干参数，回读后保存在本属性中 </para>
        /// </remarks>
        public QuadatiaGpsSetting GeneralSetting
        {
            get
            {
                return generalSetting;
            }
            internal set
            {
                generalSetting = value;
            }
        }


        /// <summary>
        /// Starts with the WirelessSetting defaults: QUADATIA server, GPRS, port 9000, base
        /// station, and empty text fields.
        /// </summary>
        private WirelessSetting wireless = new WirelessSetting();
        /// <summary>
        /// 对应板块的网络通讯设置。使用SF命令设置并读取
        /// </summary>
        /// <remarks>
        /// <para><see cref="SF命令说明"/></para>
        /// <para>具体作用是对应板块的网络通讯设置</para>
        /// </remarks>
        public WirelessSetting Wireless
        {
            get
            {
                return wireless;
            }
            internal set
            {
                wireless = value;
            }
        }

        /// <summary>
        /// SNR_rssi and SNR_ber both start at 0, here and again after Reset.
        /// </summary>
        private AT_Command at=new AT_Command();
        /// <summary>
        /// 状态信息设置。使用SI命令读取
        /// 设置若干参数，回读后保存在本属性中 
        /// </summary>
        /// <remarks>
        /// <para><see cref="SI命令说明"/></para>
        /// 使用SI命令读取设置若干参数，
        /// <para>回读后保存在本属性中</para>
        /// </remarks>
        public AT_Command AtCommand
        {
            get
            {
                return at;
            }
            internal set
            {
                at = value;
            }
        }

        /// <summary>
        /// 这个用于定时实时读取数据
        /// </summary>
        public bool RealTimeCheck()
        {
            // Always returns true, so a caller that checks it before a timed read goes ahead every
            // time.
            return true;
        }

        /// <summary>
        /// 强制ProtocolQuadatiaGps重新获取信息
        /// </summary>
        public void Reset()
        {
            // GeneralSetting is cleared in place, while the other two parts get new objects; code
            // still holding the old AtCommand or Wireless objects keeps their old values and does
            // not see the reset.
            GeneralSetting.Reset();
            at = new AT_Command();
            this.wireless = new WirelessSetting();
        }
    }

    /// <summary>
    /// ZHDGPS:基准站配置属性。
    /// 为了拷贝方便，定了这个类。使用FC命令、FJ命令读取
    /// 本类用于存储设置的参数。
    /// </summary>
    /// <remarks>为了拷贝方便，定了这个类。使用FC命令、FJ命令读取</remarks>
    public class QuadatiaBaseProperty
    {
        /// <summary>
        /// 数传电台工作方式，FJ命令的参数
        /// </summary>
        /// <remarks>数传电台工作方式，FJ命令的参数</remarks>
        public DataLinKMode DataLinkMode = DataLinKMode.OuterDataLink;

        /// <summary>
        /// 通讯网络设置，SF命令的参数
        /// </summary>
        /// <remarks>通讯网络设置，SF命令的参数</remarks>
        public WirelessSetting WirelessSetting = new WirelessSetting();
        /// <summary>
        /// 数传电台频道 ，FJ命令的参数
        /// </summary>
        /// <remarks>数传电台频道 ，FJ命令的参数</remarks>
        public int Channel;
    }
    /// <summary>
    /// ZHDGPS:流动站配置属性。
    /// 为了拷贝方便，定了这个类。使用FC命令、FJ命令读取
    /// 本类用于存储设置的参数。
    /// </summary>
    /// <remarks>为了拷贝方便，定了这个类。使用FC命令、FJ命令读取</remarks>
    public class QuadatiaRoverProperty
    {
        /// <summary>
        /// 数传电台工作方式，FJ命令的参数
        /// </summary>
        /// <remarks>数传电台工作方式，FJ命令的参数</remarks>
        public DataLinKMode DataLinkMode = DataLinKMode.OuterDataLink;
        /// <summary>
        /// 通讯网络设置，SF命令的参数
        /// </summary>
        /// <remarks>通讯网络设置，SF命令的参数</remarks>
        public WirelessSetting WirelessSetting = new WirelessSetting();
        /// <summary>
        /// 数传电台频道，FJ命令的参数
        /// </summary>
        /// <remarks>数传电台频道，FJ命令的参数</remarks>
        public int Channel;
    }

    /// <summary>
    /// ZHDGPS:一般设置
    /// 本类目前不被直接使用，增加了子属性才被调用
    /// </summary>
    /// <remarks>目前不直接被调用</remarks>
    public class QuadatiaGpsSetting
    {
        /// <summary>
        /// False on a new instance and again after Reset.
        /// </summary>
        private bool _IsUsingSC = false;
        /// <summary>
        /// 是否使用了SC命令
        /// </summary>
        public bool IsUsingSC 
        {
            get { return _IsUsingSC; }
            set { _IsUsingSC = value; }
        }
	
        /// <summary>
        /// 工作根式
        /// </summary>
        private WorkMode _WorkMode;
        /// <summary>
        /// 设备ID代号
        /// </summary>
        private string _Id = string.Empty;
        /// <summary>
        /// 硬件版本
        /// </summary>
        private double _HardwareVersion = -1;
        /// <summary>
        /// 软件版本
        /// </summary>
        private double _FirmwareVersion = -1;

        /// <summary>
        /// 板块 注册日期
        /// </summary>
        private DateTime _RegistedDate = new DateTime();
        /// <summary>
        /// 板块 注册日期
        /// </summary>
        public DateTime RegistedDate
        {
            get { return _RegistedDate; }
            set { _RegistedDate = value; }
        }

        private WirelessSetting _Wireless = new WirelessSetting();

        /// <summary>
        /// A new instance starts with OuterDataLink, but Reset sets InnerUHF, so a reset instance
        /// differs from a fresh one here.
        /// </summary>
        private DataLinKMode _DateLinkMode = DataLinKMode.OuterDataLink;
        /// <summary>
        /// 数传电台工作方式
        /// </summary>
        public DataLinKMode DateLink
        {
            get { return _DateLinkMode; }
            set { _DateLinkMode = value; }
        }

        private int _Speaker = 0;
        /// <summary>
        /// 喇叭音量
        /// </summary>
        public int Speaker
        {
            get { return _Speaker; }
            set { _Speaker = value; }
        }

        private int _RadioChannel = 0;
        /// <summary>
        /// 电台频道
        /// </summary>
        public int RadioChannel
        {
            get { return _RadioChannel; }
            set { _RadioChannel = value; }
        }

        /// <summary>
        /// 板块 电压
        /// </summary>
        private double _VoltageValue =0;
        /// <summary>
        /// 板块 电压
        /// </summary>
        public double VoltageValue
        {
            // The setter stores the raw value and the getter divides it by 10: setting 125 reads
            // back as 12.5.
            get { return _VoltageValue/10; }
            set { _VoltageValue = value; }
        }

        private double _VoltagePresent = 0;

        /// <summary>
        /// Unlike VoltageValue, this value is stored and returned without scaling.
        /// </summary>
        public double VoltagePresent
        {
            get { return _VoltagePresent; }
            set { _VoltagePresent = value; }
        }

        /// <summary>
        /// 设备ID代号
        /// </summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// 硬件版本
        /// </summary>
        public double HardwareVersion 
        {
            get { return _HardwareVersion; }
            set { _HardwareVersion = value; }
        }

        /// <summary>
        /// 软件版本
        /// </summary>
        public double FirmwareVersion 
        {
            get { return _FirmwareVersion; }
            set { _FirmwareVersion = value; }
        }

        /// <summary>
        /// GPS工作方式
        /// </summary>
        public WorkMode WorkMode
        {
            get { return _WorkMode; }
            set { _WorkMode = value; }
        }
      
        /// <summary>
        /// 电台的信号噪声比
        /// </summary>
        private double _RadioSignalToNoise = 0;
        /// <summary>
        /// 电台的信号噪声比
        /// </summary>
        public double RadioSignalToNoise
        {
            get { return _RadioSignalToNoise; }
            set { _RadioSignalToNoise = value; }
        }

        #region 支持的命令的集合

        /// <summary>
        /// Created once and cleared in place by Reset, so a reference to SupportCmd stays valid
        /// across resets unless the setter replaces it.
        /// </summary>
        private SupportCommand supportCmd=new SupportCommand();
        /// <summary>
        /// 支持的命令信息
        /// </summary>
        public SupportCommand SupportCmd
        {
            get
            {
                return supportCmd;
            }
            set
            {
                supportCmd = value;
            }
        }

        #endregion

        /// <summary>
        /// Like supportCmd, this module object is kept across Reset and cleared in place.
        /// </summary>
        private V30Module v30CurrentModule=new V30Module();

        public V30Module V30CurrentModule
        {
            get { return v30CurrentModule; }
            set { v30CurrentModule = value; }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <remarks>刷新</remarks>
        public void Reset()
        {
            // Version fields return to -1 and Id to empty, the same values their initializers
            // give.
            _Id = string.Empty;
            _HardwareVersion = -1;
            _FirmwareVersion = -1;
            _WorkMode = WorkMode.BaseStation;
            // Here the data-link mode becomes InnerUHF, not the OuterDataLink a new instance
            // starts with.
            _DateLinkMode = DataLinKMode.InnerUHF;
            _Speaker = 0;
            _RadioChannel = 0;
            _VoltageValue = 0;
            _VoltagePresent = 0;
            _RadioSignalToNoise = (0);
            _RegistedDate = new DateTime();
            _Wireless = new WirelessSetting();
            _IsUsingSC = false;

            // Casting 0 clears every flag bit in the three command masks.
            supportCmd.data0 = (SupportCommand.SCL0)0;
            supportCmd.data1 = (SupportCommand.SCL1)0;
            supportCmd.data2 = (SupportCommand.SCL2)0;

            // The module is cleared in place, so V30CurrentModule still refers to the same object.
            v30CurrentModule.Reset();
        }
    }

    /// <summary>
    ///  ZHDGPS支持的命令的集合
    /// </summary>
    /// <remarks>记录了支持命令的信息</remarks>
    public class SupportCommand
    {
        /// <summary>
        /// Each member is a single bit, so one field can hold several commands; for example, data0
        /// = 0x81 means FC_COMMAND and SC_COMMAND, and (data0 &amp; SCL0.SC_COMMAND) != 0 tests for
        /// one of them.
        /// </summary>
        public enum SCL0 : int
        {
            FC_COMMAND = 0x01,
            FD_COMMAND = 0x02,
            FF_COMMAND = 0x04,
            FJ_COMMAND = 0x08,
            FM_COMMAND = 0x10,
            FS_COMMAND = 0x20,
            SB_COMMAND = 0x40,
            SC_COMMAND = 0x80
        }

        /// <summary>
        /// Second group of eight bit flags, read the same way as SCL0 through data1.
        /// </summary>
        public enum SCL1 : int
        {
            SD_COMMAND = 0x01,
            SF_COMMAND = 0x02,
            SG_COMMAND = 0x04,
            SI_COMMAND = 0x08,
            SM_COMMAND = 0x10,
            SR_COMMAND = 0x20,
            SA_COMMAND = 0x40,
            SV_COMMAND = 0x80
        }

        /// <summary>
        /// Third group of eight; together the three groups describe 24 commands. GC_COMMAND's 0X08
        /// is the same value as 0x08.
        /// </summary>
        public enum SCL2 : int
        {
            Ss_COMMAND = 0x01,
            Wr_COMMAND = 0x02,
            Wx_COMMAND = 0x04,
            GC_COMMAND = 0X08,
            GK_COMMAND = 0x10,
            GQ_COMMAND = 0x20,
            SZ_COMMAND = 0x40,
            GS_COMMAND = 0x80
        }
        /// <summary>
        /// All three masks are zero on a new object and after QuadatiaGpsSetting.Reset.
        /// </summary>
        public SCL0 data0;
        public SCL1 data1;
        public SCL2 data2;
    }

    /// <summary>
    /// Describes one module: its identity, versions, type, radio power and status mark. Reset
    /// returns every field to its initializer value.
    /// </summary>
    public class V30Module
    {
        /// <summary>
        /// Type codes run from 0 to 10, with 0xff as Unknown; None (0) is the start value.
        /// </summary>
        public enum ModuleAllType : int
        {
            None = 0x00,
            GPRS_GR64 = 1,
            GPRS_UC864_E = 2,
            Radio_Shenzhen = 3,
            Radio_Xian = 4,
            Radio_ADL = 5,
            UM330III_Plus = 6,
            UM330III_9600 = 7,
            ER40 = 8,
            ER310L = 9,
            ER300L = 10,
            Unknown=0xff
        }

        /// <summary>
        /// 模块类型的分组名：电台模块为 Radio210ND..Radio210IID，V30 的三种电台
        /// </summary>
        public static class ModuleType
        {
            /// <summary>
            /// These constants are aliases, not new values: Radio210ND and Type_V30_0 both equal
            /// Radio_Shenzhen, and Radio210IID and Type_V30_2 both equal Radio_ADL, so comparing
            /// against either name of a pair gives the same result.
            /// </summary>
            public const ModuleAllType Radio210ND = ModuleAllType.Radio_Shenzhen;
            public const ModuleAllType Radio210IID = ModuleAllType.Radio_ADL;
            public const ModuleAllType Type_V30_0 = ModuleAllType.Radio_Shenzhen;
            public const ModuleAllType Type_V30_1 = ModuleAllType.Radio_Xian;
            public const ModuleAllType Type_V30_2 = ModuleAllType.Radio_ADL;
        }

        /// <summary>
        /// There are only four distinct values; every other name is an alias, for example
        /// Power_Medium == PowerMiddle == Middle == 0x81.
        /// </summary>
        public enum RadioPower : int
        {
            Low = 0x80,
            Middle = 0x81,
            High = 0x82,
            Unknown = 0xff,
            PowerLow = Low,
            Power_Low = Low,
            PowerMiddle = Middle,
            Power_Medium = Middle,
            PowerHigh = High,
            Power_High = High,
            Power_None = Unknown,
            UnUsed = Unknown
        }

        /// <summary>
        /// Success is the same value as Normal (0), and None (0xff) is the start value of
        /// StatusMark.
        /// </summary>
        public enum ErrorMark : int
        {
            Normal = 0,
            Unknown =1,
            Baudrate_abnormal=2,
            NormalUserMode = 3,
            ExtendUserMode = 4,
            Success = Normal,
            None=0xff
        }

        /// <summary>模块检测状态：Initial 为尚未读到模块</summary>
        public static class CheckStatus
        {
            /// <summary>
            /// Initial equals ErrorMark.None, the value StatusMark has on a new module and after
            /// Reset.
            /// </summary>
            public const ErrorMark Initial = ErrorMark.None;
        }

        /// <summary>
        /// Empty ID, -1 versions, None type, Unknown power and None status are both the start
        /// values and the values Reset restores.
        /// </summary>
        public string ID = string.Empty;
        public double HardwareVersion = -1d;
        public double FirmwareVersion = -1d;
        public ModuleAllType Type = ModuleAllType.None;
        public RadioPower Power = RadioPower.Unknown;
        public ErrorMark StatusMark  = ErrorMark.None;
        public void Reset()
        {
            ID = string.Empty;
            HardwareVersion = -1d;
            FirmwareVersion = -1d;
            Type = ModuleAllType.None;
            Power = RadioPower.Unknown;
            StatusMark = ErrorMark.None;
        }
    }

    /// <summary>
    /// ZHDGPS:网络参数设置。
    /// 数值类来自定义
    /// 本类的输入接受可变长度，输出为了兼容C/V/D代码，输出定长的字符串。
    /// <para>数据描述见《协议》</para>
    /// </summary>
    public class WirelessSetting : ICloneable
    {
        /// <summary>
        /// The copy is filled through the string properties, so each fixed-size array is written
        /// into the new object's own arrays rather than shared. Through IPString the copy also
        /// recomputes UseUrl and either IP or Url, and through UserAndPassword the credentials are
        /// decoded and encoded again.
        /// </summary>
        public object Clone()
        {
            WirelessSetting newone = new WirelessSetting();
            // CallNumberString carries all 16 characters, including any '\0' padding, and the
            // setter copies them back one for one.
            newone.CallNumberString = this.CallNumberString;
            newone.CityNumberString = this.CityNumberString;
            newone.CorsNodeString = this.CorsNodeString ;
            newone.IPString = this.IPString;
            newone.ISP = this.ISP;
            newone.Port = this.Port;
            newone.Server = this.Server;
            newone.ThisIsBase = this.ThisIsBase;
            newone.UserAndPassword = this.UserAndPassword;
            newone.Wireless = this.Wireless;
            newone.WorkGroup = this.WorkGroup;
            return newone;
        }

        /// <summary>
        /// 把两个同类型的变量进行对比
        /// </summary>
        /// <param name="obj">被比较的变量</param>
        /// <returns>是否相等</returns>
        /// <remarks>把两个同类型的变量进行对比</remarks>
        public override bool Equals(object obj)
        {
            //如果强制转换失败，那引用就是空
            WirelessSetting obj2 = obj as WirelessSetting;
            // Null, or an object of any other type, compares unequal.
            if (obj2 == null)
                return false;

            // Comparison uses the string properties, so two objects whose _Apn arrays differ only
            // after their first '\0' count as equal.
            return obj2.CallNumberString == this.CallNumberString
                && obj2.CityNumberString == this.CityNumberString
                && obj2.CorsNodeString == this.CorsNodeString
                && obj2.IPString == this.IPString
                && obj2.ISP == this.ISP
                && obj2.Port == this.Port
                && obj2.Server == this.Server
                && obj2.ThisIsBase == this.ThisIsBase
                && obj2.UserAndPassword == this.UserAndPassword
                && obj2.Wireless == this.Wireless
                && obj2.WorkGroup == this.WorkGroup;
        }

        /// <summary>
        /// 获取本类的哈希码
        /// </summary>
        /// <returns>本类的哈希码</returns>
        /// <remarks>获取本类的哈希码</remarks>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        /// <summary>
        /// WirelessSetting.Server:服务器类型
        /// </summary>
        public enum ServerType : byte
        {
            /// <summary>
            /// CORS
            /// </summary>
            /// <remarks>CORS</remarks>
            CORS,
            /// <summary>
            /// QUADATIA
            /// </summary>
            /// <remarks>QUADATIA</remarks>
            QUADATIA,
            /// <summary>
            /// Only two distinct values exist: NTRIP, CNGPS and SearchAuto equal CORS (0), and
            /// NonNTRIP, HDCORS, Network and ServerAssigned equal QUADATIA (1).
            /// </summary>
            NTRIP = CORS,
            CNGPS = CORS,
            SearchAuto = CORS,
            NonNTRIP = QUADATIA,
            HDCORS = QUADATIA,
            Network = QUADATIA,
            ServerAssigned = QUADATIA
        }
        /// <summary>
        /// WirelessSetting.Wireless:无线类型
        /// </summary>
        public enum WirelessType : byte
        {
            /// <summary>
            /// GPRS
            /// </summary>
            /// <remarks>GPRS</remarks>
            GPRS,
            /// <summary>
            /// GSM
            /// </summary>
            /// <remarks>GSM</remarks>
            GSM,
            /// <summary>
            /// CDMA
            /// </summary>
            /// <remarks>CDMA</remarks>
            CDMA,
            /// <summary>
            /// Values run from GPRS = 0 to CallNumber = 4.
            /// </summary>
            Radio,
            CallNumber
        }
        /// <summary>
        /// Holds at most 40 characters of URL text; UseUrl decides whether IPString reads this or
        /// the IP bytes, and the IPString setter sets both.
        /// </summary>
        public char[] _url =new char[40];
        public bool UseUrl;
        public ServerType Server = ServerType.QUADATIA;
        /// <summary>
        /// 仅ZHD可用。
        /// 作用见《协议》
        /// </summary>
        /// <remarks>仅ZHD可用。作用见《协议》</remarks>
        public WirelessType Wireless = WirelessType.GPRS;

        /// <summary>
        /// 仅CORS模式可用，
        /// 作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public char[] _Apn = new char[30];
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public string ISP
        {
            get
            {
                // Text is cut at the first '\0': an array holding "abc" then 27 NULs returns
                // "abc", and a leading '\0' returns empty.
                string ret = new string(_Apn);
                int ind = ret.IndexOf('\0');
                if (ind != -1)
                {
                    if (ind == 0)
                        ret = string.Empty;
                    else
                        ret = ret.Substring(0, ind);
                }
                return ret;
            }
            set
            {
                // The array is cleared before copying, so a shorter new value leaves no characters
                // from the old one; a value longer than 30 characters is cut to 30, and a null
                // value throws at ToCharArray.
                char[] cql = value.ToCharArray();
                Array.Clear(_Apn, 0, _Apn.Length);
                Array.Copy(cql, _Apn, Math.Min(_Apn.Length, cql.Length));
            }
        }
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public string Url
        {
            get
            {
                string ret = new string(_url);
                int ind = ret.IndexOf('\0');
                if (ind != -1)
                {
                    if (ind == 0)
                        ret = string.Empty;
                    else
                        ret = ret.Substring(0, ind);
                }
                return ret;
            }
            set
            {
                // Same clear, copy and trim rules as ISP, with a 40-character limit.
                char[] cql = value.ToCharArray();
                Array.Clear(_url, 0, _url.Length);
                Array.Copy(cql, _url, Math.Min(_url.Length, cql.Length));
            }
        }
        public byte[] IP=new byte[4];
        public int Port = 9000;
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public string UserAndPassword
        {
            get
            {
                // The buffer holds Base64 text, which is cut at '\0' and decoded as ASCII; for
                // example, "user:pw" is stored as 12 Base64 characters and reads back as
                // "user:pw".
                string ret = new string(UserNameAndPassword);
                int ind = ret.IndexOf('\0');
                if (ind != -1)
                {
                    if (ind == 0)
                        ret = string.Empty;
                    else
                        ret = ret.Substring(0, ind);
                }
                if (ret == string.Empty) return string.Empty;

                try
                {
                    //认证串的接收占两个数据包，可能存在第一个包的序列已经参与Base64的编解码,
                    //第二个包已接收完成还没拼接上，此时得出的字符串不完整，解析时可能抛异常
                    byte[] arr = Convert.FromBase64String(ret);
                    // When decoding fails, the catch below turns the failure into an empty string
                    // rather than an exception.
                    ret = Encoding.ASCII.GetString(arr, 0, arr.Length);

                    return ret;
                }
                catch
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    // Encoding.ASCII turns each non-ASCII character into '?'. Base64 turns every 3
                    // bytes into 4 characters, so 21 characters fit whole (28 chars), while 22
                    // become 32 chars, are cut to 30, and then fail to decode, so the getter
                    // returns empty.
                    byte[] arr = Encoding.ASCII.GetBytes(value);
                    string str = Convert.ToBase64String(arr);
                    char[] cql = str.ToCharArray();
                    Array.Clear(UserNameAndPassword, 0, UserNameAndPassword.Length);
                    Array.Copy(cql, UserNameAndPassword, Math.Min(UserNameAndPassword.Length, cql.Length));
                }
                catch
                {
                    // On any failure, such as a null value, the stored credentials are erased
                    // instead of keeping the old ones.
                    Array.Clear(UserNameAndPassword, 0, UserNameAndPassword.Length);
                }
            }
        }
        public string UserName
        {
            get
            {
                string ret = new string(UserNameAndPassword);
                int ind = ret.IndexOf('\0');
                if (ind != -1)
                {
                    if (ind == 0)
                        ret = string.Empty;
                    else
                        ret = ret.Substring(0, ind);
                }
                if (ret == string.Empty) return string.Empty;

                // Here a FormatException from Convert.FromBase64String reaches the caller; the
                // name is the text before the first ':', and text without ':' gives empty.
                byte[] arr = Convert.FromBase64String(ret);
                ret = Encoding.ASCII.GetString(arr, 0, arr.Length);

                ind = ret.IndexOf(':');
                if (ind == -1) return string.Empty;
                return ret.Substring(0, ind);
            }
        }
        public string Password
        {
            get
            {
                string ret = new string(UserNameAndPassword);
                int ind = ret.IndexOf('\0');
                if (ind != -1)
                {
                    if (ind == 0)
                        ret = string.Empty;
                    else
                        ret = ret.Substring(0, ind);
                }
                if (ret == string.Empty) return string.Empty;

                byte[] arr = Convert.FromBase64String(ret);
                ret = Encoding.ASCII.GetString(arr, 0, arr.Length);

                ind = ret.IndexOf(':');

                // The password is everything after the first ':': "user:pw" gives "pw", while
                // "user" or "user:" give empty.
                if (ind == -1 || ind + 1 >= ret.Length)
                    return string.Empty;

                return ret.Substring(ind + 1);
            }
        }
        /// <summary>
        /// 30-character Base64 buffer shared by UserAndPassword, UserName and Password.
        /// </summary>
        public char[] UserNameAndPassword = new char[30];
        /// <summary>
        /// 作业组，作用见《协议》
        /// </summary>
        /// <remarks>作业组，作用见《协议》</remarks>
        public int WorkGroup;
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public char[] CorsNode = new char[30];
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public string CorsNodeString
        {
            get
            {
                string str = new string(CorsNode);
                // Removes every '\0', not just those after the first, unlike ISP's cut at the
                // first NUL.
                return str.Replace("\0", "");
            }
            set
            {
                char[] cql = value.ToCharArray();
                Array.Clear(CorsNode, 0, CorsNode.Length);
                // Limited to 30 characters, with the array cleared first as in ISP.
                Array.Copy(cql, 0, CorsNode, 0, Math.Min(CorsNode.Length, cql.Length));
            }
        }
        /// <summary>
        /// Base or Rove
        /// </summary>
        /// <remarks>Base or Rove</remarks>
        public bool ThisIsBase = true;
        /// <summary>
        /// 城市代码
        /// <para>仅CORS模式可用，作用见《协议》</para>
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public int[] CityNumber = new int[2];
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public string CityNumberString
        {
            get
            {
                // Formatted as four digits then three digits, the 7 the setter takes back; e.g.
                // {21, 5} gives "0021005".
                return String.Format("{0:d4}{1:d3}", CityNumber[0], CityNumber[1]);
            }
            set
            {
                // Any length other than 7 shows Resources.InvalidCityNumber and leaves CityNumber
                // unchanged.
                if (value.Length != 7)
                {
                    MessageBox.Show(Resources.InvalidCityNumber);
                    return;
                }
                string str1 = value.Substring(0, 4);
                string str2 = value.Substring(4, 3);
                try
                {
                    // "0021005" splits into "0021" and "005", giving 21 and 5. Text
                    // ConvertToDouble cannot parse becomes 0 without a message, and the int cast
                    // drops fractions, so "12.5" gives 12.
                    CityNumber[0] = (int)ConvertToDouble(str1);
                }
                catch
                {
                    MessageBox.Show(Resources.InvalidCityNumber);
                    CityNumber[0] = 0;
                }
                try
                {
                    CityNumber[1] = (int)ConvertToDouble(str2);
                }
                catch
                {
                    MessageBox.Show(Resources.InvalidCityNumber);
                    CityNumber[1] = 0;
                }
            }
        }
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public char[] CallNumber = new char[16];
        /// <summary>
        /// 仅CORS模式可用，作用见《协议》
        /// </summary>
        /// <remarks>仅CORS模式可用，作用见《协议》</remarks>
        public string CallNumberString
        {
            get
            {
                // All 16 characters are appended, including '\0' padding, so a short number comes
                // back followed by NULs. Equals and Clone use this form.
                String str = "";
                for (int i = 0; i < CallNumber.Length; i++)
                {
                    str += CallNumber[i];
                }
                return str;
            }
            set
            {
                char[] cql = value.ToCharArray();
                Array.Clear(CallNumber, 0, CallNumber.Length);
                Array.Copy(cql, 0, CallNumber, 0, Math.Min(CallNumber.Length, cql.Length));
            }
        }

        /// <summary>
        /// 获取 WirelessSetting.IPString的值
        /// 这个值的IP是字符串。通过使用类来进行删选使用的？本函数也可以兼容
        /// </summary>
        /// <remarks>获取 WirelessSetting.IPString的值
        /// 这个值的IP是字符串。通过使用类来进行删选使用的？本函数也可以兼容</remarks>
        public string IPString
        {
            get
            {
                // When the last IPString assignment was not an address, the stored URL text is
                // returned instead of the bytes.
                if (UseUrl)
                    return Url;
                return String.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
            }
            set
            {
                IPAddress ip;

                try
                {
                    ip = IPAddress.Parse(value);
                    var bytes = ip.GetAddressBytes();
                    IP[0] = bytes[0];
                    IP[1] = bytes[1];
                    IP[2] = bytes[2];
                    IP[3] = bytes[3];
                    UseUrl = false;
                }
                catch
                {
                    UseUrl = true;
                    Url = value;

                }
            }
        }
        private double ConvertToDouble(string s)
        {
            // Null or empty text gives 0, and because TryParse leaves a at 0 when it fails,
            // unparseable text also gives 0; parsing follows the current culture.
            if (s == null || s == String.Empty) return 0;
            try
            {
                double a = 0;
                Double.TryParse(s, out a);
                return a;
            }
            catch
            {
                return 0;
            }
        }


    }

    /// <summary>
    /// GSM/CDMA 的测试指令AT
    /// </summary>
    public class AT_Command
    {
        /// <summary>
        /// 通过 AT 指令获取的信号等级
        /// </summary>
        public int SNR_rssi = 0;

        /// <summary>
        /// 通过 AT 指令获取的误码率  未知-99，1-30（GSM），0-60（CDMA）
        /// </summary>
        public int SNR_ber = 0;
    }

    /// <summary>
    /// Holds the text of one entry; every field starts as an empty string.
    /// </summary>
    public class CorsNode
    {
        /// <summary>
        /// 挂载点名称
        /// </summary>
        public string Name = string.Empty;
        /// <summary>
        /// 参考站类型
        /// </summary>
        public string RefTypeString = string.Empty;

        /// <summary>
        /// 参考站描述
        /// </summary>
        public string Description = String.Empty;
    }
}
