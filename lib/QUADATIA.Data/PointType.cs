using System;

// 点类型枚举由 ElviTor 的电力测量各处直接使用（其中 MySetting、Project、ctlTowerSurvey 等
// 文件没有引用 QUADATIA.Data），所以放在 ElviTor 命名空间；QUADATIA.Data 的点文件也读写它们。
namespace ElviTor
{
    /// <summary>
    /// 电力测量中的点类型（数值写入点文件，不可改动顺序）。
    /// </summary>
    public enum PointType
    {
        PT_Common = 0,
        PT_J = 1,
        PT_Z = 2,
        PT_DirectPt = 3,
        PT_FP = 4,
        PT_Assist = 5,
        PT_K1_label = 6,
        PT_K1 = 7,
        PT_K2 = 8,
        PT_K3 = 9,
        PT_JD = 10,
        PT_FACE = 11,
    }

    /// <summary>
    /// 白河工区野帐点的地物类型（数值写入点文件）。
    /// </summary>
    public enum PointType_Baihe
    {
        PT_Poling = 0,
        PT_Point = 1,
        PT_AirWire = 2,
        PT_UnderGround = 3,
        PT_TreeWall = 4,
        PT_Road = 5,
        PT_Revies = 6,
        PT_SlopePit = 7,
        PT_Pond = 8,
        PT_Building = 9,
    }


    /// <summary>
    /// PointType_Baihe 的另一种写法：值与 PointType_Baihe 一一相同，可互相赋值，也可由整数强制转换。
    /// </summary>
    public struct PointType_Eldelor
    {
        private readonly PointType_Baihe value;

        private PointType_Eldelor(PointType_Baihe value)
        {
            this.value = value;
        }

        public static readonly PointType_Eldelor PT_Poling = new PointType_Eldelor(PointType_Baihe.PT_Poling);
        public static readonly PointType_Eldelor PT_Point = new PointType_Eldelor(PointType_Baihe.PT_Point);
        public static readonly PointType_Eldelor PT_AirWire = new PointType_Eldelor(PointType_Baihe.PT_AirWire);
        public static readonly PointType_Eldelor PT_UnderGround = new PointType_Eldelor(PointType_Baihe.PT_UnderGround);
        public static readonly PointType_Eldelor PT_TreeWall = new PointType_Eldelor(PointType_Baihe.PT_TreeWall);
        public static readonly PointType_Eldelor PT_Road = new PointType_Eldelor(PointType_Baihe.PT_Road);
        public static readonly PointType_Eldelor PT_Revies = new PointType_Eldelor(PointType_Baihe.PT_Revies);
        public static readonly PointType_Eldelor PT_SlopePit = new PointType_Eldelor(PointType_Baihe.PT_SlopePit);
        public static readonly PointType_Eldelor PT_Pond = new PointType_Eldelor(PointType_Baihe.PT_Pond);
        public static readonly PointType_Eldelor PT_Building = new PointType_Eldelor(PointType_Baihe.PT_Building);

        public static implicit operator PointType_Baihe(PointType_Eldelor t)
        {
            return t.value;
        }

        public static implicit operator PointType_Eldelor(PointType_Baihe t)
        {
            return new PointType_Eldelor(t);
        }

        public static explicit operator PointType_Eldelor(int n)
        {
            return new PointType_Eldelor((PointType_Baihe)n);
        }

        public static explicit operator int(PointType_Eldelor t)
        {
            return (int)t.value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
