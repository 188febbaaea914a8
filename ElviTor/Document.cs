/*
 * Holds the application-wide static state: the environment, survey and other settings and the open
 * project, all created in the static constructor the first time any member is touched. The GPS
 * shortcuts read through EnvironmentSet.Gps on every access, and the coordinate conversions
 * forward to ProjectData.PosConvert, so both depend on that constructor having finished. The
 * remaining helpers are used across the UI: regex field and name parsing, GPS creation that also
 * adjusts keyboard and message flags, file dialogs that start in the point-library path by
 * default, and number and date parsers that return a fallback instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 全局数据类
    /// </summary>
    public partial class Document
    {
        /// <summary>
        /// 获取系统的编码类型
        /// </summary>
        private static Encoding systemEncoding;
        /// <summary>
        /// Resolves the encoding once and caches it: code page 936 is tried first, and if the
        /// runtime cannot provide it the catch falls back to Encoding.Default. Later reads return
        /// the cached object without trying again.
        /// </summary>
        public static Encoding SystemEncoding
        {
            get
            {
                if (systemEncoding == null)
                {
                    try
                    {
                        systemEncoding = Encoding.GetEncoding(936);
                    }
                    catch
                    {
                        systemEncoding = Encoding.Default;
                    }
                }
                return systemEncoding;
            }
        }

        /// <summary>
        /// 当前使用的解析器
        /// </summary>
        public static ProtocolGps Analyzer { get { return EnvironmentSet.Gps.DataAnalyzer; } }
        /// <summary>
        /// 当前的GPS数据
        /// </summary>
        public static GpsData GpsMsg { get { return EnvironmentSet.Gps.DataAnalyzer.Msg; } }
        /// <summary>
        /// 当前的ZHDGPS交互命令数据
        /// </summary>
        public static QuadatiaGpsSetting GpsQuadatiaMsg { get { return EnvironmentSet.Gps.QuadatiaCmd.Setting; } }
        /// <summary>
        /// 当前的ZHDGPS的数传部分交互命令数据
        /// </summary>
        public static WirelessSetting GpsQuadatiaWireless { get { return EnvironmentSet.Gps.QuadatiaCmd.WirelessData; } }

        /// <summary>
        /// Returns EnvironmentSet.Gps directly; like the GPS shortcuts above, it is read again on
        /// each call, so replacing the GPS object in EnvironmentSet is seen at once.
        /// </summary>
        public static QuadatiaGps Gps
        {
            get { return EnvironmentSet.Gps; }
        }
        /// <summary>
        /// 当前的通信类
        /// </summary>
        public static ICommunication Comm { get { return EnvironmentSet.Gps.Comm; } }

        /// <summary>
        /// 全局环境设置类
        /// </summary>
        public static EnvironmentSetting EnvironmentSet;
        /// <summary>
        /// 全局观测设置类
        /// </summary>
        public static SurveySetting SurveySet;
        /// <summary>
        /// 工程管理类
        /// </summary>
        public static Project ProjectData;
        /// <summary>
        /// 其他设置类
        /// </summary>
        public static MySetting MySet;

        /// <summary>
        /// 工程文件名（在工程目录中）。
        /// </summary>
        public const string ProjectExtName = "Project.hprj";

        /// <summary>
        /// 点名的格式：名称末尾的数字为点号（命名组 ID），前面的部分为点名前缀。
        /// </summary>
        public const string PointNameExp = @"^(?<Family>.*?)(?<ID>\d+)$";

        /// <summary>
        /// 界面放大倍数（按屏幕 DPI，96 DPI 为 1）；大于 1 时使用高分辨率的图片。
        /// </summary>
        public static float ZoomOut
        {
            get { return HDFunction.HDSet.ScaleY; }
        }

        /// <summary>
        /// 主界面。
        /// </summary>
        public static MainForm mainForm
        {
            get { return Program.mainForm; }
        }

        /// <summary>
        /// Runs once, on first use of any Document member; an exception here surfaces as a
        /// TypeInitializationException and leaves the class unusable for the rest of the process.
        /// ProjectData is constructed with the path values EnvironmentSet holds before LoadConfig
        /// runs; Open and Create below receive the loaded values.
        /// </summary>
        static Document()
        {
            //实例化环境设置类
            EnvironmentSet = new EnvironmentSetting(rUHBvwwu75Tn9nAqTc.u.aph(73532));
            SurveySet = new SurveySetting();
            MySet = new MySetting();

            //实例化工程类
            ProjectData = new Project(EnvironmentSet.ProjectPath, EnvironmentSet.ApplicationPath);
            //工程类初始化
            bool isInitSucceed = false;

            // When no config can be loaded, the defaults are written out and isInitSucceed is set;
            // that flag only suppresses the load-error box below, so a fresh config whose project
            // also fails to open shows no message.
            if (!EnvironmentSet.LoadConfig())
            {
                EnvironmentSet.SaveConfig();
                isInitSucceed = true;
            }

            if (!ProjectData.Open(EnvironmentSet.ProjectName, EnvironmentSet.ProjectPath, EnvironmentSet.PointLibraryPath))
            {
                if (!isInitSucceed)
                {
                    MessageBox.Show(Properties.Resources.LoadProjectErrorString);
                }

                string id = string.Empty;
                // Finds an unused directory name: on each pass id grows by one more copy of the
                // same fixed suffix, until ProjectRoot, the fixed separator string, ProjectName
                // and id together name no existing directory; the project is then created under
                // that extended name.
                while (Directory.Exists(EnvironmentSet.ProjectRoot + rUHBvwwu75Tn9nAqTc.u.aph(73552) + EnvironmentSet.ProjectName + id))
                {
                    id += rUHBvwwu75Tn9nAqTc.u.aph(73544);
                }

                EnvironmentSet.ProjectName += id;
                ProjectData.Create(EnvironmentSet.ProjectName, EnvironmentSet.ProjectPath, EnvironmentSet.PointLibraryPath, string.Empty);

                // The new project's datum name is recorded before the config is saved, so it is
                // stored together with the new project name.
                EnvironmentSet.LastDatumName = ProjectData.PosConvert.DatumName;

                EnvironmentSet.SaveConfig();
            }

            // Runs on both paths, so the current project, whether opened or newly created, is
            // added to the history and the config is saved again.
            EnvironmentSet.AddToProjectHistoryList(EnvironmentSet.ProjectName);
            EnvironmentSet.SaveConfig();
        }

        /// <summary>
        /// Disposes the three settings objects in this order; ProjectData is not disposed here. The
        /// static fields stay assigned, so using them after Release reaches disposed objects.
        /// </summary>
        public static void Release()
        {
            SurveySet.Dispose();
            MySet.Dispose();
            EnvironmentSet.Dispose();
        }

        #region transform
        /// <summary>
        /// 大地坐标到空间坐标转换
        /// </summary>
        /// <param name="B">大地纬度</param>
        /// <param name="L">大地经度</param>
        /// <param name="H">大地高度</param>
        /// <param name="x">转换X坐标</param>
        /// <param name="y">转换Y坐标</param>
        /// <param name="h">转换H坐标</param>
        public static void BLH2XYh(double B, double L, double H, ref double x, ref double y, ref double h)
        {
            // Each conversion forwards to the current project's PosConvert, so results depend on
            // the conversion settings of whichever project ProjectData holds; outputs come back
            // through the ref parameters.
            ProjectData.PosConvert.BLH2xyh(B, L, H, ref x, ref y, ref h);
        }

        /// <summary>
        /// 大地坐标到空间坐标转换
        /// </summary>
        /// <param name="blhIn">大地坐标</param>
        /// <param name="xyhOut">转换坐标</param>
        public static void BLH2XYh(BLH blhIn, ref XYH xyhOut)
        {
            ProjectData.PosConvert.BLH2xyh(blhIn, ref xyhOut);
        }

        /// <summary>
        /// 空间坐标到大地坐标转换
        /// </summary>
        /// <param name="x">空间坐标X</param>
        /// <param name="y">空间坐标Y</param>
        /// <param name="h">空间坐标H</param>
        /// <param name="B">转换经度</param>
        /// <param name="L">转换纬度</param>
        /// <param name="H">转换高度</param>
        public static void xyh2BLH(double x, double y, double h, ref double B, ref double L, ref double H)
        {
            ProjectData.PosConvert.xyh2BLH(x, y, h, ref B, ref L, ref H);
        }

        /// <summary>
        /// 空间坐标到大地坐标转换
        /// </summary>
        /// <param name="xyhIn">空间坐标</param>
        /// <param name="blhOut">转换坐标</param>
        public static void xyh2BLH(XYH xyhIn, ref BLH blhOut)
        {
            ProjectData.PosConvert.xyh2BLH(xyhIn, ref blhOut);
        }
        #endregion transform

        #region parse
        /// <summary>
        /// 从文本中截取指定字段的值
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="field">字段</param>
        /// <returns>值</returns>
        public static string GetField(string text, string field)
        {
            // field is placed in front of a fixed pattern and the whole is used as
            // regular-expression text, so regex metacharacters in field keep their regex meaning.
            // Only the first match's first capture group is returned; no match gives an empty
            // string, not null.
            Match m = Regex.Match(text, field + rUHBvwwu75Tn9nAqTc.u.aph(73558));
            if (m.Success)
            {
                return m.Groups[1].Value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 分析点名称
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="id">名称ID</param>
        /// <param name="familyname">名称族名 </param>
        /// <returns>名称是否规范</returns>
        public static bool ParseName(string name, out int id, out string familyname)
        {
            // Both out values are always assigned. A match whose id group (the one parsed into id)
            // is empty still returns true with id 0; a failed match returns false with 0 and an
            // empty family name. If int.Parse throws because the captured text is not a valid int
            // or is out of range, the catch also returns false with 0 and empty.
            try
            {
                Match m = Regex.Match(name, rUHBvwwu75Tn9nAqTc.u.aph(73588));
                if (m.Success)
                {
                    familyname = m.Groups[rUHBvwwu75Tn9nAqTc.u.aph(73658)].Value;
                    if (m.Groups[rUHBvwwu75Tn9nAqTc.u.aph(73682)].Value == string.Empty)
                    {
                        id = 0;
                    }
                    else
                    {
                        id = int.Parse(m.Groups[rUHBvwwu75Tn9nAqTc.u.aph(73690)].Value);
                    }
                }
                else
                {
                    id = 0;
                    familyname = string.Empty;
                }

                return m.Success;
            }
            catch
            {
                id = 0;
                familyname = string.Empty;
                return false;
            }
        }
        #endregion parse

        #region dialog
        /// <summary>
        /// 根据类型设置创建看相应的通讯
        /// </summary>
        /// <returns>创建的通讯</returns>
        public static QuadatiaGps GetGps(Form frm)
        {
            // The factory receives ApplyColor as a callback. When a GPS is returned, the virtual
            // keyboard is switched on unless its HpcName is in GpsCfg.HpcWithKeyboard, and
            // MessageMode becomes true when HpcName contains a fixed substring; nothing here sets
            // MessageMode back to false. A null result leaves both flags as they were.
            QuadatiaGps gps = QuadatiaGpsFactory.CreateByForm(frm, ApplyColor);
            if (gps != null)
            {
                EnvironmentSet.IsUsingVirtualKeyBoard = GpsCfg.HpcWithKeyboard.Contains(gps.HpcName) ? false : true;
                if (gps.HpcName.IndexOf(rUHBvwwu75Tn9nAqTc.u.aph(73698)) != -1)
                {
                    EnvironmentSet.MessageMode = true;
                }
            }
            return gps;
        }

        /// <summary>
        /// 是否想配置
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="IsShowHpcConfig"></param>
        /// <returns></returns>
        public static QuadatiaGps GetGps(Form frm, bool IsShowHpcConfig)
        {
            // Same as the overload above, but passes IsShowHpcConfig on to the factory; the flag
            // updates after creation are identical.
            QuadatiaGps gps = QuadatiaGpsFactory.CreateByForm(frm, ApplyColor, IsShowHpcConfig);
            if (gps != null)
            {
                EnvironmentSet.IsUsingVirtualKeyBoard = GpsCfg.HpcWithKeyboard.Contains(gps.HpcName) ? false : true;
                if (gps.HpcName.IndexOf(rUHBvwwu75Tn9nAqTc.u.aph(73724)) != -1)
                {
                    EnvironmentSet.MessageMode = true;
                }
            }
            return gps;
        }

        public static void ApplyColor(object sender, EventArgs e)
        {
            // sender is cast with as, so a sender that is not a Form reaches ApplyToControl as
            // null.
            Form form = sender as Form;
            QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ApplyToControl(form);
        }

        /// <summary>
        /// 显示文件对话框
        /// </summary>
        /// <param name="boss">创建本对话框的控件</param>
        /// <param name="OpenFile"></param>
        /// <param name="filter">过滤器</param>
        /// <param name="Caption">标题</param>
        /// <param name="fdr">结果</param>
        /// <returns></returns>
        public static DialogResult SelectFile(Control boss, bool OpenFile, bool tvEnable, string filter, string Caption, ref FileDialogResult fdr)
        {
            // These shorter overloads fill in EnvironmentSet.PointLibraryPath as the starting
            // folder.
            return SelectFile(boss, OpenFile, tvEnable, filter, Caption, EnvironmentSet.PointLibraryPath, ref fdr);
        }
        /// <summary>
        /// 显示文件对话框
        /// </summary>
        /// <param name="boss">创建本对话框的控件</param>
        /// <param name="OpenFile"></param>
        /// <param name="filter">过滤器</param>
        /// <param name="Caption">标题</param>
        /// <param name="fdr">结果</param>
        /// <returns></returns>
        public static DialogResult SelectFile(Control boss, bool OpenFile, string filter, string Caption, ref FileDialogResult fdr)
        {
            return SelectFile(boss, OpenFile, filter, Caption, EnvironmentSet.PointLibraryPath, ref fdr);
        }

        public static DialogResult SelectFile(Control boss, string filter, string Caption, ref ListFileDialogResult lfdr)
        {
            return SelectFile(boss, filter, Caption, EnvironmentSet.PointLibraryPath, ref lfdr);
        }

        public static DialogResult SelectFile(Control boss, bool OpenFile, bool tvEnable, string filter, string Caption, string initPath, ref FileDialogResult fdr)
        {
            // The wait cursor covers only dialog construction and InitDialog and is reset before
            // ShowDialog, so it is not shown while the modal dialog is open. fdr is overwritten
            // with MyResult whatever the DialogResult is, so callers must check ret before using
            // fdr.
            Cursor.Current = Cursors.WaitCursor;
            MyFileDialog mfd = new MyFileDialog(boss);
            mfd.Filter = filter;
            mfd.Caption = Caption;
            mfd.InitPath = initPath;
            mfd.IsSave = !OpenFile;
            mfd.TvEnable = tvEnable;

            mfd.InitDialog();
            Cursor.Current = Cursors.Default;
            DialogResult ret = mfd.ShowDialog();
            fdr = mfd.MyResult;
            return ret;
        }

        public static DialogResult SelectFile(Control boss, bool OpenFile, string filter, string Caption, string initPath, ref FileDialogResult fdr)
        {
            // Same sequence as the overload above, but TvEnable is not set, so the dialog keeps
            // its own value for it.
            Cursor.Current = Cursors.WaitCursor;
            MyFileDialog mfd = new MyFileDialog(boss);
            mfd.Filter = filter;
            mfd.Caption = Caption;
            mfd.InitPath = initPath;
            mfd.IsSave = !OpenFile;
            mfd.InitDialog();
            Cursor.Current = Cursors.Default;
            DialogResult ret = mfd.ShowDialog();
            fdr = mfd.MyResult;
            return ret;
        }


        public static DialogResult SelectFile(Control boss, string filter, string Caption, string initPath, ref ListFileDialogResult fdr)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Uses the list dialog and always sets IsSave to false, which is the open mode in the
            // overloads above.
            MyListFileDialog mfd = new MyListFileDialog(boss);
            mfd.Filter = filter;
            mfd.Caption = Caption;
            mfd.InitPath = initPath;
            mfd.IsSave = false;
            mfd.InitDialog();
            Cursor.Current = Cursors.Default;
            DialogResult ret = mfd.ShowDialog();
            fdr = mfd.MyResult;
            return ret;
        }
        #endregion dialog

        /// <summary>
        /// Any failure, including null, bad format or overflow, returns 0, so bad input cannot be
        /// told apart from a real zero.
        /// </summary>
        public static int ParseInt(string s)
        {
            try
            {
                return int.Parse(s);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same fallback of 0; double.Parse uses the current culture, so the decimal separator it
        /// accepts depends on system settings.
        /// </summary>
        public static double ParseDouble(string s)
        {
            try
            {
                return double.Parse(s);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Unparseable input returns DateTime.Now, so the fallback changes on every call and looks
        /// like a valid timestamp.
        /// </summary>
        public static DateTime ParseDateTime(string s)
        {
            try
            {
                return DateTime.Parse(s);
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Appends the fixed terminator string only when somepath does not already end with it, so
        /// calling this again leaves the path unchanged; a null somepath throws.
        /// </summary>
        public static string GetPath(string somepath)
        {
            if (!somepath.EndsWith(rUHBvwwu75Tn9nAqTc.u.aph(73750)))
            {
                somepath = somepath + rUHBvwwu75Tn9nAqTc.u.aph(73756);
            }
            return somepath;
        }
    }
}
