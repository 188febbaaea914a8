/*
 * Holds a survey project's state, meaning datum conversion, adjustment and rover marker settings,
 * the base station position and four point collections, and reads or writes it as a key=value text
 * file named project.prj. Create empties and rebuilds the project folder, writes a datum file and
 * new data files, then saves. Open clears staking state in Document.SurveySet, loads the prj and
 * each collection, then continues point numbering and fills control point coordinates. LoadProject
 * reads fields gated by the file's version, 1 to 4, while SaveProject always writes version 4.
 * PrjFileName must be set by Create or LoadProject before SaveProject, Close or Dispose run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.Data;

namespace ElviTor {

    /// <summary>
    /// 工程文件操作C#版本。
    /// </summary>
    public class Project : IDisposable {
        /// <summary>
        /// 整个项目的总名称
        /// 包括坐标变换、数据存储、程序参数、操作记录
        /// </summary>
        public const string ProgramName = "Railway";

        // 数据区空间判断
        public bool SaveLibIsEmpty { get { return ListStore.Count == 0; } }

        /// <summary>
        /// 基准设置所有参数
        /// </summary>
        public Convertor PosConvert = new Convertor();

        /// <summary>
        /// 调节参数
        /// </summary>
        public RegulatePoint Regulate = new RegulatePoint();

        /// <summary>
        /// 测量标志点，代替原来的屏幕注记的十字
        /// </summary>
        public TruckPoint truckpt = new TruckPoint();

        /// <summary>
        /// 点存储设置库
        /// </summary>
        public StorePointCollection ListStore = new StorePointCollection();

        /// <summary>
        /// 坐标放样数据库
        /// </summary>
        public StakePointCollection ListStake = new StakePointCollection();

        /// <summary>
        /// 控制点库
        /// </summary>
        public ControlPointCollection ListControl = new ControlPointCollection();

        /// <summary>
        /// 横断面点库
        /// </summary>
        public CrossSectionPointCollection ListCrossSection = new CrossSectionPointCollection();

        public BLH basePosition = new BLH();
        public string baseName = "";

        /// <summary>
        /// Path of project.prj, set by Create and LoadProject and written by SaveProject.
        /// </summary>
        private string PrjFileName = String.Empty;

        /// <summary>
        /// 为加载投影还原库使用
        /// </summary>
        public Project(string ApplicationPath) {
            // GeoPath and SysPath both point at the shared project folder under the application
            // path; ProjectPath stays unset until Create or LoadProject.
            ApplicationPath = Document.GetPath(ApplicationPath);
            ApplicationPath += "工程管理\\Document\\Project";
            PosConvert.GeoPath = ApplicationPath;
            PosConvert.SysPath = ApplicationPath;
        }

        /// <summary>
        /// 为DasTool测区转换工具，需要指定测区文件夹和转换里的系统文件夹
        /// </summary>
        public Project(string projectpath, string syspath) {
            // Every member is rebuilt, the base name defaults to "基站" as in the LoadProject
            // fallback, ProjectPath and GeoPath use the given project folder and SysPath the
            // system folder.
            PosConvert = new Convertor();
            Regulate = new RegulatePoint();
            truckpt = new TruckPoint();
            ListStore = new StorePointCollection();
            ListStake = new StakePointCollection();
            ListControl = new ControlPointCollection();
            ListCrossSection = new CrossSectionPointCollection();
            basePosition = new BLH();
            baseName = "基站";
            PrjFileName = String.Empty;
            PosConvert.ProjectPath = projectpath;
            PosConvert.GeoPath = projectpath;
            PosConvert.SysPath = Document.GetPath(syspath) + "Document\\Project";
        }

        /// <summary>
        /// 创建工程文件
        /// </summary>
        public bool Create(string projectName, string projectPath, string dataPath, string damName) {
            projectPath = Document.GetPath(projectPath);
            dataPath = Document.GetPath(dataPath);

            PrjFileName = projectPath + "project.prj";

            // Creating, then recursively deleting, then recreating the folder leaves it empty, so
            // any files of an older project at this path are lost.
            Directory.CreateDirectory(projectPath);
            if (Directory.Exists(projectPath)) {
                Directory.Delete(projectPath, true);
            }
            Directory.CreateDirectory(projectPath);

            Directory.CreateDirectory(projectPath);
            PosConvert.ProjectPath = projectPath;

            // With no datum name, fresh datum parameters are written to a .dam named after the
            // project and the country and ellipsoid lists are loaded; otherwise the given name is
            // used for DatumName and the .dam file.
            if (damName == String.Empty) {
                PosConvert.PanDatumPar = new QUADATIADatumPar();
                CreateDatum(projectName);
                PosConvert.LoadCountrysnEllipsoids();
            } else {
                PosConvert.DatumName = damName;
                CreateDatum(damName);
            }

            ReSetSurvevPars();
            if (!Directory.Exists(dataPath)) {
                Directory.CreateDirectory(dataPath);
            }
            ListStore.CreateFile(dataPath + ListStore.DefaultFileName);
            ListStake.CreateFile(dataPath + ListStake.DefaultFileName);
            ListControl.CreateFile(dataPath + ListControl.DefaultFileName);
            ListCrossSection.CreateFile(dataPath + ListCrossSection.DefaultFileName);
            Regulate = new RegulatePoint();
            Regulate.IsUsing = false;
            truckpt = new TruckPoint();
            truckpt.IsUsing = false;
            // Point numbering restarts at 0, and SaveProject writes to the PrjFileName set above.
            Document.SurveySet.PointID = 0;
            SaveProject();
            basePosition = new BLH();
            return true;
        }

        /// <summary>
        /// 打开工程文件
        /// </summary>
        public bool Open(string projectName, string projectPath, string dataPath) {
            // Staking state is cleared before loading, so it is gone even when loading fails.
            ReSetSurvevPars();
            // The && chain stops at the first false: a missing prj loads no collection, and a
            // failing collection skips the ones after it. The numbering and coordinate steps below
            // run whatever the result is.
            bool result = LoadProject(projectName, projectPath, dataPath)
                && ListStore.LoadFile() && ListStake.LoadFile() && ListControl.LoadFile() && ListCrossSection.LoadFile();

            if (Document.ProjectData.ListStore.Count > 0) {
                // The last stored point name is split into an ID and a family name; adding one
                // continues the numbering, e.g. a parsed ID of 12 makes the next point 13.
                StorePoint pt = Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count - 1];
                Document.ParseName(pt.PointName, out Document.SurveySet.PointID, out Document.SurveySet.PointFamilyName);
                Document.SurveySet.PointID++;
            }

            foreach (ControlPoint item in Document.ProjectData.ListControl) {
                // TrueType 0 fills Xyh from Blh and 1 fills Blh from Xyh; other values leave both
                // as loaded.
                if (item.TrueType == 0) {
                    Document.BLH2XYh(item.Blh, ref item.Xyh);
                } else if (item.TrueType == 1) {
                    Document.xyh2BLH(item.Xyh, ref item.Blh);
                }
            }
            return result;
        }

        /// <summary>
        /// 关闭工程文件
        /// </summary>
        public bool Close() {
            // SaveProject returns true unless it throws; the collections then close in order,
            // stopping at the first that returns false.
            return SaveProject() &&
            this.ListStore.Close() &&
            this.ListStake.Close() &&
            this.ListControl.Close() &&
            this.ListCrossSection.Close();
        }

        /// <summary>
        /// 载入工程参数
        /// </summary>
        public bool LoadProject(string projectName, string projectPath, string dataPath) {
            PrjFileName = Document.GetPath(projectPath) + "project.prj";
            // A missing prj returns false before any member changes; otherwise all four
            // collections take dataPath as their folder.
            if (!File.Exists(PrjFileName))
                return false;
            this.ListStore.FilePath = this.ListStake.FilePath = this.ListControl.FilePath = this.ListCrossSection.FilePath = dataPath;
            TextReader inputFile = File.OpenText(PrjFileName);
            string ss = inputFile.ReadToEnd();
            inputFile.Close();

            // Each version block reads the fields added in that version, so an older file leaves
            // the later members at their current values.
            int version = Int32.Parse(Document.GetField(ss, "版本"));
            if (version >= 1) {
                // 这是为了兼容旧版本软件
                this.PosConvert.DatumName = getFileName(Document.GetField(ss, "椭球及坐标系统名称"));

                this.ListStore.FileName = Document.GetField(ss, "存储文件名");
                this.ListControl.FileName = Document.GetField(ss, "控制文件名");
                this.ListStake.FileName = Document.GetField(ss, "放样文件名");
                this.ListCrossSection.FileName = Document.GetField(ss, "横断面文件名");
            }

            // 2006-12-07 增加调节参数
            if (version >= 2) {
                // A field that does not parse is replaced by default adjustment parameters.
                if (!RegulatePoint.TryParse(Document.GetField(ss, "调节参数"), out Regulate))
                    Regulate = new RegulatePoint();
            }

            if (version >= 3) {
                string[] ss2;
                try {
                    // The field holds B, L, H and name separated by single spaces, as SaveProject
                    // writes them; any exception, such as too few parts or a bad number, resets
                    // the position and the name "基站".
                    ss2 = Document.GetField(ss, "基站位置").Split(' ');
                    Dms.FromString(ss2[0], Dms.StringType.D_MD, true, out this.basePosition.B);
                    Dms.FromString(ss2[1], Dms.StringType.D_MD, false, out this.basePosition.L);
                    this.basePosition.H = double.Parse(ss2[2]);
                    this.baseName = ss2[3];
                } catch {
                    this.basePosition = new BLH();
                    this.baseName = "基站";
                }
            }

            if (version >= 4) {
                if (!TruckPoint.TryParse(Document.GetField(ss, "流动站测量标志"), out this.truckpt))
                    this.truckpt = new TruckPoint();
            }

            PosConvert.ProjectPath = projectPath;
            // When the datum cannot be loaded, a .dam is written from the current parameters under
            // DatumName; the method returns true either way.
            if (!this.PosConvert.Load()) {
                CreateDatum(PosConvert.DatumName);
            }
            return true;
        }

        public bool SaveProject() {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // A header line comes first, then key=value lines ended by CRLF; the base position
            // line is last and has no line break.
            s.Append("<<ElviTor Survey Project Data Format， 2006-05>>\r\n");
            // 因为历史的原因，存储名称非常独立，并不是项目的一部分，所以要加上具体的地址，否则打开别的项目就出问题了
            s.Append("版本=4\r\n");
            s.Append(String.Format("椭球及坐标系统名称={0}\r\n", Document.GetPath(Document.EnvironmentSet.ProjectName) + PosConvert.DatumName));
            s.Append(string.Format("存储文件名={0}\r\n", ListStore.FileName));
            s.Append(string.Format("控制文件名={0}\r\n", ListControl.FileName));
            s.Append(string.Format("放样文件名={0}\r\n", ListStake.FileName));
            s.Append(string.Format("横断面文件名={0}\r\n", ListCrossSection.FileName));
            s.Append(String.Format("调节参数={0}\r\n", Regulate.ToString()));
            s.Append(String.Format("流动站测量标志={0}\r\n", truckpt.ToString()));
            // Height is written with three decimals; B and L use the Dms D_MD form that
            // LoadProject parses.
            s.AppendFormat("基站位置={0} {1} {2} {3}", Dms.ToString(basePosition.B, Dms.StringType.D_MD, true, true), Dms.ToString(basePosition.L, Dms.StringType.D_MD, true, false), basePosition.H.ToString("0.000"), baseName);
            TextWriter outputFile = new StreamWriter(PrjFileName, false);
            outputFile.Write(s.ToString());
            outputFile.Close();
            return true;
        }

        // 创建投影信息
        private void CreateDatum(string damName) {
            string folder = Document.GetPath(PosConvert.ProjectPath);
            // A missing file is written at once; an existing one is overwritten only after Yes in
            // the message box, and any other answer returns with the file and DatumName unchanged.
            string fileOut = folder + damName + ".dam";
            if (!File.Exists(fileOut)) {
                WriteDam(fileOut);
            } else {
                if (System.Windows.Forms.MessageBox.Show((fileOut + Properties.Resources.XveoQfokBY()), Properties.Resources.YuQoYBbWyW(), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1) != DialogResult.Yes) {
                    return;
                }
                WriteDam(fileOut);
            }
            PosConvert.DatumName = damName;
        }

        // 写入文件
        private void WriteDam(string fileOut) {
            StreamWriter outputFile = new StreamWriter(fileOut);
            StreamReader inputFile = null;
            // The current PanDatumPar is written through DataTextOut with no input reader.
            this.PosConvert.PanDatumPar.DataTextOut(outputFile, inputFile, true);
            outputFile.Close();
        }

        // 得到比较短的文件名
        private string getFileName(string Name) {
            // Keeps the text after the last backslash, e.g. "D:\a\b.dam" gives "b.dam"; a
            // backslash only at index 0 stays because i must be above 0.
            int i = Name.LastIndexOf("\\");
            if (i > 0)
                return Name.Substring(i + 1).Trim();
            else
                return Name.Trim();
        }

        // 重新设置设备模式
        private void ReSetSurvevPars() {
            // Clears point, line and road staking so no target from a previous project stays
            // active.
            Document.SurveySet.IsStakePointDefined = false;
            Document.SurveySet.IsStakeLineDefined = false;
            Document.SurveySet.IsStakeRoadDefined = false;
            Document.SurveySet.StakingPointPoint = new StakePointPoint();
            Document.SurveySet.StakingSection.Sections = null;
            Document.SurveySet.RoadAlignment.Sections = null;
        }


        public void Dispose() {
            // Disposing saves the prj and closes the collections through Close.
            this.Close();
        }
    }
}
