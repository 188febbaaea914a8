/*
 * Lets the user pick one survey point by clicking on the mapCE map, drawn from the project's four
 * point lists or one point library loaded by OpenFile. Each repaint works out the visible survey
 * rectangle and draws the named points inside it. A click converts the mouse position to survey
 * coordinates and collects clones of all points within 20 screen units. One hit is selected at
 * once. Hits at different places zoom the map twice so the user can click again, and hits at one
 * place are offered in a frmPointList choice. The result stays in SelectPt after OnOk ends the
 * dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// 图形获取点类
    /// </summary>
    public class frmPointFromGraph : FormEx
    {
        #region 图形获取点类程序集中所用到的所有定义

        #region 图形获取点类的实例对象

        /// <summary>
        /// 图形获取点类的实例对象（静态）
        /// </summary>
        private static frmPointFromGraph Instance1 = null;

        #endregion

        #region 图形获取点类所用到的中间变量

        /// <summary>
        /// 获取选择点
        /// </summary>
        private HDPoint selectPt = null;

        /// <summary>
        /// 获取选择点
        /// </summary>
        public HDPoint SelectPt
        {
            // Callers read the chosen point here after the dialog returns OK. FindPoint also
            // overwrites it on every hit, so during a search it holds the last match found in
            // collection order.
            get { return selectPt; }
            set { selectPt = value; }
        }

        /// <summary>
        /// 数据是否来自文件
        /// </summary>
        private bool isFromFile = false;

        /// <summary>
        /// 数据是否来自文件
        /// </summary>
        public bool IsFromFile
        {
            // True once a file was chosen in OpenFile. From then on, painting and searching use
            // only the library that formxm names, instead of the project lists.
            get { return isFromFile; }
            set { isFromFile = value; }
        }

        /// <summary>
        /// 是否绘制选中点
        /// </summary>
        private bool flagxyz;

        /// <summary>
        /// 文件中点的类型（1：存储点，2：放样点，3：控制点，4：电力点）
        /// </summary>
        private int formxm;

        /// <summary>
        /// 当前可视范围
        /// </summary>
        private double MINX;
        /// <summary>
        /// MINX and MAXX bound the north coordinate X of the visible area, and MINY and MAXY bound
        /// the east coordinate Y. All four are rewritten at the start of every paint and read by
        /// the in-range tests there.
        /// </summary>
        private double MINY;
        private double MAXX;
        private double MAXY;

        /// <summary>
        /// 屏幕坐标
        /// </summary>
        private double X;
        /// <summary>
        /// X and Y are scratch outputs of ToClientPoint, overwritten for each point drawn. Their
        /// values mean something only right after that call.
        /// </summary>
        private double Y;

        /// <summary>
        /// 搜索到的点
        /// </summary>
        private List<HDPoint> list = new List<HDPoint>();

        /// <summary>
        /// 文件中的点库
        /// </summary>
        private StorePointCollection storePtLib = new StorePointCollection();
        /// <summary>
        /// These libraries are filled only by OpenFile. While IsFromFile is true, only the one
        /// matching formxm is drawn or searched.
        /// </summary>
        private StakePointCollection stakePtLib = new StakePointCollection();
        private ControlPointCollection controlPtLib = new ControlPointCollection();
        private PowerPointCollection powerPtLib = new PowerPointCollection();

        /// <summary>
        /// 鼠标点击位置
        /// </summary>
        private Point positionPt = default(Point);

        /// <summary>
        /// 鼠标点击位置对应的平面坐标
        /// </summary>
        private Position pos = default(Position);

        #endregion

        #endregion

        #region 窗体的构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        private frmPointFromGraph()
        {
            // Builds the controls and wires their events, including mapCE.Click to FindPtLocation,
            // before Initialize touches mapCE.
            InitializeComponent1();
            this.KeepWhenClosing = true;
        }

        #endregion

        #region 图形获取点类实例的初始化与菜单响应处理

        /// <summary>
        /// 窗体的实例对象
        /// </summary>
        public static frmPointFromGraph Instance
        {
            get
            {
                // Lazily creates the single instance on first access. The constructor is private,
                // so this property is the only way to obtain the form.
                if (frmPointFromGraph.Instance1 == null)
                {
                    frmPointFromGraph.Instance1 = new frmPointFromGraph();
                }
                // Later calls return the same form, so fields such as IsFromFile, the loaded
                // libraries and SelectPt keep their values between showings unless code resets
                // them.
                return frmPointFromGraph.Instance1;
            }
        }

        /// <summary>
        /// 显示控件
        /// </summary>
        /// <param name="boss">对话框的隶属控件</param>
        /// <returns></returns>
        public DialogResult ShowDialog(Control boss)
        {
            // Stores the given control in the inherited Boss property before the modal call, so it
            // is in place for the whole time the dialog runs.
            Boss = boss;
            return this.ShowDialog();
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // Hooks the drawing routine into mapCE, so every repaint of the map goes through
            // mapCE_PaintMapCE.
            mapCE.PaintMapCE += new DrawObjectHandler(mapCE_PaintMapCE);

            #region 确定屏幕中心的位置

            // Chooses the starting map centre from the first list, in the order store, stake,
            // control, power, that is non-empty and whose display flag is on.
            XYH xyh = new XYH();

            if (Document.ProjectData.ListStore.Count > 0 && Document.SurveySet.IsPrintStorePtLib)
            {
                // Count / 2 picks the middle element, taking the upper middle for even counts.
                // Five points give index 2, four give index 2, and one gives index 0.
                int temcount = Document.ProjectData.ListStore.Count;
                xyh = Document.ProjectData.ListStore[temcount / 2].Xyh;
            }
            else if (Document.ProjectData.ListStake.Count > 0 && Document.SurveySet.IsPrintStakePtLib)
            {
                int temcount = Document.ProjectData.ListStake.Count;
                xyh = Document.ProjectData.ListStake[temcount / 2].Xyh;
            }
            else if (Document.ProjectData.ListControl.Count > 0 && Document.SurveySet.IsPrintControlPtLib)
            {
                int temcount = Document.ProjectData.ListControl.Count;
                xyh = Document.ProjectData.ListControl[temcount / 2].Xyh;
            }
            else if (Document.ProjectData.ListPowerPoint.Count > 0 && Document.MySet.IsPrintPowerPtLib)
            {
                // The power list is gated by Document.MySet rather than Document.SurveySet, the
                // same switch that painting and searching use.
                int temcount = Document.ProjectData.ListPowerPoint.Count;
                xyh = Document.ProjectData.ListPowerPoint[temcount / 2].Xyh;
            }
            else
            {
                // With nothing to show, the map is centred on the survey origin (0, 0).
                xyh.x = xyh.y = xyh.h = 0;
            }

            #endregion

            // CenterX takes the north coordinate and CenterY the east one. This matches how
            // painting pairs CenterX with ParentHeight and CenterY with ParentWidth.
            mapCE.PosConvertor.CenterX = xyh.x;
            mapCE.PosConvertor.CenterY = xyh.y;
            // Restores the zoom level saved by Release, replacing the designer value of 28.
            mapCE.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
        }

        /// <summary>
        /// 窗体释放
        /// </summary>
        protected override void Release()
        {
            // Saves the current zoom factor and level into the settings, so the next Initialize
            // reopens at the same scale.
            Document.SurveySet.CurrentScaleFactor = mapCE.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = mapCE.ScaleIndex;

            base.Release();
        }
        #endregion

        #region 图形获取点类的所有响应函数

        /// <summary>
        /// 判断指定平面点是否在X和Y范围内
        /// </summary>
        /// <param name="x">指定平面点的北坐标X</param>
        /// <param name="y">指定平面点的东坐标Y</param>
        /// <param name="xmin">坐标X最小值</param>
        /// <param name="ymin">坐标Y最小值</param>
        /// <param name="xmax">坐标X最大值</param>
        /// <param name="ymax">坐标Y最大值</param>
        /// <returns></returns>
        private bool xyinstore(double x, double y, double xmin, double ymin, double xmax, double ymax)
        {
            // NaN coordinates never count as visible, so such points are not drawn and the
            // selection marker is skipped for them.
            if (double.IsNaN(x) || double.IsNaN(y)) { return false; }

            // The bounds are inclusive. A point lying exactly on the edge, for example x == xmax,
            // is still inside.
            if (x > xmax || x < xmin || y < ymin || y > ymax)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断A,B两点的距离是否小于R
        /// </summary>
        /// <param name="x1">指定平面点的北坐标X</param>
        /// <param name="y1">指定平面点的东坐标Y</param>
        /// <param name="x2">指定平面点的北坐标X</param>
        /// <param name="y2">指定平面点的东坐标Y</param>
        /// <param name="r">距离阈值R</param>
        /// <returns></returns>
        private bool xyinstore(double x1, double y1, double x2, double y2, double r)
        {
            // Any NaN coordinate yields false, so such a point is never picked by a click.
            if (double.IsNaN(x1) || double.IsNaN(y1) || double.IsNaN(x2) || double.IsNaN(y2))
            {
                return false;
            }

            // Euclidean distance is compared inclusively. (0,0) and (3,4) are 5 apart, so r = 5
            // returns true and r = 4.9 returns false.
            if (Math.Sqrt(Math.Pow(x1 - x2, 2) + Math.Pow(y1 - y2, 2)) > r)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 找到所有符合半径范围内的对象
        /// </summary>
        /// <param name="xpos">指定平面点的北坐标X</param>
        /// <param name="ypos">指定平面点的东坐标Y</param>
        /// <param name="r">搜索的半径</param>
        /// <param name="collection">搜索数据</param>
        private void FindPoint(double xpos, double ypos, double r, IList collection)
        {
            // Appends to this.list rather than replacing it, so calls for several collections
            // accumulate. The list must be empty before each click's search.
            HDPoint point = null;

            foreach (object item in collection)
            {
                // Items that are not HDPoint are skipped silently by the as-cast.
                point = item as HDPoint;

                if (point != null)
                {
                    if (xyinstore(xpos, ypos, point.Xyh.x, point.Xyh.y, r))
                    {
                        // Stores the result of Clone rather than the element itself. SelectPt is
                        // overwritten on each hit, while every hit is also kept in list for
                        // FindPtLocation to judge.
                        this.SelectPt = (HDPoint)point.Clone();
                        this.list.Add(this.SelectPt);
                    }
                }
            }
        }

        /// <summary>
        /// 找到所有符合半径范围内的对象
        /// </summary>
        private void FindAllPt()
        {
            // Converts a 20-unit screen radius to survey distance. Scale is screen units per
            // survey unit, as the visible-range formulas in painting show, so with Scale 4 the
            // search radius is 5 survey units.
            double r = 20 / mapCE.PosConvertor.Scale;

            // The search scope mirrors what is drawn. A file search looks only at the library
            // named by formxm, while a project search looks at every enabled list.
            if (this.IsFromFile) //从文件中读取
            {
                // formxm is filterindex + 1 from OpenFile: 1 store, 2 stake, 3 control, 4 power.
                // Any other value searches nothing, and the click then finds no point.
                switch (this.formxm)
                {
                    case 1:
                        if (Document.SurveySet.IsPrintStorePtLib)
                        {
                            // Each case also checks the display flag, so a hidden point type
                            // cannot be picked even though its file is loaded.
                            FindPoint(this.pos.X, this.pos.Y, r, storePtLib.InnerList); 
                        }
                        break;
                    case 2:
                        if (Document.SurveySet.IsPrintStakePtLib)
                        {
                            FindPoint(this.pos.X, this.pos.Y, r, stakePtLib.InnerList);
                        }
                        break;
                    case 3:
                        if (Document.SurveySet.IsPrintControlPtLib)
                        {
                            FindPoint(this.pos.X, this.pos.Y, r, controlPtLib.InnerList); 
                        }
                        break;
                    case 4:
                        if (Document.MySet.IsPrintPowerPtLib)
                        {
                            FindPoint(this.pos.X, this.pos.Y, r, powerPtLib.InnerList); 
                        }
                        break;
                }
            }
            else //从项目文件中获取点
            {
                // Lists are searched in the order store, stake, control, power. Hits therefore
                // appear in list, and in the frmPointList choices, in that order.
                if (Document.SurveySet.IsPrintStorePtLib)
                {
                    FindPoint(this.pos.X, this.pos.Y, r, Document.ProjectData.ListStore.InnerList);
                }
                if (Document.SurveySet.IsPrintStakePtLib)
                {
                    FindPoint(this.pos.X, this.pos.Y, r, Document.ProjectData.ListStake.InnerList);
                }
                if (Document.SurveySet.IsPrintControlPtLib)
                {
                    FindPoint(this.pos.X, this.pos.Y, r, Document.ProjectData.ListControl.InnerList);
                }
                if (Document.MySet.IsPrintPowerPtLib)
                {
                    // The power list again uses Document.MySet for its flag, as in Initialize.
                    FindPoint(this.pos.X, this.pos.Y, r, Document.ProjectData.ListPowerPoint.InnerList);
                }
            }
        }

        /// <summary>
        /// 地图重绘事件响应函数 绘制地图
        /// </summary>
        /// <param name="graph">绘图图板</param>
        /// <param name="Convertor">坐标转化器</param>
        private void mapCE_PaintMapCE(Graphics graph, ScreenPointConvertor Convertor)
        {
            // Brushes, pen and font are created for each repaint and disposed at its end.
            Brush tem_black = new SolidBrush(Color.Black);
            Brush tem_green = new SolidBrush(Color.Green);
            Pen pRed = new Pen(Color.Red);
            // Names and descriptions share one 10-point regular font.
            Font drawFont = new Font("宋体", 10, FontStyle.Regular);

            // The visible survey rectangle is the centre plus or minus half the control's height
            // or width divided by Scale. For example, CenterX 1000, ParentHeight 400 and Scale 2
            // give MINX 900 and MAXX 1100. X runs vertically and Y horizontally on screen.
            this.MINX = Convertor.CenterX - 0.5 * Convertor.ParentHeight / Convertor.Scale;
            this.MINY = Convertor.CenterY - 0.5 * Convertor.ParentWidth / Convertor.Scale;
            this.MAXX = Convertor.CenterX + 0.5 * Convertor.ParentHeight / Convertor.Scale;
            this.MAXY = Convertor.CenterY + 0.5 * Convertor.ParentWidth / Convertor.Scale;

            // In file mode only the library matching formxm is drawn, and only if its display flag
            // is on. The project lists are left out entirely.
            if (this.IsFromFile) //从文件中读取
            {
                switch (this.formxm)
                {
                    case 1:
                        if (Document.SurveySet.IsPrintStorePtLib)
                        {
                            for (int i = 0; i < storePtLib.Count; i++)
                            {
                                // Points with a null name or outside the visible rectangle are
                                // skipped before any conversion or drawing work.
                                if (storePtLib[i].PointName != null && this.xyinstore(storePtLib[i].Xyh.x, storePtLib[i].Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                                {
                                    // Survey coordinates become client pixels in this.X and
                                    // this.Y. The dot is a 4×4 circle whose bounding box starts 2
                                    // pixels up and left, so it is centred on the point.
                                    Convertor.ToClientPoint(storePtLib[i].Xyh.x, storePtLib[i].Xyh.y, ref this.X, ref this.Y);
                                    graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);
                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        // With descriptions shown, the name moves up to 15 pixels
                                        // above the point so the green description can sit just
                                        // below it at Y + 2. Otherwise the name sits to the right
                                        // at (X + 7, Y - 5).
                                        if (Document.SurveySet.IsPringDescription)
                                        {
                                            // float.Parse of ToString turns the double pixel
                                            // position into the float that DrawString takes.
                                            graph.DrawString(storePtLib[i].PointName, drawFont, tem_black, float.Parse((this.X + 2).ToString()), float.Parse((this.Y - 15).ToString()));
                                        }
                                        else
                                        {
                                            graph.DrawString(storePtLib[i].PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                                        }
                                    }
                                    // The description is drawn even when names are off, in green
                                    // at (X + 2, Y + 2).
                                    if (Document.SurveySet.IsPringDescription)
                                    {
                                        graph.DrawString(storePtLib[i].Description, drawFont, tem_green, float.Parse((this.X + 2).ToString()), float.Parse((this.Y + 2).ToString()));
                                    }
                                }
                            }
                        }
                        break;
                    case 2:
                        if (Document.SurveySet.IsPrintStakePtLib)
                        {
                            // Stake points are drawn with a name only. No description is drawn for
                            // this type.
                            for (int i = 0; i < stakePtLib.Count; i++)
                            {
                                if (stakePtLib[i].PointName != null && this.xyinstore(stakePtLib[i].Xyh.x, stakePtLib[i].Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                                {
                                    Convertor.ToClientPoint(stakePtLib[i].Xyh.x, stakePtLib[i].Xyh.y, ref this.X, ref this.Y);
                                    graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);

                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        graph.DrawString(stakePtLib[i].PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                                    }
                                }
                            }
                        }
                        break;
                    case 3:
                        if (Document.SurveySet.IsPrintControlPtLib)
                        {
                            // Control points likewise show only a name, always at (X + 7, Y - 5).
                            for (int i = 0; i < controlPtLib.Count; i++)
                            {
                                if (controlPtLib[i].PointName != null && this.xyinstore(controlPtLib[i].Xyh.x, controlPtLib[i].Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                                {
                                    Convertor.ToClientPoint(controlPtLib[i].Xyh.x, controlPtLib[i].Xyh.y, ref this.X, ref this.Y);
                                    graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);

                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        graph.DrawString(controlPtLib[i].PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                                    }
                                }
                            }
                        }
                        break;
                    case 4:
                        if (Document.MySet.IsPrintPowerPtLib)
                        {
                            for (int i = 0; i < powerPtLib.Count; i++)
                            {
                                // Power points follow the same layout as store points, with the
                                // name raised and a green description when descriptions are on.
                                if (powerPtLib[i].PointName != null && this.xyinstore(powerPtLib[i].Xyh.x, powerPtLib[i].Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                                {
                                    Convertor.ToClientPoint(powerPtLib[i].Xyh.x, powerPtLib[i].Xyh.y, ref this.X, ref this.Y);
                                    graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);
                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        if (Document.SurveySet.IsPringDescription)
                                        {
                                            graph.DrawString(powerPtLib[i].PointName, drawFont, tem_black, float.Parse((this.X + 2).ToString()), float.Parse((this.Y - 15).ToString()));
                                        }
                                        else
                                        {
                                            graph.DrawString(powerPtLib[i].PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                                        }
                                    }
                                    if (Document.SurveySet.IsPringDescription)
                                    {
                                        graph.DrawString(powerPtLib[i].Description, drawFont, tem_green, float.Parse((this.X + 2).ToString()), float.Parse((this.Y + 2).ToString()));
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else //从项目文件中获取点
            {
                // Project mode draws every enabled list in turn, each gated by its own display
                // flag, so several point types can share the map.
                if (Document.SurveySet.IsPrintStorePtLib)
                {
                    // A foreach loop with a named element type casts each item, so ListStore is
                    // expected to yield StorePoint items. The same holds for the other typed loops
                    // below.
                    foreach (StorePoint ptitem in Document.ProjectData.ListStore)
                    {
                        if (ptitem.PointName != null && this.xyinstore(ptitem.Xyh.x, ptitem.Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                        {
                            Convertor.ToClientPoint(ptitem.Xyh.x, ptitem.Xyh.y, ref this.X, ref this.Y);
                            graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);
                            if (Document.SurveySet.IsPrintName)
                            {
                                if (Document.SurveySet.IsPringDescription)
                                {
                                    graph.DrawString(ptitem.PointName, drawFont, tem_black, float.Parse((this.X + 2).ToString()), float.Parse((this.Y - 15).ToString()));
                                }
                                else
                                {
                                    graph.DrawString(ptitem.PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                                }
                            }
                            if (Document.SurveySet.IsPringDescription)
                            {
                                graph.DrawString(ptitem.Description, drawFont, tem_green, float.Parse((this.X + 2).ToString()), float.Parse((this.Y + 2).ToString()));
                            }
                        }
                    }
                }
                // Stake points from the project are drawn with name only, as in file mode.
                if (Document.SurveySet.IsPrintStakePtLib)
                {
                    foreach (StakePoint ptitem in Document.ProjectData.ListStake)
                    {
                        if (ptitem.PointName != null && this.xyinstore(ptitem.Xyh.x, ptitem.Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                        {
                            Convertor.ToClientPoint(ptitem.Xyh.x, ptitem.Xyh.y, ref this.X, ref this.Y);
                            graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);

                            if (Document.SurveySet.IsPrintName)
                            {
                                graph.DrawString(ptitem.PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                            }
                        }
                    }
                }
                // Control points from the project are drawn with name only.
                if (Document.SurveySet.IsPrintControlPtLib)
                {
                    foreach (ControlPoint ptitem in Document.ProjectData.ListControl)
                    {
                        if (ptitem.PointName != null && this.xyinstore(ptitem.Xyh.x, ptitem.Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                        {
                            Convertor.ToClientPoint(ptitem.Xyh.x, ptitem.Xyh.y, ref this.X, ref this.Y);
                            graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);

                            if (Document.SurveySet.IsPrintName)
                            {
                                graph.DrawString(ptitem.PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                            }
                        }
                    }
                }
                // Power points use Document.MySet for their flag, as in Initialize and FindAllPt.
                if (Document.MySet.IsPrintPowerPtLib)
                {
                    foreach (PowerPoint ptitem in Document.ProjectData.ListPowerPoint)
                    {
                        if (ptitem.PointName != null && this.xyinstore(ptitem.Xyh.x, ptitem.Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                        {
                            Convertor.ToClientPoint(ptitem.Xyh.x, ptitem.Xyh.y, ref this.X, ref this.Y);
                            graph.FillEllipse(tem_black, (int)this.X - 2, (int)this.Y - 2, 4, 4);

                            if (Document.SurveySet.IsPrintName)
                            {
                                if (Document.SurveySet.IsPringDescription)
                                {
                                    graph.DrawString(ptitem.PointName, drawFont, tem_black, float.Parse((this.X + 2).ToString()), float.Parse((this.Y - 15).ToString()));
                                }
                                else
                                {
                                    graph.DrawString(ptitem.PointName, drawFont, tem_black, float.Parse((this.X + 7).ToString()), float.Parse((this.Y - 5).ToString()));
                                }
                            }
                            if (Document.SurveySet.IsPringDescription)
                            {
                                graph.DrawString(ptitem.Description, drawFont, tem_green, float.Parse((this.X + 2).ToString()), float.Parse((this.Y + 2).ToString()));
                            }
                        }
                    }
                }
            }

            #region 绘制选中对象

            // The red marker is drawn only when flagxyz is set. This happens only for a single-hit
            // click in FindPtLocation, so a point chosen from the frmPointList dialog gets no
            // marker.
            if (this.flagxyz && this.SelectPt != null)
            {
                // The marker is skipped when the selected point has scrolled out of view.
                if (this.xyinstore(this.SelectPt.Xyh.x, this.SelectPt.Xyh.y, this.MINX, this.MINY, this.MAXX, this.MAXY))
                {
                    Convertor.ToClientPoint(this.SelectPt.Xyh.x, this.SelectPt.Xyh.y, ref this.X, ref this.Y);
                    // The 8×8 square is centred on the point and twice the size of the dot, so it
                    // frames the dot.
                    graph.DrawRectangle(pRed, (int)this.X - 4, (int)this.Y - 4, 8, 8);
                }
            }

            #endregion

            // Releases the GDI objects created at the top of this repaint.
            tem_black.Dispose();
            tem_green.Dispose();
            pRed.Dispose();
            drawFont.Dispose();
        }

        /// <summary>
        /// 放大图形
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void ZoomIntoMap(object sender, EventArgs e)
        {
            // Both the zoom-in button and Ctrl+Up route here.
            mapCE.ZoomIn();
        }

        /// <summary>
        /// 缩小图形
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void ZoomOutMap(object sender, EventArgs e)
        {
            // Both the zoom-out button and Ctrl+Down route here.
            mapCE.ZoomOut();
        }

        /// <summary>
        /// 寻找图形上待选择的点
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void FindPtLocation(object sender, EventArgs e)
        {
            // Each click starts with no confirmed selection: OK is disabled, the name box is
            // cleared and the marker flag is off. A click that finds nothing leaves OK disabled.
            zhdbtnOk.Enabled = false;

            tbSelect.Text = string.Empty;
            this.flagxyz = false;
            // Control.MousePosition is in screen coordinates, so it is turned into mapCE client
            // coordinates before the survey conversion.
            this.positionPt = mapCE.PointToClient(Control.MousePosition);
            this.pos.X = 0;
            this.pos.Y = 0;
            // pos receives the clicked survey point. FindAllPt reads it through this field rather
            // than as a parameter.
            mapCE.PosConvertor.ToSurveyPoint(this.positionPt.X, this.positionPt.Y, ref this.pos.X, ref this.pos.Y);

            // Fills this.list with clones of every point within the search radius of pos.
            FindAllPt();
            // With zero hits neither branch below runs, so nothing is selected and only the reset
            // above takes effect.
            int count = this.list.Count;
            // With exactly one hit, it becomes the selection, its name is shown and the marker
            // flag is set for the next repaint.
            if (count == 1)
            {
                this.SelectPt = this.list[0];
                this.list.Clear();
                zhdbtnOk.Enabled = true;
                tbSelect.Text = this.SelectPt.PointName;
                this.flagxyz = true;
            }
            else if (count > 1)
            {
                // With several hits, any one that differs in X or Y from the first shows there are
                // separate points too close to tell apart at this scale.
                for (int i = 1; i < count; i++)
                {
                    if (this.list[0].Xyh.x != this.list[i].Xyh.x || this.list[0].Xyh.y != this.list[i].Xyh.y)
                    {
                        // The list is discarded and the map zooms in two steps. The clicked survey
                        // point and the new scale are then passed to UpdateConvert. No point is
                        // selected, so the user has to click again.
                        this.list.Clear();
                        mapCE.ZoomIn();
                        mapCE.ZoomIn();
                        mapCE.UpdateConvert(this.pos.X, this.pos.Y, mapCE.PosConvertor.Scale);

                        return;
                    }
                }
                // All hits share the same coordinates, so zooming cannot separate them. The user
                // picks from a list of them instead.
                frmPointList f = new frmPointList(this.list);
                f.Boss = this;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // SelectIndex is used as an index into this.list, so the dialog's order must
                    // match the list passed to it.
                    int selectIndex = f.SelectIndex;
                    this.SelectPt = this.list[selectIndex];
                    zhdbtnOk.Enabled = true;
                    tbSelect.Text = this.SelectPt.PointName;
                }

                // The list is cleared whether or not the user confirmed, so the next click starts
                // empty. SelectPt keeps whatever was chosen.
                this.list.Clear();
            }
        }

        /// <summary>
        /// 从文件中指定点
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void OpenFile(object sender, EventArgs e)
        {
            FileDialogResult dr = new FileDialogResult();
            // dr receives the chosen path and filter index by ref. The chosen filter, not the
            // file's contents, decides which point type the file is read as.
            DialogResult ks = Document.SelectFile(this, true, Resources.EXTENSIONS_POINT, Resources.PROMPT_DATALIB_POINT, ref dr);

            if (ks == DialogResult.OK)
            {
                // The old contents of the store, stake and control libraries are dropped before
                // the new file is read.
                this.storePtLib.Clear();
                this.stakePtLib.Clear();
                this.controlPtLib.Clear();
                // This is set before loading, so file mode is on even if LoadFile fails.
                this.IsFromFile = true;
                string fileFullPath = dr.SelectedFileFullPath;
                int filterindex = dr.SelectedFilterIndex;
                // Maps the zero-based filter index to the 1–4 codes used by painting and
                // searching. Filter 0 becomes 1 (store) and filter 3 becomes 4 (power).
                this.formxm = filterindex + 1;

                bool isOK = false;
                switch (filterindex)
                {
                    case 0:
                        this.storePtLib.FileFullPath = fileFullPath;
                        isOK = this.storePtLib.LoadFile();
                        break;
                    case 1:
                        this.stakePtLib.FileFullPath = fileFullPath;
                        isOK = this.stakePtLib.LoadFile();
                        break;
                    case 2:
                        this.controlPtLib.FileFullPath = fileFullPath;
                        isOK = this.controlPtLib.LoadFile();
                        break;
                    case 3:
                        this.powerPtLib.FileFullPath = fileFullPath;
                        isOK = this.powerPtLib.LoadFile();
                        break;
                    default:
                        // A filter index outside 0–3 throws. By then IsFromFile and formxm have
                        // already been changed.
                        throw new Exception(Resources.ERRMSG_POINT_TYPE);
                }

                // On success the map is redrawn from the new library. On failure only a message is
                // shown.
                if (isOK)
                {
                    mapCE.BeginDraw();
                }
                else
                {
                    MessageBox.Show(Resources.ERRMSG_LOADFILE_ERROR);
                }
            }
        }

        /// <summary>
        /// 调出显示设置对话框
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void BtnShowSet(object sender, EventArgs e)
        {
            // Display flags are read during painting, so the map is redrawn once the settings
            // dialog is confirmed, to apply them.
            if (DialogResult.OK == frmConfig.Instance.ShowDialog(this))
            {
                mapCE.BeginDraw();
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void OnCancel(object sender, EventArgs e)
        {
            // The Cancel button also has DialogResult.Cancel set in the designer, so a modal
            // ShowDialog returns Cancel.
            this.Close();
        }

        /// <summary>
        /// 响应点击选择点按钮
        /// </summary>
        /// <param name="sender">事件响应对象</param>
        /// <param name="e">事件触发的参数类</param>
        private void OnOk(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK, after
            // which the caller reads SelectPt. The OK button itself has DialogResult.None, so only
            // this handler ends the dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        /// <summary>
        /// 注册热键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Binds keys to the same handlers the buttons use: C opens settings, L opens a point
            // file, Enter confirms and Escape cancels.
            this.AddKey(btnShowSet, Keys.C, new EventHandler(BtnShowSet), Resources.CAPTION_BUTTON_SETTING);
            this.AddKey(zhdbtnFind, Keys.L, new EventHandler(OpenFile));
            this.AddKey(zhdbtnOk, Keys.Return, new EventHandler(OnOk));
            this.AddKey(zhdbtnCancel, Keys.Escape, new EventHandler(OnCancel));
            // Ctrl+Up and Ctrl+Down zoom, while the plain arrow keys below pan the map through
            // mapCE's View methods.
            this.AddKey(zhdbtnZoomIn, Keys.Up | Keys.Control, new EventHandler(ZoomIntoMap), Resources.CAPTION_BUTTON_ZOOMIN);
            this.AddKey(zhdbtnZoomOut, Keys.Down | Keys.Control, new EventHandler(ZoomOutMap), Resources.CAPTION_BUTTON_ZOOMOUT);
            this.AddKey(mapCE, Keys.Left, new EventHandler(mapCE.ViewLeft), Resources.CAPTION_BUTTON_LEFT);
            this.AddKey(mapCE, Keys.Right, new EventHandler(mapCE.ViewRight), Resources.CAPTION_BUTTON_RIGHT);
            this.AddKey(mapCE, Keys.Up, new EventHandler(mapCE.ViewUp), Resources.CAPTION_BUTTON_UP);
            this.AddKey(mapCE, Keys.Down, new EventHandler(mapCE.ViewDown), Resources.CAPTION_BUTTON_DOWN);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// mapCE draws the points and receives the selection click. tbSelect shows the chosen name,
        /// and zhdbtnOk is enabled only after a selection.
        /// </summary>
        private MapCE mapCE;
        private QUADATIAButton zhdbtnCancel;
        private QUADATIAButton zhdbtnZoomIn;
        private QUADATIAButton zhdbtnZoomOut;
        private QUADATIAButton zhdbtnFind;
        private Label lblSelect;
        private QUADATIAButton btnShowSet;
        private QUADATIAButton zhdbtnOk;
        private TextBox tbSelect;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the buttons created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent1()
        {
            this.components = new Container();
            // Layout, text and images come from the form's resource file through ApplyResources
            // and GetObject.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPointFromGraph));
            this.mapCE = new MapCE();
            this.zhdbtnCancel = new QUADATIAButton(this.components);
            this.zhdbtnZoomIn = new QUADATIAButton(this.components);
            this.zhdbtnZoomOut = new QUADATIAButton(this.components);
            this.zhdbtnFind = new QUADATIAButton(this.components);
            this.lblSelect = new Label();
            this.btnShowSet = new QUADATIAButton(this.components);
            this.zhdbtnOk = new QUADATIAButton(this.components);
            this.tbSelect = new TextBox();
            // Layout is suspended while the controls are configured and resumed at the end without
            // forcing a layout pass.
            this.SuspendLayout();
            // 
            // mapCE
            // 
            this.mapCE.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.mapCE, "mapCE");
            this.mapCE.Name = "mapCE";
            // This is the design-time zoom level, which Initialize overwrites from the settings.
            this.mapCE.ScaleIndex = 28;
            // A click on the map starts the point search.
            this.mapCE.Click += new EventHandler(this.FindPtLocation);
            // 
            // zhdbtnCancel
            // 
            this.zhdbtnCancel.AsSwitch = false;
            this.zhdbtnCancel.ButtonBackground = (Image)resources.GetObject("zhdbtnCancel.ButtonBackground");
            this.zhdbtnCancel.ButtonBorder = true;
            this.zhdbtnCancel.ButtonBorderColor = Color.White;
            this.zhdbtnCancel.ButtonBorderPressedColor = Color.Black;
            this.zhdbtnCancel.ButtonBorderWidth = 1;
            this.zhdbtnCancel.ButtonPressedColor = Color.LightBlue;
            this.zhdbtnCancel.ButtonTransparanceBackground = true;
            this.zhdbtnCancel.Checked = false;
            // The Cancel button returns DialogResult.Cancel and also calls OnCancel.
            this.zhdbtnCancel.DialogResult = DialogResult.Cancel;
            this.zhdbtnCancel.FlatApperance = false;
            resources.ApplyResources(this.zhdbtnCancel, "zhdbtnCancel");
            this.zhdbtnCancel.ForeColor = Color.White;
            this.zhdbtnCancel.Name = "zhdbtnCancel";
            this.zhdbtnCancel.Tag = "Cancel";
            this.zhdbtnCancel.Click += new EventHandler(this.OnCancel);
            // 
            // zhdbtnZoomIn
            // 
            this.zhdbtnZoomIn.AsSwitch = false;
            this.zhdbtnZoomIn.ButtonBackground = (Image)resources.GetObject("zhdbtnZoomIn.ButtonBackground");
            this.zhdbtnZoomIn.ButtonBorder = true;
            this.zhdbtnZoomIn.ButtonBorderColor = Color.Gray;
            this.zhdbtnZoomIn.ButtonBorderPressedColor = Color.Black;
            this.zhdbtnZoomIn.ButtonBorderWidth = 1;
            this.zhdbtnZoomIn.ButtonPressedColor = Color.LightBlue;
            this.zhdbtnZoomIn.ButtonTransparanceBackground = false;
            this.zhdbtnZoomIn.Checked = false;
            this.zhdbtnZoomIn.DialogResult = DialogResult.None;
            this.zhdbtnZoomIn.FlatApperance = false;
            resources.ApplyResources(this.zhdbtnZoomIn, "zhdbtnZoomIn");
            this.zhdbtnZoomIn.Name = "zhdbtnZoomIn";
            this.zhdbtnZoomIn.Click += new EventHandler(this.ZoomIntoMap);
            // 
            // zhdbtnZoomOut
            // 
            this.zhdbtnZoomOut.AsSwitch = false;
            this.zhdbtnZoomOut.ButtonBackground = (Image)resources.GetObject("zhdbtnZoomOut.ButtonBackground");
            this.zhdbtnZoomOut.ButtonBorder = true;
            this.zhdbtnZoomOut.ButtonBorderColor = Color.Gray;
            this.zhdbtnZoomOut.ButtonBorderPressedColor = Color.Black;
            this.zhdbtnZoomOut.ButtonBorderWidth = 1;
            this.zhdbtnZoomOut.ButtonPressedColor = Color.LightBlue;
            this.zhdbtnZoomOut.ButtonTransparanceBackground = false;
            this.zhdbtnZoomOut.Checked = false;
            this.zhdbtnZoomOut.DialogResult = DialogResult.None;
            this.zhdbtnZoomOut.FlatApperance = false;
            resources.ApplyResources(this.zhdbtnZoomOut, "zhdbtnZoomOut");
            this.zhdbtnZoomOut.Name = "zhdbtnZoomOut";
            this.zhdbtnZoomOut.Click += new EventHandler(this.ZoomOutMap);
            // 
            // zhdbtnFind
            // 
            this.zhdbtnFind.AsSwitch = false;
            // The file button has no background image, unlike the other image buttons.
            this.zhdbtnFind.ButtonBackground = null;
            this.zhdbtnFind.ButtonBorder = true;
            this.zhdbtnFind.ButtonBorderColor = Color.White;
            this.zhdbtnFind.ButtonBorderPressedColor = Color.Black;
            this.zhdbtnFind.ButtonBorderWidth = 1;
            this.zhdbtnFind.ButtonPressedColor = Color.LightBlue;
            this.zhdbtnFind.ButtonTransparanceBackground = true;
            this.zhdbtnFind.Checked = false;
            this.zhdbtnFind.DialogResult = DialogResult.None;
            this.zhdbtnFind.FlatApperance = false;
            resources.ApplyResources(this.zhdbtnFind, "zhdbtnFind");
            this.zhdbtnFind.Name = "zhdbtnFind";
            // The file button loads a point library through OpenFile.
            this.zhdbtnFind.Click += new EventHandler(this.OpenFile);
            // 
            // lblSelect
            // 
            resources.ApplyResources(this.lblSelect, "lblSelect");
            this.lblSelect.Name = "lblSelect";
            // 
            // btnShowSet
            // 
            this.btnShowSet.AsSwitch = false;
            this.btnShowSet.ButtonBackground = (Image)resources.GetObject("btnShowSet.ButtonBackground");
            this.btnShowSet.ButtonBorder = true;
            this.btnShowSet.ButtonBorderColor = Color.Gray;
            this.btnShowSet.ButtonBorderPressedColor = Color.Black;
            this.btnShowSet.ButtonBorderWidth = 1;
            this.btnShowSet.ButtonPressedColor = Color.LightBlue;
            this.btnShowSet.ButtonTransparanceBackground = false;
            this.btnShowSet.Checked = false;
            this.btnShowSet.DialogResult = DialogResult.None;
            this.btnShowSet.FlatApperance = false;
            resources.ApplyResources(this.btnShowSet, "btnShowSet");
            this.btnShowSet.Name = "btnShowSet";
            this.btnShowSet.Click += new EventHandler(this.BtnShowSet);
            // 
            // zhdbtnOk
            // 
            this.zhdbtnOk.AsSwitch = false;
            this.zhdbtnOk.ButtonBackground = (Image)resources.GetObject("zhdbtnOk.ButtonBackground");
            this.zhdbtnOk.ButtonBorder = true;
            this.zhdbtnOk.ButtonBorderColor = Color.White;
            this.zhdbtnOk.ButtonBorderPressedColor = Color.Black;
            this.zhdbtnOk.ButtonBorderWidth = 1;
            this.zhdbtnOk.ButtonPressedColor = Color.LightBlue;
            this.zhdbtnOk.ButtonTransparanceBackground = true;
            this.zhdbtnOk.Checked = false;
            // DialogResult.None leaves it to OnOk to decide when the dialog ends with OK.
            this.zhdbtnOk.DialogResult = DialogResult.None;
            resources.ApplyResources(this.zhdbtnOk, "zhdbtnOk");
            this.zhdbtnOk.FlatApperance = false;
            this.zhdbtnOk.ForeColor = Color.White;
            this.zhdbtnOk.Name = "zhdbtnOk";
            this.zhdbtnOk.Tag = "OK";
            this.zhdbtnOk.Click += new EventHandler(this.OnOk);
            // 
            // tbSelect
            // 
            resources.ApplyResources(this.tbSelect, "tbSelect");
            this.tbSelect.Name = "tbSelect";
            // The box is read-only, so the name is set only by FindPtLocation.
            this.tbSelect.ReadOnly = true;
            // 
            // frmPointFromGraph
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            // With no control box and no border, the form is closed only through its own buttons
            // or keys.
            this.ControlBox = false;
            this.Controls.Add(this.tbSelect);
            this.Controls.Add(this.zhdbtnOk);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.zhdbtnFind);
            this.Controls.Add(this.btnShowSet);
            this.Controls.Add(this.zhdbtnZoomOut);
            this.Controls.Add(this.zhdbtnZoomIn);
            this.Controls.Add(this.zhdbtnCancel);
            // mapCE is added last, so it lies behind the buttons in z-order wherever they overlap.
            this.Controls.Add(this.mapCE);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmPointFromGraph";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
