using System;
using System.Windows.Forms;
namespace ElviTor
{ 
    /// <summary>
    /// 工程数据接口
    /// </summary>
    public interface IProjectData : IDisposable
    {
        /// <summary>
        /// 创建工程数据
        /// </summary>
        /// <param name="project">工程名称</param>
        /// <param name="projectPath">工程目录</param>
        /// <param name="dataPath">数据目录</param>
        /// <returns>是否成功</returns>
        bool Create(string project, string projectPath, string dataPath);
        /// <summary>
        /// 打开工程
        /// </summary>
        /// <param name="project">工程名称</param>
        /// <param name="projectPath">工程目录</param>
        /// <param name="dataPath">数据目录</param>
        /// <returns>是否成功</returns>
        bool Open(string project, string projectPath, string dataPath);
        /// <summary>
        /// 关闭工程数据
        /// </summary>
        /// <returns>是否成功</returns>
        bool Close();
    }
}
