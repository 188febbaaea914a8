using System.Collections.Generic;

namespace ElviTor
{
    /// <summary>
    /// 野帐点（PowerPoint 第 2 版）的地物编码表：点类型（下标即 PointType_Baihe 的值）及每类的地物。
    /// 每个地物的 Index 等于它在本类列表中的位置，Code 为写入文件的编码。
    /// </summary>
    public static class EldelorV1v2
    {
        /// <summary>点类型名称，次序与 PointType_Baihe 一致。</summary>
        public static readonly string[] PointTypes = new string[]
        {
            "杆塔", "点", "架空线", "地下管线", "树木界址", "道路", "堤防堰坝", "坡坑", "池塘", "房屋"
        };

        /// <summary>杆塔（0：电线杆为后视杆，1：界桩点为前视杆）</summary>
        public static readonly Features[] BH_FH = new Features[]
        {
            new Features(0, 1, "电线杆"),
            new Features(1, 2, "界桩点"),
            new Features(2, 3, "铁塔"),
            new Features(3, 4, "转角杆"),
            new Features(4, 5, "终端杆"),
        };

        /// <summary>点</summary>
        public static readonly Features[] BH_JD = new Features[]
        {
            new Features(0, 91, "辅助点"),
            new Features(1, 92, "地形点"),
            new Features(2, 93, "高程点"),
            new Features(3, 94, "交叉点"),
            new Features(4, 95, "直角拐点"),
        };

        /// <summary>架空线</summary>
        public static readonly Features[] BH_SKI_RESORT = new Features[]
        {
            new Features(0, 201, "高压电力线"),
            new Features(1, 202, "低压电力线"),
            new Features(2, 203, "通信线"),
            new Features(3, 204, "广播线"),
        };

        /// <summary>地下管线</summary>
        public static readonly Features[] BH_Line = new Features[]
        {
            new Features(0, 301, "电力电缆"),
            new Features(1, 302, "给水管"),
            new Features(2, 303, "排水管"),
            new Features(3, 304, "燃气管"),
        };

        /// <summary>树木界址</summary>
        public static readonly Features[] BH_Elecreate = new Features[]
        {
            new Features(0, 401, "树木"),
            new Features(1, 402, "果园"),
            new Features(2, 403, "林地边界"),
        };

        /// <summary>道路</summary>
        public static readonly Features[] BH_Route = new Features[]
        {
            new Features(0, 501, "公路"),
            new Features(1, 502, "铁路"),
            new Features(2, 503, "乡村路"),
        };

        /// <summary>堤防堰坝</summary>
        public static readonly Features[] BH_Others = new Features[]
        {
            new Features(0, 601, "堤"),
            new Features(1, 602, "坝"),
            new Features(2, 603, "堰"),
        };

        /// <summary>坡坑</summary>
        public static readonly Features[] ClearWay = new Features[]
        {
            new Features(0, 701, "陡坎"),
            new Features(1, 702, "斜坡"),
            new Features(2, 703, "坑"),
        };

        /// <summary>池塘</summary>
        public static readonly Features[] BH_Pipeline = new Features[]
        {
            new Features(0, 801, "池塘"),
            new Features(1, 802, "水渠"),
            new Features(2, 803, "河流"),
        };

        /// <summary>房屋</summary>
        public static readonly Features[] BH_Optical_Cable = new Features[]
        {
            new Features(0, 901, "房屋"),
            new Features(1, 902, "棚房"),
            new Features(2, 903, "围墙"),
        };

        /// <summary>第 type 类地物的列表；超出范围时为空表。</summary>
        public static Features[] Items(int type)
        {
            switch (type)
            {
                case 0: return BH_FH;
                case 1: return BH_JD;
                case 2: return BH_SKI_RESORT;
                case 3: return BH_Line;
                case 4: return BH_Elecreate;
                case 5: return BH_Route;
                case 6: return BH_Others;
                case 7: return ClearWay;
                case 8: return BH_Pipeline;
                case 9: return BH_Optical_Cable;
                default: return new Features[0];
            }
        }

        /// <summary>
        /// 第 type 类中第 index 个地物的副本；下标超出范围时取该类第一个，类也不存在时为空地物。
        /// </summary>
        public static Features GetEldelorItem(int type, int index)
        {
            Features[] items = Items(type);
            if (items.Length == 0)
            {
                return new Features(0, 0, string.Empty);
            }
            if (index < 0 || index >= items.Length)
            {
                index = 0;
            }
            return (Features)items[index].Clone();
        }
    }
}
