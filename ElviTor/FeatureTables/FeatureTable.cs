/*
 * Fixed lookup tables of Features entries in ten categories, plus ten labels for five sides in 正/倒
 * pairs. Callers pick an entry with GetFeature by category number 0–9 and a position inside that
 * category's array. The class keeps no other state, and static initializers fill all tables before
 * first use.
 */
using System;

namespace FeatureTables{
    internal static class FeatureTable
    {
        /// <summary>
        /// Ten labels in fixed order, with each side's 正 label followed by its 倒 label; the first
        /// ten entries of Category2Features follow the same side and 正/倒 order.
        /// </summary>
        public static readonly string[] 
             FeatureNames = { 
                             "第一侧正",
                             "第一侧倒",
                             "第二侧正",
                             "第二侧倒",
                             "第三侧正",
                             "第三侧倒",
                             "第四侧正",
                             "第四侧倒",
                             "第五侧正", 
                             "第五侧倒"
                         };
        #region 几何元素测量各部分内容
        /// <summary>
        /// In every entry the first constructor argument equals the entry's position in its array,
        /// and GetFeature selects entries by that position, so a new entry should be appended with
        /// the next position value. The second argument is a separate number that runs in different
        /// ranges per category. Labels are not unique: entries 5–8 of Category4Features repeat the
        /// labels of entries 0–3 with other numbers. Category5Features states its length of 16, so
        /// the compiler requires exactly 16 initializers. readonly fixes only the array references;
        /// their elements can still be reassigned.
        /// </summary>
        public static readonly ElviTor.Features[] 
            Category0Features=
                {
                    new ElviTor.Features(0,1,"两点距离"),
                    new ElviTor.Features(1,2,"第二项")
                }, 
            Category1Features=
                {
                    new ElviTor.Features(0,91,"测站X坐标"),
                    new ElviTor.Features(1,92,"测站Y坐标"),
                    new ElviTor.Features(2,93,"测站H高程"),
                    new ElviTor.Features(3,94,"仪器高"),
                    new ElviTor.Features(4,95,"目标高")
                },
            Category2Features =
                {
                    new ElviTor.Features(0,20,"第1侧正(R1)"),
                    new ElviTor.Features(1,21,"第1侧倒(R1')"),
                    new ElviTor.Features(2,22,"第2侧正(R2)"),
                    new ElviTor.Features(3,23,"第2侧倒(R2')"),
                    new ElviTor.Features(4,24,"第3侧正(R3)"),
                    new ElviTor.Features(5,25,"第3侧倒(R3')"),
                    new ElviTor.Features(6,26,"第4侧正(R4)"),
                    new ElviTor.Features(7,27,"第4侧倒(R4')"),
                    new ElviTor.Features(8,28,"第5侧正(R5)"),
                    new ElviTor.Features(9,29,"第5侧倒(R5')"),
                    new ElviTor.Features(10,30,"平距偏移值(PX)"),
                    new ElviTor.Features(11,31,"高差偏移值(PY)"),
                    new ElviTor.Features(12,32,"测站X坐标(PX1)"),
                    new ElviTor.Features(13,33,"测站Y坐标(PY1)"),                    
                    new ElviTor.Features(14,34,"测站H高程(PH)"),
                    new ElviTor.Features(15,35,"仪器高(PS)"),
                    new ElviTor.Features(16,36,"目标高(PG)"),
                    new ElviTor.Features(17,37,"目标X坐标(PX2)"),
                    new ElviTor.Features(18,38,"目标Y坐标(PY2)"),
                    new ElviTor.Features(19,39,"目标H高程(PH2)"),
                    new ElviTor.Features(20,40,"摆放高差(PH0)")
                },
            Category3Features =
                {
                    new ElviTor.Features(0,100,"大厅宽度(LA)"),
                    new ElviTor.Features(1,101,"大厅长度(LB)"),
                    new ElviTor.Features(2,102,"大厅纵向对位(LC)"),
                    new ElviTor.Features(3,103,"大厅横向对位(LD)")
                }
            ,
            Category4Features=
	            {
		            new ElviTor.Features(0,9,"测站X坐标"),
		            new ElviTor.Features(1,10,"测站Y坐标"),
		            new ElviTor.Features(2,11,"测站H高程"),
		            new ElviTor.Features(3,12,"仪器高"),
		            new ElviTor.Features(4,13,"目标高"),
		            new ElviTor.Features(5,14,"测站X坐标"),
		            new ElviTor.Features(6,15,"测站Y坐标"),
		            new ElviTor.Features(7,16,"测站H高程"),
					new ElviTor.Features(8,17,"仪器高")
	            },
            Category5Features =
                new ElviTor.Features[16]{
                    new ElviTor.Features(0,71,"左帮交角(A)"),
                    new ElviTor.Features(1,72,"右帮交角(A1)"),
                    new ElviTor.Features(2,73,"仰角(V)"),
                    new ElviTor.Features(3,74,"线路方位角"),
                    new ElviTor.Features(4,75,"钢轨顶内侧中点X坐标"),
                    new ElviTor.Features(5,76,"钢轨顶内侧中点Y坐标"),
                    new ElviTor.Features(6,77,"钢轨顶内侧中点H高程"),
                    new ElviTor.Features(7,78,"镜高"),
                    new ElviTor.Features(8,79,"顶管间直径"),
                    new ElviTor.Features(9,80,"左管高程"),
                    new ElviTor.Features(10,81,"右管高程"),
                    new ElviTor.Features(11,82,"顶管直线轴线水平角"),
                    new ElviTor.Features(12,83,"顶管直线方位角"),
                    new ElviTor.Features(13,84,"左管X坐标"),
                    new ElviTor.Features(14,85,"左管Y坐标"),
                    new ElviTor.Features(15,86,"右管高程")
                },
            Category6Features =
                {
                    new ElviTor.Features(0,61,"测站X坐标"),
                    new ElviTor.Features(1,62,"测站Y坐标"),
                    new ElviTor.Features(2,63,"测站H高程"),
                    new ElviTor.Features(3,64,"镜高"),
                    new ElviTor.Features(4,65,"放样高程(或差值)"),
                    new ElviTor.Features(5,66,"已知点偏离方向放样距离"),
                    new ElviTor.Features(6,67,"放样角(A)"),
                    new ElviTor.Features(7,68,"仰角(V)")
                },
            Category7Features =
                {
                    new ElviTor.Features(0,52,"方向角方位角A"),
                    new ElviTor.Features(1,53,"环高距离B"),
                    new ElviTor.Features(2,54,"方位角R"),
                    new ElviTor.Features(3,56,"距离D")
                },
            Category8Features = new ElviTor.Features[]{new ElviTor.Features(0,45,"H1")},
            Category9Features =
            	new ElviTor.Features[]{
            		new ElviTor.Features(0,107,"Δx"),
            		new ElviTor.Features(1,108,"Δy"),
            		new ElviTor.Features(2,109,"Δh"),
            		new ElviTor.Features(3,110,"中误差"),
            		new ElviTor.Features(4,111,"顶点X坐标"),
            		new ElviTor.Features(5,112,"顶点Y坐标")
            	};
        #endregion
        /// <summary>
        /// Returns the entry at position index of the array chosen by cell. For example,
        /// GetFeature(2, 10) returns the entry built with (10,30,…) in Category2Features. An index
        /// outside the chosen array raises IndexOutOfRangeException from the array access.
        /// </summary>
        public static ElviTor.Features GetFeature(int cell, int index)
        {
            switch (cell)
            {
                case 0:
                    return Category0Features[index];
                case 1:
                    return Category1Features[index];
                case 2:
                    // Category2Features has 21 entries, so index runs 0–20 here.
                    return Category2Features[index];
                case 3:
                    return Category3Features[index];
                case 4:
                    return Category4Features[index];
                case 5:
                    // Category5Features holds 16 entries, so valid indexes are 0–15.
                    return Category5Features[index];
                case 6:
                    return Category6Features[index];
                case 7:
                    return Category7Features[index];
                case 8:
                    // Category8Features has a single entry, so only index 0 is valid.
                    return Category8Features[index];
                case 9:
                    return Category9Features[index];
                // Any cell outside 0–9, including negatives, throws a plain System.Exception, not
                // an ArgumentException.
                default: 
                    throw new Exception("HQinf8FmG");
            }
        }
    }

}
