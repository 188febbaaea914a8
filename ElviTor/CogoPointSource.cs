using System.Windows.Forms;
using QUADATIA.Data;

namespace ElviTor
{
    /// <summary>
    /// 计算页取点的三种来源：点库列表、图形选点、接收机当前位置（已改正到地面点的平面坐标）。
    /// </summary>
    internal static class CogoPointSource
    {
        /// <summary>从点库列表选点，取消时返回 false。</summary>
        public static bool FromList(Control boss, out string name, out XYH xyh)
        {
            name = string.Empty;
            xyh = new XYH();
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(boss) != DialogResult.OK || frmPointFromList.Instance.ReturnPt == null)
            {
                return false;
            }
            name = frmPointFromList.Instance.ReturnPt.PointName;
            xyh = frmPointFromList.Instance.ReturnPt.Xyh;
            return true;
        }

        /// <summary>从图形选点，取消时返回 false。</summary>
        public static bool FromGraph(Control boss, out string name, out XYH xyh)
        {
            name = string.Empty;
            xyh = new XYH();
            if (frmPointFromGraph.Instance.ShowDialog(boss) != DialogResult.OK || frmPointFromGraph.Instance.SelectPt == null)
            {
                return false;
            }
            name = frmPointFromGraph.Instance.SelectPt.PointName;
            xyh = frmPointFromGraph.Instance.SelectPt.Xyh;
            return true;
        }

        /// <summary>
        /// 接收机当前位置：先去掉工程的校正量和天线高（在经纬度上），投影后再去掉平面平移量。
        /// 接收机未连接且不在演示状态时返回 false。
        /// </summary>
        public static bool FromGps(out XYH xyh)
        {
            xyh = new XYH();
            if (!(Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo))
            {
                return false;
            }
            BLH blhNow = Document.GpsMsg.Position.Data.Blh84;
            blhNow.B -= Document.ProjectData.Regulate.Db;
            blhNow.L -= Document.ProjectData.Regulate.Dl;
            blhNow.H -= Document.ProjectData.Regulate.Dh;
            blhNow.H -= Document.EnvironmentSet.AntCurrent.AntH;
            Document.BLH2XYh(blhNow, ref xyh);
            xyh.x -= Document.ProjectData.truckpt.Dx;
            xyh.y -= Document.ProjectData.truckpt.Dy;
            xyh.h -= Document.ProjectData.truckpt.Dh;
            return true;
        }
    }
}
