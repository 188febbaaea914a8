using System;
using QUADATIA.Data;
using System.Windows.Forms;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 方向枚举
    /// </summary>
    public enum DIRECT { EAST, SOUTH, WEST, NORTH, AHEAD, BACK, LEFT, RIGHT };

    /// <summary>
    /// 四平面九类列举型
    /// </summary>
    public enum OneofNinePatch
    {
        /// <summary>
        /// 空
        /// </summary>
        Nothing = -1,

        /// <summary>
        /// 项目管理
        /// </summary>
        Project = 0,

        /// <summary>
        /// GPS管理
        /// </summary>
        GPS = 1,

        /// <summary>
        /// 参数设置
        /// </summary>
        Setting = 2,

        /// <summary>
        /// 应用向导
        /// </summary>
        Wizard = 3,

        /// <summary>
        /// 测量管理
        /// </summary>
        Survey = 4,

        /// <summary>
        /// 业务配置
        /// </summary>
        Profession = 5,

        /// <summary>
        /// 坐标工具
        /// </summary>
        COGO = 6,

        /// <summary>
        /// 工具参数
        /// </summary>
        Parameter = 7,

        /// <summary>
        /// 退出系统
        /// </summary>
        Exit = 8,
    };
    
    /// <summary>
    /// 坐标集
    /// </summary>
    public struct PointSet
    {
        /// <summary>
        /// 大地坐标
        /// </summary>
        public BLH blh;

        /// <summary>
        /// 平面坐标
        /// </summary>
        public XYH xyh;

        /// <summary>
        /// 地心坐标
        /// </summary>
        public XYZ xyz;
    }

    /// <summary>
    /// 几个坐标控件组
    /// </summary>
    public struct PointControlGroup
    {
        /// <summary>
        /// 选点
        /// </summary>
        public QUADATIAButton ButtonPoint;
        
        /// <summary>
        /// 横坐标 大地座位为B，直角座位为X
        /// </summary>
        public QUADATIATextBox TextBoxX;

        /// <summary>
        /// 横坐标 大地座位为L，直角座位为Y
        /// </summary>
        public QUADATIATextBox TextBoxY;
    }

    #region 联测接口

    /// <summary>
    /// 项目数据管理
    /// </summary>
    public interface IProjectData : IDisposable
    {
        /// <summary>
        /// Returns true on success; the three strings name the project, its folder and its point
        /// data location, as CreatProjectInfo groups them.
        /// </summary>
        bool Create(string project, string projectPath, string dataPath);

        bool Open(string project, string projectPath, string dataPath);

        /// <summary>
        /// Takes no arguments, so an implementation closes whatever project it currently holds.
        /// </summary>
        bool Close();
    }



    /// <summary>
    /// Implemented by views that reload their shown data; the bool reports whether that succeeded.
    /// </summary>
    public interface IGetViewData
    {
        bool GetViewData();
    }
    #endregion


    /// <summary>
    /// Carries the values a new project needs; DatumName names the coordinate datum chosen for it.
    /// </summary>
    public struct CreatProjectInfo
    {
        public string ProjectName;

        public string ProjectPath;

        public string PointLibraryPath;

        public string DatumName;
    }

    /// <summary>
    /// Unlike DIRECT, this names screen directions relative to a control, not compass or travel
    /// directions.
    /// </summary>
    public enum DirectionOfControl
    {
        Left,
        Right,
        Up,
        Down
    };

    /// <summary>
    /// Ways of combining repeated position readings into one point; Manual means no automatic
    /// averaging is applied.
    /// </summary>
    public enum AverageMethod {
        Average,AverageWeight,AvaerageWindow,AverageMedianFilter,Manual
    };
}
