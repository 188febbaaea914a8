/*
 * Holds the program's environment state: the project folder layout, UI and survey flags, antenna
 * and base/rover settings, and the GPS object. It saves that state to a "config" text file beside
 * the application and reads it back. The constructor takes the project root from the drive part of
 * the application path and creates that folder. ProjectPath, ProjectFullPath, PointLibraryPath and
 * CheckHistoryList all build their paths from that root. LoadConfig reads "Key=Value" fields and
 * applies each numbered block only when the stored version is at least that number, writing into
 * this instance and into the shared Document settings objects. SaveConfig writes the same keys
 * back as version 14, and Dispose calls it before closing a connected GPS, so disposing also saves
 * the settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CoordinateGeometry;
using QUADATIA;
using QUADATIA.CommunicationLibrary;
using System.IO;
using System.Text.RegularExpressions;
using QUADATIA.Win32;
using System.Windows.Forms;
using QUADATIA.Data;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// Field initializers run before the constructor body, so the Gps field is first built by
    /// FromGpsType and then replaced in the constructor. ApplicationPath is read in the
    /// constructor, so the library's current path must already be usable when an instance is
    /// created.
    /// </summary>
    public class EnvironmentSetting : IDisposable
    {
        #region 系统属性
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ProgramName">应用程序名称</param>
        public EnvironmentSetting(string ProgramName)
        {
            // The pattern takes everything before the first backslash of the application path,
            // which is the drive part. "C:\App\X" gives "C:", so the root becomes "C:\QUADATIA". A path
            // that starts with a backslash gives an empty match, so the root becomes "\QUADATIA".
            Match m = Regex.Match(ApplicationPath, @"^[^\\]*");
            if (m.Success)
            {
                // Only this program name gets the bare "QUADATIA" folder. Any other name is appended,
                // so "Foo" gives "C:\QUADATIAFoo" and programs do not share project folders.
                if (ProgramName == "ElviTor.Elec")
                {
                    ProjectRoot = m.Value + @"\QUADATIA";
                }
                else
                {
                    ProjectRoot = m.Value + @"\QUADATIA" + ProgramName;
                }
            }
            else
            {
                if (ProgramName == "ElviTor.Elec")
                {
                    ProjectRoot = @"\QUADATIA";
                }
                else
                {
                    ProjectRoot = @"\QUADATIA" + ProgramName;
                }
            }

            // Replaces the Gps object made by the field initializer, so a constructed instance
            // always starts with this factory's COM/NovAtel configuration, the default receiver's.
            Gps = QuadatiaGpsFactory.CreateQuadatiaGps(QUADATIA.CommunicationLibrary.GpsCfg.QUADATIA_Type.UNICORE, QUADATIA.CommunicationLibrary.GpsCfg.CommType.COM, QUADATIA.CommunicationLibrary.GpsCfg.OEM_Type.NovAtel);

            // This check uses the backing field, which the branches above have just set. Only the
            // root folder is created here; project subfolders such as the point library folder are
            // not.
            if (Directory.Exists(projectRoot) == false)
            {
                Directory.CreateDirectory(projectRoot);
            }
        }

        /// <summary>
        /// 工程根目录
        /// </summary>
        public string ProjectRoot
        {
            get
            {
                return projectRoot;
            }
            // Only the constructor assigns the root, so it stays fixed for the life of the
            // instance even when ProjectName changes.
            private set
            {
                projectRoot = value;
            }
        }
        private string projectRoot = string.Empty;

        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName
        {
            get
            {
                return projectName;
            }
            set
            {
                projectName = value;
            }
        }
        /// <summary>
        /// This resource string is the project name until LoadConfig finds history entries and
        /// takes the first of them.
        /// </summary>
        private string projectName = Resources.UTf5wKaakUiaO4rKo6zN;

        /// <summary>
        /// 工程完整路径
        /// </summary>
        public string ProjectPath
        {
            get
            {
                // Example: root "C:\QUADATIA" and name "Road1" give "C:\QUADATIA\ProjectRoad1".
                // ProjectFullPath adds ".xml" to that. CheckHistoryList builds the same pattern,
                // so the two must change together.
                return ProjectRoot + @"\Project" + ProjectName;
            }
        }

        /// <summary>
        /// 工程文件完整路径
        /// </summary>
        public string ProjectFullPath
        {
            get
            {
                // With the example above, this gives "C:\QUADATIA\ProjectRoad1.xml", the same file
                // name that CheckHistoryList tests for each history entry.
                return ProjectPath + ".xml";
            }
        }

        public bool isDatumNameReadOnly
        {
            get { return datumNameReadOnly; }
            set { datumNameReadOnly = value; }
        }
        /// <summary>
        /// This defaults to true, and nothing in this class reads or saves it apart from the
        /// property.
        /// </summary>
        private bool datumNameReadOnly = true;

        /// <summary>
        /// 工程文件旧版本名称
        /// </summary>
        public string OldProName
        {
            get { return oldProName; }
            set { oldProName = value; }
        }
        private string oldProName = string.Empty;

        /// <summary>
        /// 日志文件路径
        /// </summary>
        public string LogFilePath
        {
            get
            {
                return logFileName;
            }
        }
        /// <summary>
        /// The path is fixed when the instance is built. LogWrite and LogWriteLine append to this
        /// file, while AppendLog writes to a separate "Log.txt" in the same folder.
        /// </summary>
        private string logFileName = QUADATIA.QUADATIA_IO.CurrentPath + @"\ProgramLog.txt";

        /// <summary>
        /// 点库文件所在路径
        /// </summary>
        public string PointLibraryPath
        {
            get
            {
                // The result is a folder named by a resource string inside the project path. It
                // ends with a backslash, so callers can append a file name directly, for example
                // "C:\QUADATIA\ProjectRoad1\<folder>\file".
                return string.Format(@"{0}\{1}\", ProjectPath, Resources.UbMbnuHgyOeqZ4GWJWb);
            }
        }

        /// <summary>
        /// 应用程序所在文件夹
        /// </summary>
        public string ApplicationPath
        {
            get
            {
                return QUADATIA.QUADATIA_IO.CurrentPath;
            }
        }

        /// <summary>
        /// LoadConfig fills this from the "LastDatumName" field and SaveConfig writes it back. It
        /// is empty when the field is missing.
        /// </summary>
        private string lastDatumName = string.Empty;

        /// <summary>
        /// 上次使用的转换关系名,该名字会保存
        /// </summary>
        /// <remarks>
        /// 转换参数保存类型于lastDatumName中
        /// </remarks>
        public string LastDatumName
        {
            get
            {
                return this.lastDatumName;
            }
            set
            {
                this.lastDatumName = value;
            }
        }
        #endregion

        #region 运行时属性
        /// <summary>
        /// Saved as "SpeedForStart" with 1 or 0. LoadConfig reads it only from files of version 3
        /// or later.
        /// </summary>
        private bool speedForStart = true;

        /// <summary>
        /// 秒开启功能 是否开启
        /// </summary>
        public bool SpeedForStart { get => speedForStart; set => speedForStart = value; }

        /// <summary>
        /// Saved as "IsShowHpcConfig" and read only from files of version 13 or later. Any value
        /// other than "1" turns it off.
        /// </summary>
        private bool isShowHpcConfig = true;

        /// <summary>
        /// 是否显示HPC
        /// </summary>
        public bool IsShowHpcConfig { get => isShowHpcConfig; set => isShowHpcConfig = value; }

        /// <summary>
        /// Saved under the key "VirtualKeyBoard" and read in block 1. Any value other than "1"
        /// turns it off.
        /// </summary>
        private bool isUsingVirtualKeyBoard = false;

        /// <summary>
        /// 是否启用虚拟键盘
        /// </summary>
        public bool IsUsingVirtualKeyBoard { get => isUsingVirtualKeyBoard; set => isUsingVirtualKeyBoard = value; }

        /// <summary>
        /// Saved under the key "IsAddControlLib", not under the property's name, and read from
        /// version 10 files.
        /// </summary>
        private bool isUpdataControlPtLib = true;

        /// <summary>
        /// 是否更新控制点点库
        /// </summary>
        public bool IsUpdataControlPtLib { get => isUpdataControlPtLib; set => isUpdataControlPtLib = value; }

        /// <summary>
        /// Saved under the key "IsAddStakeLib" and read from version 10 files.
        /// </summary>
        private bool isUpdataStakePtLib = true;

        /// <summary>
        /// 是否更新放样点点库
        /// </summary>
        public bool IsUpdataStakePtLib { get => isUpdataStakePtLib; set => isUpdataStakePtLib = value; }

        /// <summary>
        /// Not saved to the config file, so it is false again in each new instance.
        /// </summary>
        private bool needUpdataPointLib = false;

        /// <summary>
        /// 是否更新点库
        /// </summary>
        public bool updataPointLib { get => needUpdataPointLib; set => needUpdataPointLib = value; }

        /// <summary>
        /// Not saved. This is separate from Document.GpsQuadatiaMsg.WorkMode, which is what
        /// AntCurrent checks.
        /// </summary>
        private bool roverMode = false;

        /// <summary>
        /// 是否为移动站模式
        /// </summary>
        public bool RoverMode { get => roverMode; set => roverMode = value; }

        /// <summary>
        /// 是否所有点都在线路上
        /// </summary>
        public bool IsAllPtInline;

        /// <summary>
        /// 判断计算机是否使用交流电，还是电池
        /// </summary>
        public QUADATIA.Win32.Win32API.BatteryFlag PPCBatteryFlag
        {
            // powerStatus is filled only by GetSystemInfo. Until that runs, this returns the flag
            // of a default-valued struct, and afterwards it returns the value from the most recent
            // call.
            get
            {
                return powerStatus.BatteryFlag;
            }
        }

        /// <summary>
        /// 解算坐标的时间
        /// </summary>
        public DateTime CoordTime = DateTime.Now;

        #region  绑定格式
        /// <summary>
        /// 坐标解算结果显示的格式：0：BL_Split 1: XY_Split 2 :BL_N 3: XY_N
        /// </summary>
        public int BLFormatIndex = 3;

        /// <summary>
        /// 精度格式下拉菜单下标 minType5 
        /// </summary>
        public int PrecisionIndex = 4;

        /// <summary>
        /// 控制点在界面标题中的称呼，标题为“动作 + 称呼 + 点”，如“添加控制点”。
        /// </summary>
        public string ControlPointTypeAlias = "控制";

        /// <summary>
        /// 分隔符下拉菜单下标 1isBlank
        /// </summary>
        public int SplitterIndex = 1;

        /// <summary>
        /// 是否是基准站设置
        /// </summary>
        public bool isSetBase
        {
            get
            {
                return setBase;
            }
            set
            {
                setBase = value;
            }
        }
        /// <summary>
        /// Defaults to true and is not saved, so each new instance starts in the base-setting
        /// state.
        /// </summary>
        private bool setBase = true;

        /// <summary>
        /// 新建向导 工程名
        /// </summary>
        public string prjNameWizard
        {
            get
            {
                return wizardProjectName;
            }
            set
            {
                wizardProjectName = value;
            }
        }
        /// <summary>
        /// Holds the name typed in the new-project wizard. It is separate from ProjectName and is
        /// not saved.
        /// </summary>
        private string wizardProjectName = string.Empty;

        /// <summary>
        /// 是否完成新建向导
        /// </summary>
        public bool IsEndWizard
        {
            get
            {
                return isEndWizard;
            }
            set
            {
                isEndWizard = value;
            }
        }
        /// <summary>
        /// Not saved. It starts false in each new instance.
        /// </summary>
        private bool isEndWizard = false;
        #endregion
        #endregion

        #region 电台参数
        /// <summary>
        /// 逻辑控制对象
        /// </summary>
        public QuadatiaGps Gps = QuadatiaGpsFactory.FromGpsType(QUADATIA.CommunicationLibrary.GpsCfg.QUADATIA_Type.UNICORE);

        /// <summary>
        /// 消息模式
        /// </summary>
        /// <remarks>
        /// 1、主机这一参数应当始终为False，这样可以减小PPC电脑的CPU负荷，增加内存使用。
        /// 2、常规GPS接收机使用时，该参数取值应当为True
        /// </remarks>
        public bool MessageMode
        {
            get { return isMessageMode; }
            // The GPS object is updated only when its mode differs, and the local copy is always
            // updated. The getter returns the local copy, so it reflects only values set through
            // this property. LoadConfig sets this from version 9 files, which also pushes the
            // value to Document.Gps.
            set
            {
                if (value != Document.Gps.IsMessageMode)
                {
                    Document.Gps.IsMessageMode = value;
                }
                isMessageMode = value;
            }
        }
        /// <summary>
        /// The default is true. Only a version 9 or later config file changes it at load time.
        /// </summary>
        private bool isMessageMode = true;
        #endregion

        #region 解算参数
        /// <summary>
        /// 航向偏离参数
        /// </summary>
        public DirectionRobustEstimateFilter DirectionFilter = new DirectionRobustEstimateFilter(5);

        /// <summary>
        /// 橡皮杆对象
        /// </summary>
        public GpsAntenna AntRover = new GpsAntenna();

        /// <summary>
        /// 固定杆对象
        /// </summary>
        public GpsAntenna AntBase = new GpsAntenna();

        /// <summary>
        /// 当前天线对象
        /// </summary>
        public GpsAntenna AntCurrent
        {
            get
            {
                // Any work mode other than Rover selects the base antenna. Both the getter and the
                // setter check the same WorkMode, so a set followed by a get in the same mode
                // addresses the same field.
                if (Document.GpsQuadatiaMsg.WorkMode == WorkMode.Rover)
                {
                    return AntRover;
                }
                else
                {
                    return AntBase;
                }
            }
            set
            {
                // The setter stores value.Clone(), not value itself, into the antenna chosen by
                // the current work mode. Changing the mode between a set and a get switches which
                // stored antenna is returned.
                if (Document.GpsQuadatiaMsg.WorkMode == WorkMode.Rover)
                {
                    AntRover = value.Clone();
                }
                else
                {
                    AntBase = value.Clone();
                }
            }
        }
        #endregion

        #region 基准站参数
        /// <summary>
        /// OEM主机 固定站设置
        /// </summary>
        public BaseProperty OemBaseSet = new BaseProperty();

        /// <summary>
        /// 1+1设置对象
        /// </summary>
        public QuadatiaBaseProperty QuadatiaBaseSet = new QuadatiaBaseProperty();

        /// <summary>
        /// OEM主机 卫星设置
        /// </summary>
        public RoverProperty OemRoverSet = new RoverProperty();

        /// <summary>
        /// 1+1 卫星设置
        /// </summary>
        public QuadatiaRoverProperty QuadatiaRoverSet = new QuadatiaRoverProperty();
        #endregion

        #region 配置文件读写
        /// <summary>
        /// 历史工程文件路径列表
        /// </summary>
        public List<string> HistoryPrjList = new List<string>();

        /// <summary>
        /// 加载本地配置信息
        /// </summary>
        /// <returns></returns>
        public bool LoadConfig()
        {
            // If the file is missing, false is returned and no setting is touched. Callers keep
            // the defaults set by the field initializers.
            string configPath = ApplicationPath + @"\config";
            if (File.Exists(configPath) == false)
            {
                return false;
            }

            // The whole file is read into one string, and each setting is then looked up from it
            // by key through Document.GetField.
            TextReader tr = File.OpenText(configPath);
            string str = tr.ReadToEnd();
            tr.Close();

            string sZHDV1 = Document.GetField(str, "Version");
            // An empty Version value is treated the same as a missing file: false is returned and
            // nothing is applied.
            if (sZHDV1 == string.Empty)
            {
                return false;
            }
            // double.Parse uses the current culture and throws FormatException on a non-numeric
            // value. The result chooses which of the cumulative blocks below run.
            double version = double.Parse(sZHDV1);

            // The blocks are independent "version >= n" checks, so they add up. A version 5 file
            // runs blocks 1 to 5 and leaves later settings at their current values, and a version
            // 14 file runs all of them.
            if (version >= 1)
            {
                #region 1
                // The keys HistoryPrj0, HistoryPrj1, and so on are read until the first missing or
                // empty one. A gap stops the scan, so SaveConfig must write consecutive indexes.
                // Entries are added to the existing list, which is not cleared first.
                int i = 0;
                string path;
                while (true)
                {
                    path = Document.GetField(str, "HistoryPrj" + i.ToString());
                    if (path == string.Empty)
                    {
                        break;
                    }
                    this.HistoryPrjList.Add(path);
                    i++;
                }

                // Index 0 is the most recent project, because AddToProjectHistoryList inserts at
                // the front and SaveConfig keeps the order. CheckHistoryList only runs at the end,
                // so this name can point to a project file that no longer exists.
                if (this.HistoryPrjList.Count > 0)
                {
                    this.ProjectName = this.HistoryPrjList[0];
                }

                // Only the exact text "1" turns the option on. Any other value, or a missing key,
                // turns it off.
                if (Document.GetField(str, "VirtualKeyBoard") == "1")
                {
                    this.IsUsingVirtualKeyBoard = true;
                }
                else
                {
                    this.IsUsingVirtualKeyBoard = false;
                }

                if (Document.GetField(str, "IsUsingAccelerator") == "1")
                {
                    QUADATIA.UI.Controls.AcceleratorManager.Enabled = true;
                }
                else
                {
                    QUADATIA.UI.Controls.AcceleratorManager.Enabled = false;
                }

                string sColorFlag = Document.GetField(str, "ColorFlag");
                // "ID" selects a built-in scheme by number, and "List" builds a custom scheme from
                // comma-separated colour strings as SaveConfig writes them. Any other flag,
                // including a missing one, falls back to scheme 0.
                if (sColorFlag == "ID")
                {
                    string sColorID = Document.GetField(str, "ColorID");
                    QUADATIA.UI.Controls.ColorSchemes.CurrentScheme = QUADATIA.UI.Controls.ColorSchemes.FromID(Document.ParseInt(sColorID));
                }
                else if (sColorFlag == "List")
                {
                    string colors = Document.GetField(str, "ColorList");
                    // When the list is empty, the current scheme is left unchanged instead of
                    // being reset.
                    if (colors != "")
                    {
                        string[] color_aa = colors.Split(',');
                        QUADATIA.UI.Controls.ColorSchemes.CurrentScheme = QUADATIA.UI.Controls.ColorScheme.FromColors(color_aa);
                    }
                }
                else
                {
                    QUADATIA.UI.Controls.ColorSchemes.CurrentScheme = QUADATIA.UI.Controls.ColorSchemes.FromID(0);
                }

                this.LastDatumName = Document.GetField(str, "LastDatumName");
                #endregion
            }
            if (version >= 2)
            {
                #region 2
                // These keys use double.Parse, which throws FormatException on an empty or
                // non-numeric value. That exception leaves LoadConfig, so later blocks and
                // CheckHistoryList do not run. The numbers are parsed with the current culture,
                // matching how SaveConfig formats them.
                Document.SurveySet.HRMSTolerance = double.Parse(Document.GetField(str, "HRMSTolerance"));
                Document.SurveySet.VRMSTolerance = double.Parse(Document.GetField(str, "VRMSTolerance"));
                Document.SurveySet.StakeTolerance = double.Parse(Document.GetField(str, "StakeTolerance"));
                Document.SurveySet.StakeReminderTolerance = double.Parse(Document.GetField(str, "StakeReminderTolerance"));
                Document.SurveySet.RoadProjectionGoal = double.Parse(Document.GetField(str, "RoadProjectionGoal"));
                // The enum is stored as its integer value, because SaveConfig writes
                // (int)SolutionTolerance.
                Document.SurveySet.SolutionTolerance = (GpsPositionType)Document.ParseInt(Document.GetField(str, "SolutionTolerance"));
                Document.SurveySet.CrossSectionSurveyTolerance = double.Parse(Document.GetField(str, "CrossSectionSurveyTolerance"));
                #endregion 
            }
            if (version >= 3)
            {
                #region 3
                if (Document.GetField(str, "SpeedForStart") == "1")
                {
                    SpeedForStart = true;
                }
                else
                {
                    SpeedForStart = false;
                }
                #endregion 
            }
            if (version >= 4)
            {
                #region 4
                // BLHorXYH is stored as an integer, not as a 1/0 flag like the other keys in this
                // block.
                Document.SurveySet.BLHorXYH = Document.ParseInt(Document.GetField(str, "IsDispBLH_XYH"));
                Document.SurveySet.IsPrintName = Document.GetField(str, "IsPrintName") == "1";
                Document.SurveySet.IsPringDescription = Document.GetField(str, "IsPringDescription") == "1";
                Document.SurveySet.IsRoadProjection = Document.GetField(str, "IsRoadProjection") == "1";
                Document.SurveySet.IsSoundon = Document.GetField(str, "IsSoundon") == "1";
                Document.SurveySet.IsAutoFocusCurrent = Document.GetField(str, "IsAutoFocusCurrent") == "1";
                Document.SurveySet.IsKeepFocusCurrent = Document.GetField(str, "IsKeepFocusCurrent") == "1";
                Document.SurveySet.IsRobustAzimuth = Document.GetField(str, "IsRobustAzimuth") == "1";
                Document.SurveySet.IsWalkingDirection = Document.GetField(str, "IsWalkingDirection") == "1";
                // The key "IsStakeStringByUpDn" maps to IsStakeStringByNorthEast. SaveConfig uses
                // the same key, so the two must stay matched.
                Document.SurveySet.IsStakeStringByNorthEast = Document.GetField(str, "IsStakeStringByUpDn") == "1";
                #endregion
            }
            if (version >= 5)
            {
                #region 5
                // The field is passed as an out argument, so it is replaced by whatever TryParse
                // assigns even when parsing fails. The return value is ignored.
                GpsAntenna.TryParse(Document.GetField(str, "AntennaRover"), out AntRover);
                GpsAntenna.TryParse(Document.GetField(str, "AntennaBase"), out AntBase);
                #endregion
            }
            if (version >= 6)
            {
                #region 6
                // The value is a comma list such as "3,7", which SaveConfig writes. An empty value
                // adds nothing. Items are added to the static StoreIndex list without clearing it
                // first.
                string indexs = Document.GetField(str, "StoreIndex");
                if (indexs.Length > 0)
                {
                    string[] index = indexs.Split(',');
                    if (index.Length > 0)
                    {
                        foreach (string ii in index)
                        {
                            QUADATIA.Data.StorePoint.StoreIndex.Add(Document.ParseInt(ii));
                        }
                    }
                }
                #endregion
            }
            if (version >= 7)
            {
                #region 7
                // The import lists use the same comma format as StoreIndex. Each one is added to
                // its static list without clearing it first.
                string controlIds = Document.GetField(str, "ControlImportList");
                if (controlIds.Length > 0)
                {
                    string[] Ids = controlIds.Split(',');
                    if (Ids.Length > 0)
                    {
                        foreach (var item in Ids)
                        {
                            QUADATIA.Data.ControlPoint.ControlImportList.Add(Document.ParseInt(item));
                        }
                    }
                }
                string stakeIds = Document.GetField(str, "StakeImportList");
                if (stakeIds.Length > 0)
                {
                    string[] Ids = stakeIds.Split(',');
                    if (Ids.Length > 0)
                    {
                        foreach (var item in Ids)
                        {
                            QUADATIA.Data.StakePoint.StakeImportList.Add(Document.ParseInt(item));
                        }
                    }
                }

                #endregion
            }
            if (version >= 8)
            {
                #region 8
                // The encryption context is changed in place on the current Document project data.
                // IsUsing is always reset to false, whatever was saved, and the file is loaded
                // only if the saved path still exists.
                EncryptContext ec = Document.ProjectData.PosConvert.EC;
                ec.ActiveCode = Document.GetField(str, "QUADATIA_Quadatia_PosConvert_EC_ActiveCode");
                ec.FilePath = Document.GetField(str, "QUADATIA_Quadatia_PosConvert_EC_FilePath");
                ec.Quadatia_UsingType = Document.ParseInt(Document.GetField(str, "QUADATIA_Quadatia_PosConvert_EC_Quadatia_UsingType"));
                ec.quadatia_L0 = Document.ParseDouble(Document.GetField(str, "QUADATIA_Quadatia_PosConvert_EC_quadatia_L0"));
                ec.IsUsing = false;
                if (File.Exists(ec.FilePath))
                {
                    ec.Load(ec.FilePath);
                }
                #endregion
            }
            if (version >= 9)
            {
                #region 9
                // This goes through the MessageMode setter, so Document.Gps also gets the loaded
                // mode.
                this.MessageMode = Document.GetField(str, "MessageMode") == "1";
                #endregion
            }
            if (version >= 10)
            {
                #region 10
                // These keys fill Document.SurveySet.AverageLimit, mostly through
                // Document.ParseInt and ParseDouble. Their short names, such as "lowType" and
                // "IsLimtRMS", must match the ones SaveConfig writes.
                Document.SurveySet.AverageLimit.IsReachTime = Document.GetField(str, "IsLimtAverageTime") == "1";
                Document.SurveySet.AverageLimit.TimeCount = Document.ParseInt(Document.GetField(str, "AverageTimeCount"));
                Document.SurveySet.AverageLimit.IsEachPosType = Document.GetField(str, "IsSinglePosType") == "1";
                Document.SurveySet.AverageLimit.LowType = (GpsPositionType)Document.ParseInt(Document.GetField(str, "lowType"));
                Document.SurveySet.AverageLimit.IsReachRMS = Document.GetField(str, "IsLimtRMS") == "1";
                Document.SurveySet.AverageLimit.DeltaX = Document.ParseDouble(Document.GetField(str, "DeltaX"));
                Document.SurveySet.AverageLimit.DeltaY = Document.ParseDouble(Document.GetField(str, "DeltaY"));
                Document.SurveySet.AverageLimit.DeltaH = Document.ParseDouble(Document.GetField(str, "DeltaH"));
                this.IsUpdataControlPtLib = Document.GetField(str, "IsAddControlLib") == "1";
                this.IsUpdataStakePtLib = Document.GetField(str, "IsAddStakeLib") == "1";
                #endregion
            }
            if (version >= 11)
            {
                #region 11
                // The value is written to Document.EnvironmentSet, not to this object, and
                // SaveConfig reads it back from the same place.
                Document.EnvironmentSet.IsAllPtInline = Document.GetField(str, "IsAllPtInline") == "1";
                #endregion
            }
            if (version >= 12)
            {
                #region 12
                Document.SurveySet.IsStakeNearestPoint = (Document.GetField(str, "IsStakeNearestPoint") == "1");
                Document.SurveySet.IsStationOFstakepointName = (Document.GetField(str, "IsStationOFstakepointName") == "1");
                // An empty value keeps the current index (3, 4 or 1 by default). A non-empty value
                // goes through int.Parse, which throws on non-numeric text.
                string sType = Document.GetField(str, "BLFormatIndex");
                if (sType != string.Empty)
                {
                    Document.EnvironmentSet.BLFormatIndex = int.Parse(sType);
                }
                sType = Document.GetField(str, "PrecisionIndex");
                if (sType != string.Empty)
                {
                    Document.EnvironmentSet.PrecisionIndex = int.Parse(sType);
                }
                sType = Document.GetField(str, "SplitterIndex");
                if (sType != string.Empty)
                {
                    Document.EnvironmentSet.SplitterIndex = int.Parse(sType);
                }

                #endregion
            }
            if (version >= 13)
            {
                #region 13
                IsShowHpcConfig = Document.GetField(str, "IsShowHpcConfig") == "1";
                // The saved text comes from the "yyyy-MM-dd HH:mm:ss" format in SaveConfig. When
                // it is missing, the time of loading is used instead.
                string time = Document.GetField(str, "CoordTime");
                if (!string.IsNullOrEmpty(time))
                {
                    CoordTime = Document.ParseDateTime(time);
                }
                else
                {
                    CoordTime = DateTime.Now;
                }
                #endregion
            }
            if (version >= 14)
            {
                #region 14
                Document.SurveySet.IsReCountCrossPtByStation = Document.GetField(str, "IsReCountCrossPtByStation") == "1";
                // double.Parse again, so an empty or malformed CrossPtSideValue throws before
                // CheckHistoryList runs.
                Document.SurveySet.CrossPtSideValue = double.Parse(Document.GetField(str, "CrossPtSideValue"));
                #endregion
            }
            // History entries whose project file is gone are removed only after every block has
            // been applied. True is returned even when some blocks were skipped because of an
            // older version.
            this.CheckHistoryList();
            return true;
        }

        /// <summary>
        /// 保存本地配置信息
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// <for>
        /// v1	完全允许 2008-12-09
        /// v2	完全允许	2008-12-10	添加限制公差
        /// v3	完全允许	2008-12-28	添加“秒开启功能”的是否开启状态
        /// v4	完全允许	2009-01-08	添加显示BLH还是XYH
        /// v5	完全允许	2009-01-08	添加保存橡皮杆，固定杆
        /// v6	完全允许	2009-05-16	添加断点重测保存指针
        /// v7	完全允许	2009-05-17	添加保存导表点号
        /// v8	完全允许	2009-05-17	添加线路投影中的保存椭球信息
        /// v9	完全允许	2009-05-19	添加消息模式是否开启
        /// v10 完全允许 2009-05-19	添加脉冲计数法是否开启
        /// v11 完全允许 2009-05-19	添加线路投影，测试的工程文件是否创建状态
        /// v12 完全允许 2009-06-23	添加坐标输出样式的保存
        /// v13 完全允许 2009-10-10	添加Hpc界面是否显示，解算Hpc坐标的时间
        /// </for>
        /// </remarks>
        public bool SaveConfig()
        {
            // File.CreateText replaces the whole file, so any key not written below is lost from
            // the saved config.
            string configPath = ApplicationPath + @"\config";
            StringBuilder st = new StringBuilder();

            // Every key that LoadConfig reads for blocks 1 to 14 is written below, though not in
            // block order, so a saved file reloads all blocks.
            st.Append("Version=14\r\n");

            #region 1
            // Empty entries are removed from the list itself, and i advances only for kept
            // entries, so the keys stay consecutive. For example, ["A", "", "B"] becomes ["A",
            // "B"] and writes HistoryPrj0=A and HistoryPrj1=B, which LoadConfig needs because it
            // stops at the first gap.
            int i = 0;
            while (i < this.HistoryPrjList.Count)
            {
                if (this.HistoryPrjList[i] == string.Empty)
                {
                    this.HistoryPrjList.RemoveAt(i);
                }
                else
                {
                    st.Append(string.Format("HistoryPrj{0}={1}\r\n", i, this.HistoryPrjList[i]));
                    i++;
                }
            }

            st.Append(string.Format("VirtualKeyBoard={0}\r\n", (this.IsUsingVirtualKeyBoard == true) ? 1 : 0));
            st.Append(string.Format("SpeedForStart={0}\r\n", (this.SpeedForStart == true) ? 1 : 0));
            st.Append(string.Format("IsUsingAccelerator={0}\r\n", (QUADATIA.UI.Controls.AcceleratorManager.Enabled == true) ? 1 : 0));

            QUADATIA.UI.Controls.ColorScheme colorScheme = QUADATIA.UI.Controls.ColorSchemes.CurrentScheme;
            if (colorScheme.IsCustomScheme)
            {
                st.Append("ColorFlag=List\r\nColorList=");
                for (int ii = 0; ii < QUADATIA.UI.Controls.ColorScheme.NumberOfColors; ii++)
                {
                    // "X6" on an ARGB value pads to at least six hex digits. An opaque colour has
                    // a set alpha byte, so it prints as eight digits, for example opaque red as
                    // "FFFF0000".
                    st.Append(QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ColorList[ii].ToArgb().ToString("X6"));
                    // A comma separates the colours and CRLF ends the line, which gives the
                    // "ColorList" value.
                    st.Append(ii == QUADATIA.UI.Controls.ColorScheme.NumberOfColors - 1 ? "\r\n" : ",");
                }
            }
            else
            {
                // A built-in scheme is saved by its ID alone, which LoadConfig passes to
                // ColorSchemes.FromID.
                st.Append("ColorFlag=ID\r\nColorID=" + QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.SchemeID.ToString() + "\r\n");
            }


            st.Append(string.Format("LastDatumName={0}\r\n", this.LastDatumName));
            st.Append(string.Format("AntennaRover={0}\r\n", this.AntRover.ToString()));
            st.Append(string.Format("AntennaBase={0}\r\n", this.AntBase.ToString()));
            #endregion

            #region 2

            // The doubles are formatted with the current culture, and LoadConfig parses them with
            // double.Parse in the same culture. Changing the culture between a save and a load can
            // change how they are read.
            st.Append(string.Format("HRMSTolerance={0}\r\n", Document.SurveySet.HRMSTolerance));
            st.Append(string.Format("VRMSTolerance={0}\r\n", Document.SurveySet.VRMSTolerance));
            st.Append(string.Format("StakeTolerance={0}\r\n", Document.SurveySet.StakeTolerance));
            st.Append(string.Format("StakeReminderTolerance={0}\r\n", Document.SurveySet.StakeReminderTolerance));
            st.Append(string.Format("RoadProjectionGoal={0}\r\n", Document.SurveySet.RoadProjectionGoal));
            // Saved as an integer so that LoadConfig can cast it back to GpsPositionType.
            st.Append(string.Format("SolutionTolerance={0}\r\n", (int)Document.SurveySet.SolutionTolerance));
            st.Append(string.Format("CrossSectionSurveyTolerance={0}\r\n", Document.SurveySet.CrossSectionSurveyTolerance));
            #endregion

            #region 4
            st.Append(string.Format("IsDispBLH_XYH={0}\r\n", Document.SurveySet.BLHorXYH));
            st.Append(string.Format("IsPrintName={0}\r\n", (Document.SurveySet.IsPrintName == true) ? 1 : 0));
            st.Append(string.Format("IsPringDescription={0}\r\n", (Document.SurveySet.IsPringDescription == true) ? 1 : 0));
            st.Append(string.Format("IsRoadProjection={0}\r\n", (Document.SurveySet.IsRoadProjection == true) ? 1 : 0));
            st.Append(string.Format("IsSoundon={0}\r\n", (Document.SurveySet.IsSoundon == true) ? 1 : 0));
            st.Append(string.Format("IsAutoFocusCurrent={0}\r\n", (Document.SurveySet.IsAutoFocusCurrent == true) ? 1 : 0));
            st.Append(string.Format("IsKeepFocusCurrent={0}\r\n", (Document.SurveySet.IsKeepFocusCurrent == true) ? 1 : 0));
            st.Append(string.Format("IsRobustAzimuth={0}\r\n", (Document.SurveySet.IsRobustAzimuth == true) ? 1 : 0));
            st.Append(string.Format("IsWalkingDirection={0}\r\n", (Document.SurveySet.IsWalkingDirection == true) ? 1 : 0));
            st.Append(string.Format("IsStakeStringByUpDn={0}\r\n", (Document.SurveySet.IsStakeStringByNorthEast == true) ? 1 : 0));
            #endregion

            #region 6
            // The indexes are joined with commas and the trailing comma is trimmed, so [3, 7]
            // gives "3,7". An empty list writes "StoreIndex=", which LoadConfig skips.
            string indexs = string.Empty;
            foreach (int index in QUADATIA.Data.StorePoint.StoreIndex)
            {
                indexs = indexs + index.ToString() + ",";
            }
            if (indexs.Length > 0)
            {
                indexs = indexs.Substring(0, indexs.Length - 1);
            }
            st.Append(((string.Format("StoreIndex={0}\r\n", indexs))));
            #endregion
            #region 7
            string ids = string.Empty;
            foreach (int index in QUADATIA.Data.ControlPoint.ControlImportList)
            {
                ids = ids + index.ToString() + ",";
            }
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            st.Append(((string.Format("ControlImportList={0}\r\n", ids))));
            // The buffer is cleared so the stake list does not carry over the control ids.
            ids = string.Empty;
            foreach (int index in QUADATIA.Data.StakePoint.StakeImportList)
            {
                ids = ids + index.ToString() + ",";
            }
            if (ids.Length > 0)
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            st.Append(((string.Format("StakeImportList={0}\r\n", ids))));
            #endregion
            #region 8
            // These are the same four encryption context fields that LoadConfig restores. IsUsing
            // is not saved, because loading always resets it to false.
            EncryptContext ec = Document.ProjectData.PosConvert.EC;
            st.Append(string.Format("QUADATIA_Quadatia_PosConvert_EC_ActiveCode={0}\r\n", ec.ActiveCode));
            st.Append(string.Format("QUADATIA_Quadatia_PosConvert_EC_FilePath={0}\r\n", ec.FilePath));
            st.Append(string.Format("QUADATIA_Quadatia_PosConvert_EC_Quadatia_UsingType={0}\r\n", ec.Quadatia_UsingType));
            st.Append(string.Format("QUADATIA_Quadatia_PosConvert_EC_quadatia_L0={0}\r\n", ec.quadatia_L0));
            #endregion
            st.Append(string.Format("MessageMode={0}\r\n", this.MessageMode == true ? 1 : 0));
            #region 10
            st.Append(string.Format("IsLimtAverageTime={0}\r\n", Document.SurveySet.AverageLimit.IsReachTime == true ? 1 : 0));
            st.Append(string.Format("AverageTimeCount={0}\r\n", Document.SurveySet.AverageLimit.TimeCount));
            st.Append(string.Format("IsSinglePosType={0}\r\n", Document.SurveySet.AverageLimit.IsEachPosType == true ? 1 : 0));
            st.Append(string.Format("lowType={0}\r\n", (int)Document.SurveySet.AverageLimit.LowType));
            st.Append(string.Format("IsLimtRMS={0}\r\n", Document.SurveySet.AverageLimit.IsReachRMS == true ? 1 : 0));
            st.Append(string.Format("DeltaX={0}\r\n", Document.SurveySet.AverageLimit.DeltaX));
            st.Append(string.Format("DeltaY={0}\r\n", Document.SurveySet.AverageLimit.DeltaY));
            st.Append(string.Format("DeltaH={0}\r\n", Document.SurveySet.AverageLimit.DeltaH));
            st.Append(string.Format("IsAddControlLib={0}\r\n", this.IsUpdataControlPtLib == true ? 1 : 0));
            st.Append(string.Format("IsAddStakeLib={0}\r\n", this.IsUpdataStakePtLib == true ? 1 : 0));
            #endregion
            #region 11
            // Like LoadConfig, this reads from Document.EnvironmentSet, not from this object.
            st.Append(string.Format("IsAllPtInline={0}\r\n", Document.EnvironmentSet.IsAllPtInline == true ? 1 : 0));
            #endregion
            #region 12
            st.Append(String.Format("IsStakeNearestPoint={0}\r\n", Document.SurveySet.IsStakeNearestPoint == true ? 1 : 0));
            st.Append(String.Format("IsStationOFstakepointName={0}\r\n", Document.SurveySet.IsStationOFstakepointName == true ? 1 : 0));
            st.Append(String.Format("BLFormatIndex={0}\r\n", this.BLFormatIndex.ToString()));
            st.Append(String.Format("PrecisionIndex={0}\r\n", this.PrecisionIndex.ToString()));
            st.Append(String.Format("SplitterIndex={0}\r\n", this.SplitterIndex.ToString()));
            #endregion
            #region 13
            st.Append(String.Format("IsShowHpcConfig={0}\r\n", this.IsShowHpcConfig == true ? 1 : 0));
            // This fixed pattern is the text that LoadConfig passes to Document.ParseDateTime.
            st.Append(String.Format("CoordTime={0}\r\n", this.CoordTime.ToString("yyyy-MM-dd HH:mm:ss")));
            #endregion
            #region 14
            st.Append(String.Format("IsReCountCrossPtByStation={0}\r\n", Document.SurveySet.IsReCountCrossPtByStation == true ? 1 : 0));
            st.Append(String.Format("CrossPtSideValue={0}\r\n", Document.SurveySet.CrossPtSideValue));
            #endregion
            TextWriter tw = File.CreateText(configPath);
            tw.Write(st.ToString());
            tw.Close();

            // True is returned once the file has been written. An I/O failure throws instead of
            // returning false.
            return true;
        }
        #endregion

        #region 程序日志函数
        /// <summary>
        /// 日志文件的打开方式和打开数据
        /// </summary>
        /// <param name="logText">要插入日志文件的文本数据</param>
        public bool LogWrite(string logText)
        {
            TextWriter tw = null;

            // Each call opens, writes and closes the file, so the text reaches the file on every
            // call. LogWrite adds no line ending, so consecutive calls join on one line.
            if (File.Exists(logFileName))
            {
                tw = File.AppendText(logFileName);
            }
            else
            {
                tw = File.CreateText(logFileName);
            }
            tw.Write(logText);
            tw.Close();
            return true;
        }

        /// <summary>
        /// 日志文件的打开方式和打开数据
        /// </summary>
        /// <param name="logText">要插入日志文件的文本数据</param>
        public bool LogWriteLine(string logText)
        {
            TextWriter tw = null;

            if (File.Exists(logFileName))
            {
                tw = File.AppendText(logFileName);
            }
            else
            {
                tw = File.CreateText(logFileName);
            }
            // Unlike LogWrite, this ends the text with a line terminator.
            tw.WriteLine(logText);
            tw.Close();
            return true;
        }

        /// <summary>
        /// 写入程序崩溃信息
        /// </summary>
        /// <param name="ex">异常对象</param>
        public void AppendLog(Exception ex)
        {
            // Crash details go to "Log.txt", which is separate from the ProgramLog.txt that
            // LogWrite uses. The date and time, stack trace, message and current project name are
            // added in that order.
            string logFile = QUADATIA.QUADATIA_IO.CurrentPath + @"\Log.txt";

            QUADATIA.QUADATIA_IO.AppendStringToFile(logFile, string.Format("程序日期：{0}，时间：{1}",
                DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString()), true);
            QUADATIA.QUADATIA_IO.AppendStringToFile(logFile, ex.StackTrace, true);
            QUADATIA.QUADATIA_IO.AppendStringToFile(logFile, ex.Message, true);
            QUADATIA.QUADATIA_IO.AppendStringToFile(logFile, this.ProjectName, true);
            // MessageBox.Show is modal, so the caller waits here until the user closes the box.
            MessageBox.Show(Resources.hTakeqNdsI());
        }

       

        #endregion

        #region 历史工程
        /// <summary>
        /// 更新历史工程设置列表
        /// </summary>
        /// <param name="projectName">工程名称</param>
        public void AddToProjectHistoryList(string projectName)
        {
            // An existing name is moved to the front instead of being duplicated. For example,
            // adding B to [A, B, C] gives [B, A, C], and adding D then gives [D, B, A, C]. The
            // list has no length limit.
            if (this.HistoryPrjList.Contains(projectName))
            {
                int index = this.HistoryPrjList.IndexOf(projectName);
                this.HistoryPrjList.RemoveAt(index);
            }
            this.HistoryPrjList.Insert(0, projectName);
        }

        /// <summary>
        /// 查历史工程列表是否存在
        /// </summary>
        public void CheckHistoryList()
        {
            // Each entry is checked against ProjectRoot\Project<name>.xml, the same pattern as
            // ProjectFullPath. i advances only when an entry is kept, so [A, B] with B's file
            // missing becomes [A].
            int i = 0;
            string path;
            while (i < this.HistoryPrjList.Count)
            {
                path = string.Format(@"{0}\Project{1}.xml",
                   this.ProjectRoot, this.HistoryPrjList[i]);
                if (File.Exists(path) == false)
                {
                    this.HistoryPrjList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }
        #endregion

        #region 获取系统信息

        #region 系统信息变量
        /// <summary>
        /// 电源信息
        /// </summary>
        public QUADATIA.Win32.Win32API.SYSTEM_POWER_STATUS powerStatus;

        /// <summary>
        /// 内存信息
        /// </summary>
        public QUADATIA.Win32.Win32API.MemoryStatus memstatus;

        /// <summary>
        /// 磁盘空间大小
        /// </summary>
        public long spaceAvailable;

        /// <summary>
        /// 磁盘空间大小
        /// </summary>
        public long spaceTotal;

        /// <summary>
        /// 磁盘空间大小
        /// </summary>
        public long spaceFree;

        #endregion

        /// <summary>
        /// 获取系统信息
        /// </summary>
        public void GetSystemInfo()
        {
            // This fills powerStatus, memstatus and the three disk-space fields through Win32 out
            // parameters. They stay stale until the next call, and PPCBatteryFlag reads from them.
            try
            {
                Win32API.GetSystemPowerStatus(out powerStatus);
                Win32API.GlobalMemoryStatus(out memstatus);
                Win32API.GetDiskFreeSpaceEx(QUADATIA.QUADATIA_IO.CurrentPath, out this.spaceAvailable, out this.spaceTotal, out this.spaceFree);
            }
            catch (ObjectDisposedException)
            {
            }
        }
        #endregion

        #region IDisposable 成员

#pragma warning disable CS1591

        /// <summary>
        /// The config is saved before the GPS is closed. Close is called only when IsConnected
        /// reports a connection.
        /// </summary>
        public void Dispose()
        {
            this.SaveConfig();
            if (Gps.IsConnected)
            {
                Gps.Close();
            }
        }
#pragma warning restore CS1591
        #endregion
    }
}
