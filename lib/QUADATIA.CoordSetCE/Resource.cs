using System.Globalization;

namespace QUADATIA.CoordSetCE
{
    /// <summary>
    /// 本库的界面文字：界面区域为中文时用中文，否则用英文。
    /// </summary>
    internal static class Resource
    {
        private static bool CN
        {
            get
            {
                string n = CultureInfo.CurrentUICulture.Name;
                return n.Length >= 2 && n.Substring(0, 2) == "zh";
            }
        }

        private static string T(string cn, string en)
        {
            return CN ? cn : en;
        }

        public static string Txt_DCEllipsoidNotFind { get { return T("椭球库中没有 DC 文件的椭球", "The DC file's ellipsoid is not in the ellipsoid list"); } }
        public static string Txt_DatumName { get { return T("坐标系名称", "Datum name"); } }
        public static string Txt_SourceEllipsoid { get { return T("源椭球", "Source ellipsoid"); } }
        public static string Txt_LocalEllipsoid { get { return T("目标椭球", "Local ellipsoid"); } }
        public static string Txt_Projection { get { return T("投影方式", "Projection"); } }
        public static string Txt_CentralMeridian { get { return T("中央子午线(°)", "Central meridian (°)"); } }
        public static string Txt_OriginLatitude { get { return T("原点纬度(°)", "Origin latitude (°)"); } }
        public static string Txt_FalseNorthing { get { return T("北加常数", "False northing"); } }
        public static string Txt_FalseEasting { get { return T("东加常数", "False easting"); } }
        public static string Txt_ScaleFactor { get { return T("尺度因子", "Scale factor"); } }
        public static string Txt_ProjectionHeight { get { return T("投影面高程", "Projection height"); } }
        public static string Txt_Parallel1 { get { return T("标准纬线1(°)", "Standard parallel 1 (°)"); } }
        public static string Txt_Parallel2 { get { return T("标准纬线2(°)", "Standard parallel 2 (°)"); } }
        public static string Txt_DatumModel { get { return T("基准转换", "Datum transformation"); } }
        public static string Txt_PlaneModel { get { return T("平面改正", "Plane adjustment"); } }
        public static string Txt_HeightModel { get { return T("高程改正", "Height adjustment"); } }
        public static string Txt_HeightFit { get { return T("高程拟合方式", "Height fitting"); } }
        public static string Txt_XYGridFile { get { return T("平面格网文件", "Plane grid file"); } }
        public static string Txt_HGridFile { get { return T("高程格网文件", "Height grid file"); } }
        public static string Txt_SaveFailed { get { return T("坐标系统保存失败：", "Could not save the datum: "); } }
        public static string Txt_NoDatumName { get { return T("请输入坐标系名称", "Enter a datum name"); } }

        public static string[] Projections
        {
            get
            {
                return CN
                    ? new string[] { "高斯投影", "UTM投影", "墨卡托投影", "兰伯特投影(单纬线)", "横轴墨卡托投影", "兰伯特投影(双纬线)" }
                    : new string[] { "Gauss-Kruger", "UTM", "Mercator", "Lambert (1 parallel)", "Transverse Mercator", "Lambert (2 parallels)" };
            }
        }

        public static string[] DatumModels
        {
            get
            {
                return CN
                    ? new string[] { "无", "七参数(布尔莎)", "三参数", "七参数(莫洛金斯基)" }
                    : new string[] { "None", "7 parameters (Bursa-Wolf)", "3 parameters", "7 parameters (Molodensky-Badekas)" };
            }
        }

        public static string[] PlaneModels
        {
            get
            {
                return CN
                    ? new string[] { "无", "四参数", "平面改正", "平面格网", "四参数(二)" }
                    : new string[] { "None", "4 parameters", "Horizontal adjustment", "Plane grid", "4 parameters (2)" };
            }
        }

        public static string[] HeightModels
        {
            get
            {
                return CN
                    ? new string[] { "无", "高程拟合", "倾斜平面", "高程格网", "高程拟合(二)" }
                    : new string[] { "None", "Height fitting", "Inclined plane", "Height grid", "Height fitting (2)" };
            }
        }

        public static string[] HeightFits
        {
            get
            {
                return CN
                    ? new string[] { "固定差", "平面拟合", "曲面拟合" }
                    : new string[] { "Constant", "Plane", "Quadratic surface" };
            }
        }
    }
}
