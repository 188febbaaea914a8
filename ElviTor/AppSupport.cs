using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using QUADATIA.Data;

namespace ElviTor
{
    /// <summary>界面显示比例。</summary>
    public static class AppInfo
    {
        /// <summary>界面放大倍数（96 DPI 为 1）；大于 1 时使用高分辨率的图片。</summary>
        public static float ViewRate
        {
            get { return HDFunction.HDSet.ScaleY; }
        }
    }

    /// <summary>屏幕缩放比例。</summary>
    public static class ScreenScale
    {
        /// <summary>纵向缩放比例（96 DPI 为 1），以像素计的布局偏移按它放大。</summary>
        public static float Ratio
        {
            get { return HDFunction.HDSet.ScaleY; }
        }
    }

    /// <summary>程序生成信息。</summary>
    public static class BuildInfo
    {
        /// <summary>程序文件的生成（最后写入）时间；取不到时为当前时间。</summary>
        public static DateTime BuildTime
        {
            get
            {
                try
                {
                    string path = Assembly.GetExecutingAssembly().Location;
                    if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    {
                        return File.GetLastWriteTime(path);
                    }
                }
                catch (Exception)
                {
                }
                return DateTime.Now;
            }
        }
    }

    /// <summary>程序常量。</summary>
    public static class Constant
    {
        /// <summary>程序本身。</summary>
        public static class App
        {
            /// <summary>程序名，用作消息框标题。</summary>
            public static readonly string Name = Assembly.GetExecutingAssembly().GetName().Name;
        }
    }

    /// <summary>按小数位数显示数值的格式串。</summary>
    public static class DecimalDigits
    {
        /// <summary>四位小数</summary>
        public const string _4FormatConvertor = "F4";
        /// <summary>五位小数</summary>
        public const string _5FormatConvertor = "F5";
    }

    /// <summary>程序使用的文件夹。</summary>
    public static class Paras
    {
        /// <summary>DXF 底图文件所在的文件夹（程序目录下的 DXF）。</summary>
        public static string DXFFilesDir
        {
            get { return Path.Combine(Document.EnvironmentSet.ApplicationPath, "DXF"); }
        }
    }

    /// <summary>
    /// 野帐点库的 XML 保存格式（PowerPointCollection.WriteBaiheFile 写出的文件）。
    /// </summary>
    public class PtLibBHXMLSave
    {
        /// <summary>格式说明</summary>
        public const string Description = "野帐点XML文件";
        /// <summary>扩展名</summary>
        public const string Extension = ".xml";
    }

    /// <summary>
    /// 按数据类型给出打开/保存文件对话框的过滤串和扩展名。
    /// </summary>
    public static class HDProjectManager
    {
        private static readonly Dictionary<Type, string> descriptions = new Dictionary<Type, string>
        {
            { typeof(PowerPointCollection), "电力点文件" },
            { typeof(PtLibBHXMLSave), PtLibBHXMLSave.Description },
        };

        /// <summary>
        /// 类型的文件扩展名（含点）：PtLibBHXMLSave 为 .xml，点库集合为其 ExtName，其余为空串。
        /// </summary>
        public static string SearchOpenFileExtension(Type type)
        {
            if (type == typeof(PtLibBHXMLSave))
            {
                return PtLibBHXMLSave.Extension;
            }
            try
            {
                object instance = Activator.CreateInstance(type);
                PropertyInfo ext = type.GetProperty("ExtName");
                if (ext != null)
                {
                    string value = ext.GetValue(instance, null) as string;
                    if (!string.IsNullOrEmpty(value))
                    {
                        return value.StartsWith(".") ? value : "." + value;
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// 文件对话框的过滤串，如“电力点文件(*.pt)|*.pt”；没有扩展名时为“所有文件(*.*)|*.*”。
        /// </summary>
        public static string SearchOpenFilterString(Type type)
        {
            string ext = SearchOpenFileExtension(type);
            if (ext.Length == 0)
            {
                return "所有文件(*.*)|*.*";
            }
            string description;
            if (!descriptions.TryGetValue(type, out description))
            {
                description = type.Name;
            }
            return description + "(*" + ext + ")|*" + ext;
        }
    }

    /// <summary>
    /// 点放样的走向提示：南北方向（S_CDirect、SY_Distance）和东西方向（H_Direct、SX_Distance），
    /// 由点放样界面在每次位置更新时设定；DoWork 按它们给出提示文字。
    /// </summary>
    public sealed class SetDirect
    {
        private static readonly SetDirect direct = new SetDirect();

        private SetDirect()
        {
        }

        /// <summary>唯一实例</summary>
        public static SetDirect Direct
        {
            get { return direct; }
        }

        /// <summary>南北方向应走的方向（NORTH 或 SOUTH）。</summary>
        public DIRECT S_CDirect = DIRECT.NORTH;
        /// <summary>南北方向应走的距离（米，非负）。</summary>
        public double SY_Distance;
        /// <summary>东西方向应走的方向（EAST 或 WEST）。</summary>
        public DIRECT H_Direct = DIRECT.EAST;
        /// <summary>东西方向应走的距离（米，非负）。</summary>
        public double SX_Distance;

        /// <summary>最近一次给出的提示文字。</summary>
        public string DirectText = string.Empty;

        /// <summary>给出提示后触发（sender 为 Direct），界面可据此显示 DirectText。</summary>
        public event EventHandler Worked;

        /// <summary>
        /// 按当前方向和距离给出提示，例如“向北 1.2000m，向东 0.5000m”，存入 DirectText 并触发 Worked。
        /// </summary>
        public void DoWork()
        {
            DirectText = DirectNames.Text(S_CDirect) + " " + SY_Distance.ToString("F4") + "m，" + DirectNames.Text(H_Direct) + " " + SX_Distance.ToString("F4") + "m";
            EventHandler h = Worked;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }
    }
}
