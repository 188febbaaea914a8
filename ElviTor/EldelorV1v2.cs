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
            new Features(0, 201, "架空线"),
        };

        /// <summary>地下管线</summary>
        public static readonly Features[] BH_Line = new Features[]
        {
            new Features(0, 301, "地下管线"),
        };

        /// <summary>树木界址</summary>
        public static readonly Features[] BH_Elecreate = new Features[]
        {
            new Features(0, 401, "树木界址"),
        };

        /// <summary>道路</summary>
        public static readonly Features[] BH_Route = new Features[]
        {
            new Features(0, 501, "道路"),
        };

        /// <summary>堤防堰坝</summary>
        public static readonly Features[] BH_Others = new Features[]
        {
            new Features(0, 601, "堤防堰坝"),
        };

        /// <summary>坡坑</summary>
        public static readonly Features[] ClearWay = new Features[]
        {
            new Features(0, 701, "坡坑"),
        };

        /// <summary>池塘</summary>
        public static readonly Features[] BH_Pipeline = new Features[]
        {
            new Features(0, 801, "池塘"),
        };

        /// <summary>房屋</summary>
        public static readonly Features[] BH_Optical_Cable = new Features[]
        {
            new Features(0, 901, "房屋"),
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
