/*
 * Holds one survey project's state: coordinate conversion settings, a base station position,
 * regulate and truck points, and several point collections, each backed by its own data file.
 * Create wipes and rebuilds the project directory, writes a datum file, creates empty data files,
 * resets the numbering counters in Document.MySet and Document.SurveySet, and writes the project
 * file. Open reads the project file through LoadProject, loads the collections, derives the next
 * point numbers from the stored points, and fills in control point coordinates. SaveProject always
 * writes version 8 with every key, and LoadProject reads keys by version so older files still
 * open. Close and Dispose save the project file, then close the collections.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using QUADATIA.Win32;
using QUADATIA.CoordLib;
using ElviTor.Properties;

using CoordinateGeometry;

using Data = QUADATIA.Data;

namespace ElviTor
{
    /// <summary>
    /// 工程管理模块。
    /// </summary>
    public class Project : IDisposable
    {
        /// <summary>
        /// 程序名称，大陆版为一电系统
        /// </summary>
        public const string ProgramName = "Elec";
        /// <summary>
        /// 工程坐标转换模块。
        /// </summary>
        public Convertor PosConvert = new Convertor();

        #region "工程中的数据点"
        /// <summary>
        /// 基准的经纬度。
        /// </summary>
        public Data.BLH basePosition = new Data.BLH();

        /// <summary>
        /// 基站名。
        /// </summary>
        public string baseName = Resources.BaseName;

        /// <summary>
        /// 调整点
        /// </summary>
        public Data.RegulatePoint Regulate = new Data.RegulatePoint();

        //路由点
        public Data.TruckPoint truckpt = new Data.TruckPoint();

        /// <summary>
        /// 正常点数据集。
        /// </summary>
        public Data.StorePointCollection ListStore = new Data.StorePointCollection();
        /// <summary>
        /// 加桩点数据集。
        /// </summary>
        public Data.StakePointCollection ListStake = new Data.StakePointCollection();
        /// <summary>
        /// 控制点数据集。
        /// </summary>
        public Data.ControlPointCollection ListControl = new Data.ControlPointCollection();
        /// <summary>
        /// 电力杆塔数据集（数据库文件）
        /// </summary>
        public PowerPointCollection ListPowerPoint = new PowerPointCollection();
        /// <summary>
        /// 电力线路数据集。
        /// </summary>
        public PowerLineCollection ListLines = new PowerLineCollection();
        /// <summary>
        /// 电力杆塔构架数据集
        /// </summary>
        public PowerFramePointCollection ListPowerFrame = new PowerFramePointCollection();

        /// <summary>
        /// 正常点数据
        /// </summary>
        public Data.StoreTSPCollection listStoreTSP = new QUADATIA.Data.StoreTSPCollection();
        /// <summary>
        /// 横断面点数据集（道路横断面表）。
        /// </summary>
        public Data.CrossSectionPointCollection ListCrossSection = new Data.CrossSectionPointCollection();
        /// <summary>
        /// 坐标显示的小数位数。
        /// </summary>
        public SignificantFigures SignificantFiguresVal = new SignificantFigures();

        #endregion

        /// <summary>
        /// Path of the project file. Create or LoadProject must set it before SaveProject, Close or
        /// Dispose writes to it.
        /// </summary>
        private string projectFilename = string.Empty;

        /// <summary>
        /// Builds the template path by adding a trailing backslash if needed and then "Template\\",
        /// so "C:\\App" becomes "C:\\App\\Template\\". That path is used for both GeoPath and
        /// SysPath; ProjectPath is left unset.
        /// </summary>
        public Project(string ApplicationPath)
        {
            if (!ApplicationPath.EndsWith("\\")) ApplicationPath += "\\";
            ApplicationPath += "Template\\";
            PosConvert.GeoPath = ApplicationPath;
            PosConvert.SysPath = ApplicationPath;
        }

        /// <summary>
        /// Resets every collection and point object to an empty instance. baseName becomes empty
        /// here, not the resource default the field initializer uses.
        /// </summary>
        public Project(string projectpath, string syspath)
        {
            PosConvert = new Convertor();
            Regulate = new Data.RegulatePoint();
            truckpt = new Data.TruckPoint();

            ListStore = new Data.StorePointCollection();
            ListStake = new Data.StakePointCollection();
            ListControl = new Data.ControlPointCollection();
            ListPowerPoint = new PowerPointCollection();
            ListLines = new PowerLineCollection();
            ListPowerFrame = new PowerFramePointCollection();

            listStoreTSP = new QUADATIA.Data.StoreTSPCollection();
            ListCrossSection = new Data.CrossSectionPointCollection();
            basePosition = new Data.BLH();
            baseName = "";
            projectFilename = string.Empty;

            PosConvert.ProjectPath = projectpath;
            PosConvert.GeoPath = projectpath;
            PosConvert.SysPath = Document.GetPath(syspath) + "Template\\";
        }

        /// <summary>
        /// 创建工程。
        /// </summary>
        /// <param name="projectName">工程名。</param>
        /// <param name="projectPath">工程目录。</param>
        /// <param name="dataPath">工程数据目录。</param>
        /// <param name="damName">坐标转换系统。</param>
        /// <returns>成功创建返回true，否则返回false。</returns>
        public bool Create(string projectName, string projectPath, string dataPath, string damName)
        {
            projectPath = Document.GetPath(projectPath);
            dataPath = Document.GetPath(dataPath);
            projectFilename = projectPath + Document.ProjectExtName;

            // The directory is created, deleted recursively with all its contents, then created
            // again, so Create on an existing project directory discards every file in it.
            Directory.CreateDirectory(projectPath);
            if (Directory.Exists(projectPath)) Directory.Delete(projectPath, true);
            Directory.CreateDirectory(projectPath); //创建工程目录
            Directory.CreateDirectory(projectPath);

            PosConvert.ProjectPath = projectPath;

            // With no datum name given, default datum parameters are created and the datum file is
            // named after the project; otherwise the given name names the file. In both cases
            // SelectDatumShow may leave the file and DatumName untouched if the user declines to
            // overwrite.
            if (damName == string.Empty)
            {//若坐标转换系统为空，则进入选择界面
                PosConvert.PanDatumPar = new QUADATIADatumPar();
                SelectDatumShow(projectName);
                PosConvert.LoadCountrysnEllipsoids();
            }
            else
            {
                PosConvert.DatumName = damName;
                SelectDatumShow(damName);
            }

            // Clears any stakeout point, line or road definitions left over from the previous
            // project.
            ReserPointsPropert();//点性格值重置

            //创建正常点文件
            Directory.CreateDirectory(dataPath);
            // The dataPath directory is created first, so each collection can create its
            // default-named file inside it.
            ListStore.CreateFile(dataPath + ListStore.DefaultFileName);
            //创建加桩点文件
            ListStake.CreateFile(dataPath + ListStake.DefaultFileName);
            //创建控制点文件
            ListControl.CreateFile(dataPath + ListControl.DefaultFileName);
            //创建电力杆塔文件
            ListPowerPoint.CreateFile(dataPath + ListPowerPoint.DefaultFileName);
            //创建电力杆塔构架文件
            ListPowerFrame.CreateFile(dataPath + ListPowerFrame.DefaultFileName);
            //创建电力导线缓存文件
            ListLines.CreateFile(dataPath + ListLines.DefaultFileName);
            listStoreTSP.CreateFile(dataPath + listStoreTSP.DefaultFileName);
            ListCrossSection.CreateFile(dataPath + ListCrossSection.DefaultFileName);

            //工程目录下创建工程文件。
            Document.MySet.PresentPtType = PointType.PT_Assist;
            // Numbering restarts for the new project: the J, Z and F series begin at ID 1 with
            // name "001", and the other series begins at ID 1 with an empty name.
            Document.MySet.indexOfGroup = 0;
            Document.MySet.NextMidSectionPowerPt = Document.MySet.PrevMidSectionPowerPt = null;
            Document.MySet.PointJID = 1;
            Document.MySet.PointJName = "001";
            Document.MySet.PointOtherID = 1;
            Document.MySet.PointOtherName = "";
            Document.MySet.PointZID = 1;
            Document.MySet.PointZName = "001";
            Document.MySet.PointFID = 1;
            Document.MySet.PointFName = "001";
            // Regulate and truckpt are replaced with disabled instances, so SaveProject writes
            // them as not in use.
            Regulate = new Data.RegulatePoint();
            Regulate.IsUsing = false;//默认调整不可用。
            truckpt = new Data.TruckPoint();
            truckpt.IsUsing = false;
            //关闭路由
            Document.SurveySet.PointID = 0;
            Document.MySet.PointAllID = 1;

            // Create returns true whenever no exception is thrown, because SaveProject itself only
            // returns true.
            SaveProject();  //保存工程
            return true;
        }

        /// <summary>
        /// 打开工程。
        /// </summary>
        /// <param name="projectName">工程名。</param>
        /// <param name="projectPath">工程目录。</param>
        /// <param name="dataPath">工程数据目录。</param>
        /// <returns>成功创建返回true，否则返回false。</returns>
        public bool Open(string projectName, string projectPath, string dataPath)
        {
            ReserPointsPropert();//点性格值重置

            // The && chain short-circuits. A missing project file loads no collection, and the
            // first LoadFile that returns false stops the loads after it.
            bool result = LoadProject(projectName, projectPath, dataPath) &&
                ListStore.LoadFile() && ListStake.LoadFile() &&
                ListControl.LoadFile() && ListPowerPoint.LoadFile() &&
                ListPowerFrame.LoadFile() && ListLines.LoadFile() && listStoreTSP.LoadFile();
            // Projects made before the cross-section table have no such file; LoadFile then
            // creates an empty one, so its result does not fail the open.
            ListCrossSection.LoadFile();
            
            #region "点名编号"
            // The next store point ID is the ID parsed from the last stored point's name, plus
            // one. If ParseName yields 12, the next point is 13. With no store points, PointID
            // keeps its previous value.
            if (Document.ProjectData.ListStore.Count > 0)
            {
                Data.StorePoint storepoint = Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count - 1];
                Document.ParseName(storepoint.PointName, out Document.SurveySet.PointID, out Document.SurveySet.PointFamilyName);
                Document.SurveySet.PointID++;
            }
            // Scans power points from the end for the last GPS-measured one. If there is none,
            // PointAllID becomes 0. If its name doesn't match the point name pattern,
            // ParsePointName yields 0, so PointAllID becomes 1. With no power points at all,
            // PointAllID is left as it was.
            if (Document.ProjectData.ListPowerPoint.Count > 0)
            {
                PowerPoint powerpoint = null;//最后一个GPS点
                for (int i = Document.ProjectData.ListPowerPoint.Count - 1; i >= 0; i--)
                {
                    if (Document.ProjectData.ListPowerPoint[i].IsFromGPS)
                    {
                        powerpoint = Document.ProjectData.ListPowerPoint[i];
                        break;
                    }
                }
                if (powerpoint == null) Document.MySet.PointAllID = 0;
                else
                {
                    ParsePointName(powerpoint.PointName, out Document.MySet.PointAllID);
                    Document.MySet.PointAllID++;
                }
            }           
            #endregion
            
            #region "计算坐标或经纬度"
            // Each control point keeps the form it was entered in, and the other form is computed
            // through the datum that LoadProject just set up. Points of any other type are left
            // unchanged.
            foreach (Data.ControlPoint cp in Document.ProjectData.ListControl)
            {
                switch (cp.TrueType)
                {
                    case Data.HDPoint.PropertyType.BLH: //输入是经纬度计算坐标
                        Document.BLH2XYh(cp.Blh, ref cp.Xyh);
                        break;
                    case Data.HDPoint.PropertyType.XYZ: //输入是三维坐标计算经纬度
                        Document.xyh2BLH(cp.Xyh, ref cp.Blh);
                        break;
                    default:
                        break;
                }
            }
            #endregion

            // Puts the current point type and group index back to the same starting values Create
            // uses.
            Document.MySet.PresentPtType = PointType.PT_Assist;//呼叫辅助点。
            Document.MySet.indexOfGroup = 0;//当前定位点对应于组内定位时间顺序
            Document.MySet.NextMidSectionPowerPt = Document.MySet.PrevMidSectionPowerPt = null;
            return result;
        }

        /// <summary>
        /// 保存并关闭工程。
        /// </summary>
        /// <returns>成功关闭返回true，否则返回false。</returns>
        public bool Close()
        {
            // The project file is saved first. The && chain stops closing the remaining
            // collections at the first one that returns false.
            return SaveProject() && ListStore.Close() && ListStake.Close() &&
                ListControl.Close() && ListPowerPoint.Close() &&
                ListPowerFrame.Close() && ListLines.Close() && listStoreTSP.Close() && ListCrossSection.Close();
        }

        /// <summary>
        /// 载入工程。
        /// </summary>
        /// <param name="projectName">工程名。</param>
        /// <param name="projectPath">工程目录。</param>
        /// <param name="dataPath">工程数据目录。</param>
        /// <returns>成功创建返回true，否则返回false。</returns>
        public bool LoadProject(string projectName, string projectPath, string dataPath)
        {
            //工程目录下载入工程文件。
            projectFilename = Document.GetPath(projectPath) + Document.ProjectExtName;
            // Returns false when the project file is missing. Only projectFilename has changed by
            // then.
            if (!File.Exists(projectFilename))
            {//如果工程文件不存在，则退出
                return false;
            }

            // All collections share dataPath as their directory, and each keeps its own file name.
            ListStore.FilePath = ListStake.FilePath = ListControl.FilePath = ListPowerPoint.FilePath = ListPowerFrame.FilePath = ListLines.FilePath = listStoreTSP.FilePath = ListCrossSection.FilePath = dataPath;

            TextReader tr = File.OpenText(projectFilename);
            string text = tr.ReadToEnd();
            tr.Close();

            // A Version value that doesn't parse as an integer throws instead of returning false.
            int version = int.Parse(Document.GetField(text, "Version"));
            // Each block reads only the keys that exist from its version on, so a version-N file
            // runs every block up to N. Fields from later blocks keep their current values for
            // older files.
            if (version >= 1)//版本1，读取七参数
            {//读取文件名。
                // SaveProject writes DatumName with a project path prefix, so everything up to the
                // last backslash is stripped here.
                PosConvert.DatumName = DealWithDatumName(Document.GetField(text, "DatumName"));
                ListStore.FileName = Document.GetField(text, "storeFileName");
                ListControl.FileName = Document.GetField(text, "ControlFileName");
                ListStake.FileName = Document.GetField(text, "StakeFileName");
                ListPowerPoint.FileName = Document.GetField(text, "PowerPoint");
                ListPowerFrame.FileName = Document.GetField(text, "ElecFrame");
                ListLines.FileName = Document.GetField(text, "PowerLine");
            }

            //读取调整点
            if (version >= 2)
            {
                // An unparsable Regulate value falls back to a new default point. A parsed one is
                // also cloned into Document.ProjectData.
                if (!Data.RegulatePoint.TryParse(Document.GetField(text, "Regulate"), out Regulate))
                {
                    Regulate = new Data.RegulatePoint();
                }
                else
                {//将当前工程中的调整点写入缓存中
                    Document.ProjectData.Regulate = Regulate.Clone() as Data.RegulatePoint;
                }
            }

            //读取基准经纬度和名称
            if (version >= 3)
            {
                // BasePosition is read as "B,L,H,name", with B and L as degree-minute-second text.
                // Any failure, such as too few parts or a bad number, resets the position to a new
                // BLH and the name to the StationName resource.
                try
                {
                    string[] blh = Document.GetField(text, "BasePosition").Split(",".ToCharArray());
                    Data.Dms.FromString(blh[0], Data.Dms.StringType.GradeMiniSec, true, out basePosition.B);
                    Data.Dms.FromString(blh[1], Data.Dms.StringType.GradeMiniSec, false, out basePosition.L);
                    basePosition.H = double.Parse(blh[2]);
                    baseName = blh[3];
                }
                catch
                {
                    basePosition = new Data.BLH();
                    baseName = Resources.StationName;
                }
            }

            //读取电力杆塔的版本
            if (version >= 4)
            {
                // PowerPoint.Version is static, so it applies to all power points.
                // frmConfigElcDataType also reads and changes it.
                PowerPoint.Version = int.Parse(Document.GetField(text, "PowerPointVersion"));
            }

            // Files older than version 5 get the fixed TSP file name "zzpoint.zdz", and that file
            // is saved at once, before Open calls LoadFile on it.
            if (version >= 5)//zz点文件
            {
                listStoreTSP.FileName = Document.GetField(text, "storeTSPName");
                // The cross-section file name is an optional entry; without it the default name is
                // kept.
                string crossSectionName = Document.GetField(text, "CrossSectionFileName");
                // An empty value keeps the cross-section collection's current file name.
                if (crossSectionName.Length > 0)
                {
                    ListCrossSection.FileName = crossSectionName;
                }
            }
            else
            {
                listStoreTSP.FileName = "zzpoint.zdz";
                listStoreTSP.SaveFile();
            }

            if (version >= 6)
            {
                Document.MySet.IsPrintPowerPtLib = Document.GetField(text, "IsPrintPowerPtLib") == "1";
                // Codes 1, 2 and 3 map to J and Z, J only and Z only; any other number means all.
                // SaveProject writes 0 for any value outside those three, so it reads back as
                // Dppt_All.
                int power = int.Parse(Document.GetField(text, "DrawPowerPointTypes"));
                switch (power)
                {
                    case 1: Document.MySet.DrawPowerPointTypes = MySetting.Dppt_JandZ; break;
                    case 2: Document.MySet.DrawPowerPointTypes = MySetting.Dppt_JOnly; break;
                    case 3: Document.MySet.DrawPowerPointTypes = MySetting.Dppt_ZOnly; break;
                    default: Document.MySet.DrawPowerPointTypes = MySetting.Dppt_All; break;
                }
            }

            if (version >= 7)
            {
                // Only the exact text "1" reads as true; any other value, including an empty one,
                // is false.
                Document.SurveySet.IsPrintStorePtLib = Document.GetField(text, "IsPrintStorePtLib") == "1";
                Document.SurveySet.IsPrintStakePtLib = Document.GetField(text, "IsPrintStakePtLib") == "1";
                Document.SurveySet.IsPrintControlPtLib = Document.GetField(text, "IsPrintControlPtLib") == "1";
                Document.MySet.IsDrawAllLines = Document.GetField(text, "IsDrawAllLines") == "1";
                Document.MySet.IsDrawAllLegs = Document.GetField(text, "IsDrawAllLegs") == "1";
            }

            if (version >= 8)
            {
                // The key is spelled "Trunkpoint" both here and in SaveProject, so the two must
                // change together. Parsing follows the same fallback-or-clone pattern as Regulate.
                if (!Data.TruckPoint.TryParse(Document.GetField(text, "Trunkpoint"), out truckpt))
                {
                    truckpt = new Data.TruckPoint();
                }
                else
                {
                    Document.ProjectData.truckpt = truckpt.Clone() as Data.TruckPoint;
                }
            }
            PosConvert.ProjectPath = projectPath;
            // If the datum cannot be loaded from the project directory, SelectDatumShow writes a
            // datum file under the current DatumName, asking first if one already exists.
            // LoadProject returns true in either case.
            if (!PosConvert.Load())
            {
                SelectDatumShow(PosConvert.DatumName);
            }
            return true;
        }

        /// <summary>
        /// 保存工程。
        /// </summary>
        /// <returns>成功保存返回true，否则返回false。</returns>
        public bool SaveProject()
        {
            // The whole text is built first, then written over the old file. Key spellings must
            // match the names LoadProject reads.
            StringBuilder text = new StringBuilder();
            const string seperator = ",";
            text.Append("[Out] , [Version]=8\r\n");
            text.Append("[File]\r\n");
            // The DatumName value is prefixed with the project path. LoadProject strips it again
            // with DealWithDatumName.
            text.Append(string.Format("[DatumName]  = {0}\r\n", Document.GetPath(Document.EnvironmentSet.ProjectName) + PosConvert.DatumName));
            text.Append(string.Format("[storeFileName] = {0}\r\n", ListStore.FileName));
            text.Append(string.Format("[ControlFileName]   = {0}\r\n", ListControl.FileName));
            text.Append(string.Format("[StakeFileName]   = {0}\r\n", ListStake.FileName));
            text.Append(string.Format("[PowerPoint]   = {0}\r\n", ListPowerPoint.FileName));
            text.Append(string.Format("[ElecFrame]   = {0}\r\n", ListPowerFrame.FileName));
            text.Append(string.Format("[PowerLine]   = {0}\r\n", ListLines.FileName));
            text.Append(string.Format("[Regulate]   = {0}\r\n", Regulate.ToString()));
            text.Append(string.Format("[Trunkpoint]   = {0}\r\n", truckpt.ToString()));
            text.Append(string.Format("[storeTSPName]={0}\r\n", listStoreTSP.FileName));
            text.Append(string.Format("[CrossSectionFileName]={0}\r\n", ListCrossSection.FileName));
            // Written as "B,L,H,name" with H to three decimals, for example "...,...,52.300,Base".
            // LoadProject reads only the fourth comma-separated part, so a base name containing a
            // comma loses its text after that comma.
            text.Append(string.Format("[BasePosition] = {0}\r\n", string.Format("{0}{1}{2}{1}{3}{4}{5}",
                Data.Dms.ToString(basePosition.B, Data.Dms.StringType.GradeMiniSec, true, true),
                seperator,
                Data.Dms.ToString(basePosition.L, Data.Dms.StringType.GradeMiniSec, true, false),
                basePosition.H.ToString("#0.000"),
                seperator,
                baseName)));
            text.Append(string.Format("[PowerPointVersion] = {0}\r\n", PowerPoint.Version));
            text.Append(string.Format("[IsPrintPowerPtLib] = {0}\r\n", Document.MySet.IsPrintPowerPtLib ? 1 : 0));
            // 0 stands for Dppt_All and for any value outside the three named settings.
            int type1 = 0;
            if (Document.MySet.DrawPowerPointTypes == MySetting.Dppt_JandZ) type1 = 1;
            else if (Document.MySet.DrawPowerPointTypes == MySetting.Dppt_JOnly) type1 = 2;
            else if (Document.MySet.DrawPowerPointTypes == MySetting.Dppt_ZOnly) type1 = 3;
            text.Append(String.Format("[DrawPowerPointTypes] = {0}\r\n", type1));
            text.Append(String.Format("[IsPrintStorePtLib] = {0}\r\n", Document.SurveySet.IsPrintStorePtLib ? 1 : 0));
            text.Append(String.Format("[IsPrintStakePtLib] = {0}\r\n", Document.SurveySet.IsPrintStakePtLib ? 1 : 0));
            text.Append(String.Format("[IsPrintControlPtLib] = {0}\r\n", Document.SurveySet.IsPrintControlPtLib ? 1 : 0));
            text.Append(String.Format("[IsDrawAllLines] = {0}\r\n", Document.MySet.IsDrawAllLines ? 1 : 0));
            text.Append(String.Format("[IsDrawAllLegs] = {0}\r\n", Document.MySet.IsDrawAllLegs ? 1 : 0));
            // The StreamWriter overwrites the file. I/O errors throw, so SaveProject never returns
            // false.
            TextWriter tw = new StreamWriter(projectFilename, false);
            tw.Write(text.ToString());
            tw.Close();
            return true;
        }

        /// <summary>
        /// 选择工程坐标转换系统。
        /// </summary>
        /// <param name="f">工程坐标转换系统名称。</param>
        void SelectDatumShow(string f)
        {
            // The datum file is the project directory plus f plus ".cpd". A new file is written
            // straight away. An existing one is overwritten only if the user answers Yes; on No,
            // both the file and DatumName stay unchanged.
            string path = Document.GetPath(PosConvert.ProjectPath);
            path = path + f + ".cpd";
            if (!File.Exists(path))
            {   //文件不存在,则将系统文件复制到工程目录
                Save7Datum(path);
            }
            else
            {
                DialogResult r = MessageBox.Show(path + Resources.AlreadyExists, Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (r != DialogResult.Yes) return;
                Save7Datum(path);
            }
            PosConvert.DatumName = f;   //工程坐标系统名称。
        }

        /// <summary>
        /// 将七参数写入文件。
        /// </summary>
        /// <param name="t">七参数文件路径。</param>
        void Save7Datum(string t)
        {
            // Writes the current PanDatumPar parameters to the file at t, passing a null reader.
            StreamWriter tw = new StreamWriter(t);
            StreamReader tr = null;
            PosConvert.PanDatumPar.DataTextOut(tw, tr, true);
            tw.Close();
        }

        /// <summary>
        /// Returns the trimmed text after the last backslash, so "D:\\Proj\\Beijing54 " gives
        /// "Beijing54". With no backslash, or one only at index 0, the whole trimmed string is
        /// returned, so "\\abc" stays "\\abc".
        /// </summary>
        string DealWithDatumName(string datumname)
        {
            int index;
            index = datumname.LastIndexOf("\\");
            if (index <= 0)
            {
                return datumname.Trim();
            }
            return datumname.Substring(index + 1).Trim();
        }

        /// <summary>
        /// Clears the stakeout definitions (point, line, road and sections) so they don't carry
        /// over between projects.
        /// </summary>
        void ReserPointsPropert()//重置点属性
        {
            Document.SurveySet.IsStakePointDefined = false;
            Document.SurveySet.IsStakeLineDefined = false;
            Document.SurveySet.IsStakeRoadDefined = false;
            Document.SurveySet.StakingPointPoint = new Data.StakePointPoint();
            Document.SurveySet.StakingSection.Sections = null;
        }

        /// <summary>
        /// Disposing goes through Close, so it also rewrites the project file, and Close's result
        /// is ignored.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Matches the name against Document.PointNameExp and parses the named "ID" group. With no
        /// match, or an ID that doesn't parse as an int, pointID is 0 and the method returns false.
        /// </summary>
        bool ParsePointName(string title, out int pointID)
        {
            try
            {
                Match match = Regex.Match(title, Document.PointNameExp);
                if (match.Success)
                {
                    pointID = Int32.Parse(match.Groups["ID"].Value);
                }
                else
                {
                    pointID = 0;
                }
                return match.Success;
            }
            catch
            {
                pointID = 0;
                return false;
            }
        }

        /// <summary>
        /// True only when the store, power point and TSP collections are all empty. Stake, control,
        /// frame, line and cross-section data are not counted.
        /// </summary>
        public bool SaveLibIsEmpty
        {
            get { return ListStore.Count == 0 && ListPowerPoint.Count == 0 && listStoreTSP.Count==0; }
        }
    }
}
