/*
 * Lets the user pick one survey point by clicking on a map view, through a single shared modal
 * form. Initialize centres the map on a point from the first enabled, non-empty project list and
 * hooks the paint handler; mapCE1_PaintMapCE then draws every visible point, either from the
 * project lists or, once a file has been loaded, from the collection chosen by _fileIndex. A click
 * converts the mouse position to survey coordinates, FindPoint gathers every point of the enabled
 * lists within a fixed screen radius into MouseDownPts, and mapCE1_Click turns the hits into a
 * selection, a list dialog or a zoom-in. OK or Cancel clears the loaded file data and IsFromFile,
 * and Release stores the current scale in the survey settings for the next opening.
 */
using System;
using System.Collections.Generic;
using QUADATIA.UI.Controls;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.Data;
using System.Drawing;
using System.ComponentModel;

namespace ElviTor
{
    /// <summary>
    /// 以图形方式选点窗体。
    /// </summary>
    public class frmPointFromGraph : FormEx
    {
        #region ----- Define ----------------------------------

        /// <summary>
        /// Created on first use by Instance and then reused, so any state that OnOk and OnCanceled
        /// do not clear, such as SelectPt, carries over into the next opening.
        /// </summary>
        private static frmPointFromGraph _Instance;
        /// <summary>
        /// Backing field of SelectPt. FindPoint overwrites it on every hit, so after a click with
        /// several hits it holds the last one found until a selection replaces it.
        /// </summary>
        private HDPoint _SelectPt;
        // 是否已通过单击选中唯一点
        private bool isGet_SelectPt;
        // 当前比例尺
        private double _currentSf;
        // 已加载文件的类型：1为点库，2为桩点库，3为控制点库
        private int _fileIndex;
        
        // 提供静态方法（方法：可以在类的内部调用这个方法，
        // 也可以在类的外部通过类名来调用这个方法）
        // 创建一个用于访问类的唯一对象的属性
        public static frmPointFromGraph Instance// 属性：
        {// 是属性块开始
            // The constructor is private, so this getter is the only way to obtain the form; the
            // first call creates it and later calls return the same object.
            get// 第一个get块
            {
                if (_Instance == null)// 如果类的对象不存在
                    _Instance = new frmPointFromGraph();//创建新的类对象

                return _Instance;//返回类创建的对象
            }
        }// 属性块结束

        // ShowDialog函数将窗体显示为模式对话框
        public DialogResult ShowDialog(Control boss)
        {
            // Stores the caller in Boss before entering the modal loop. The returned value comes
            // from OnOk (OK) or from the cancel button, whose DialogResult is Cancel.
            this.Boss = boss;
            return this.ShowDialog();
        }

        // 鼠标单击处附近的点集合
        private List<HDPoint> MouseDownPts = new List<HDPoint>();
        // 库中的全部点
        private StorePointCollection SelXYZPtsCol = new StorePointCollection();
        // TS库中的全部点
        private StakePointCollection _SelTSPtCol = new StakePointCollection();
        // 控制点库中的全部点
        private ControlPointCollection _SelCPtCol = new ControlPointCollection();
        // 断面库中的点
        CrossSectionPointCollection _ListCrossSection = new CrossSectionPointCollection();

        // 鼠标在控件坐标系下的位置
        private Point clientPos = new Point();
        // 鼠标在测量坐标系下的位置
        private Position surPos = new Position();
        /// <summary>
        /// Private so that Instance is the only creator; it therefore runs once for the shared
        /// form.
        /// </summary>
        private frmPointFromGraph()
        {
            InitializeComponent();
            this.KeepWhenClosing = true;
        }

        // ----- IXuanKe -----------------------------------
        /// <summary>
        /// 窗口初始化。
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Reads back the scale that Release saved, so the zoom level carries over from the
            // previous opening.
            _currentSf = Document.SurveySet.CurrentScaleFactor;
            // All point drawing happens through this event; without the subscription the map shows
            // no points.
            mapCE1.PaintMapCE += new DrawObjectHandler(mapCE1_PaintMapCE);

            // 按点库优先于桩点库，按桩点库优先于控制点库的原则
            if (Document.ProjectData.ListStore.Count > 0 && Document.SurveySet.IsPrintStorePtLib)
            {
                // Centres on the middle element of the list. With 7 points Count / 2 is 3, with 4
                // points it is 2, so the index always lies inside the list because Count is
                // positive in this branch.
                mapCE1.UpdateConvert(Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count / 2].Xyh.x, Document.ProjectData.ListStore[Document.ProjectData.ListStore.Count / 2].Xyh.y, _currentSf);
            }
            else if (Document.ProjectData.ListStake.Count > 0 && Document.SurveySet.IsPrintStakePtLib)
            {
                mapCE1.UpdateConvert(Document.ProjectData.ListStake[Document.ProjectData.ListStake.Count / 2].Xyh.x, Document.ProjectData.ListStake[Document.ProjectData.ListStake.Count / 2].Xyh.y, _currentSf);
            }
            else if (Document.ProjectData.ListControl.Count > 0 && Document.SurveySet.IsPrintControlPtLib)
            {
                mapCE1.UpdateConvert(Document.ProjectData.ListControl[Document.ProjectData.ListControl.Count / 2].Xyh.x, Document.ProjectData.ListControl[Document.ProjectData.ListControl.Count / 2].Xyh.y, _currentSf);
            }
            else
            {
                // No enabled list has any points, so the view centres on the survey origin.
                mapCE1.UpdateConvert(0, 0, _currentSf);
            }
            // Restores the saved zoom step after centring.
            mapCE1.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
        }
        /// <summary>
        /// 资源释放。
        /// </summary>
        protected override void Release()
        {
            // Saves the map's scale and zoom step so that the next Initialize reopens at the same
            // zoom.
            Document.SurveySet.CurrentScaleFactor = this.mapCE1.PosConvertor.Scale;
            Document.SurveySet.CurrentScaleIndex = this.mapCE1.ScaleIndex;
            base.Release();
        }


        // ----- ACC: Accessor -----------------------------
        /// <summary>
        /// 用户选择的点。
        /// </summary>
        public HDPoint SelectPt
        {
            // Callers read this after an OK result. The form does not reset it on OK or Cancel.
            set { this._SelectPt = value; }
            get { return this._SelectPt; }
        }

        /// <summary>
        /// Set true once a file is chosen in OnButton_Click and set false by OnOk and OnCanceled.
        /// It switches FindPoint and the paint handler between the project lists and the loaded
        /// collection.
        /// </summary>
        private bool _IsFromFile;
        /// <summary>
        /// 选择的点是否来自点库。false为工程点库，true为已知点库。
        /// </summary>
        public bool IsFromFile
        {
            set { this._IsFromFile = value; }
            get { return this._IsFromFile; }
        }

        // 判断显示在屏幕上的点是否在显示范围之内，若在则返回true
        private bool CheckPtInRegion(double x, double y, double x0, double y0, double x1, double y1)
        {
            // Bounds are inclusive, so a point with x exactly equal to x1 counts as inside. A NaN
            // coordinate fails, which means points without coordinates are neither drawn nor
            // marked.
            if (double.IsNaN(x) ||
                double.IsNaN(y) ||
                x > x1 ||
                x < x0 ||
                y < y0 ||
                y > y1) return false;

            return true;
        }
        // 鼠标是否在点的附近，若在返回true
        private bool CheckMousePtOffset(double x, double y, double x0, double y0, double influenceDia)
        {
            // A NaN coordinate, whether from the mouse or from the point, means no hit.
            if (double.IsNaN(x) ||
                double.IsNaN(y) ||
                double.IsNaN(x0) ||
                double.IsNaN(y0)) return false;

            // Plain Euclidean distance with an inclusive limit. A point 3 units right and 4 up
            // from the click lies at distance 5, so it is a hit for a radius of 5 but not for 4.9.
            if (Math.Sqrt((x - x0) * (x - x0) + (y - y0) * (y - y0)) > influenceDia) return false;

            return true;
        }
        
        // 当鼠标单击找到与鼠标点相距影响半径范围内的点时，将点加入集合
        private void FindPoint()
        {
            // Converts a fixed 20-pixel pick radius into survey units by dividing by the
            // pixels-per-unit scale. At Scale 4 the radius is 5 units and at Scale 0.5 it is 40,
            // so the pick area stays the same size on screen at every zoom.
            double iDia = 20d / this.mapCE1.PosConvertor.Scale; // 鼠标影响半径

            // With a loaded file only the collection matching _fileIndex is searched; the return
            // after the switch skips the project lists.
            if (IsFromFile)
            {
                // _fileIndex is 1, 2 or 3 as set by OnButton_Click; any other value matches no
                // case and finds nothing.
                switch (_fileIndex)
                {
                    // 优先判断库
                    case 1:
                        if (Document.SurveySet.IsPrintStorePtLib)
                        {
                            for (int I = 0; I < SelXYZPtsCol.Count; I++)
                            {
                                // Every hit is appended, so overlapping points each appear in
                                // MouseDownPts; mapCE1_Click decides what to do when there is more
                                // than one.
                                if (!CheckMousePtOffset(surPos.X, surPos.Y, SelXYZPtsCol[I].Xyh.x, SelXYZPtsCol[I].Xyh.y, iDia)) continue;

                                // File points are added as Clone() results, whereas the project
                                // branch below adds the list elements themselves.
                                SelectPt = (StorePoint)SelXYZPtsCol[I].Clone();
                                MouseDownPts.Add(SelectPt);
                            }

                            // 加载断面点集合
                            for (int I = 0; I < _ListCrossSection.Count; I++)
                            {
                                // Cross-section points are searched together with the first kind,
                                // under the same IsPrintStorePtLib flag that drawing uses.
                                if (!CheckMousePtOffset(surPos.X, surPos.Y, _ListCrossSection[I].Xyh.x, _ListCrossSection[I].Xyh.y, iDia)) continue;

                                SelectPt = (CrossSectionPoint)_ListCrossSection[I].Clone();
                                MouseDownPts.Add(SelectPt);
                            }
                        }
                        break;
                    case 2:
                        if (Document.SurveySet.IsPrintStakePtLib)
                        {
                            for (int I = 0; I < _SelTSPtCol.Count; I++)
                            {
                                if (!CheckMousePtOffset(surPos.X, surPos.Y, _SelTSPtCol[I].Xyh.x, _SelTSPtCol[I].Xyh.y, iDia)) continue;

                                SelectPt = (StakePoint)_SelTSPtCol[I].Clone();
                                MouseDownPts.Add(SelectPt);
                            }
                        }
                        break;
                    case 3:
                        if (Document.SurveySet.IsPrintControlPtLib)
                        {
                            for (int I = 0; I < _SelCPtCol.Count; I++)
                            {
                                if (!CheckMousePtOffset(surPos.X, surPos.Y, _SelCPtCol[I].Xyh.x, _SelCPtCol[I].Xyh.y, iDia)) continue;
                                SelectPt = (ControlPoint)_SelCPtCol[I].Clone();
                                MouseDownPts.Add(SelectPt);
                            }
                        }
                        break;
                }
                return;
            }

            // Without a file, each project list whose display flag is set is searched, in the same
            // order as drawing, and hits from all lists go into one MouseDownPts.
            if (Document.SurveySet.IsPrintStorePtLib)
            {
                for (int I = 0; I < Document.ProjectData.ListStore.Count; I++)
                {
                    if (!CheckMousePtOffset(surPos.X, surPos.Y, Document.ProjectData.ListStore[I].Xyh.x, Document.ProjectData.ListStore[I].Xyh.y, iDia)) continue;

                    // The project object itself is stored here, not a clone.
                    SelectPt = Document.ProjectData.ListStore[I];
                    MouseDownPts.Add(SelectPt);
                }
                // 加载断面点
                for (int J = 0; J < Document.ProjectData.ListCrossSection.Count; J++)
                {
                    if (!CheckMousePtOffset(surPos.X, surPos.Y, Document.ProjectData.ListCrossSection[J].Xyh.x, Document.ProjectData.ListCrossSection[J].Xyh.y, iDia)) continue;

                    SelectPt = Document.ProjectData.ListCrossSection[J];
                    MouseDownPts.Add(SelectPt);
                }
            }

            // Stake and control lists are searched under their own flags, independently of the
            // store flag, so one click can collect points from several lists.
            if (Document.SurveySet.IsPrintStakePtLib)
            {
                for (int I = 0; I < Document.ProjectData.ListStake.Count; I++)
                {
                    if (!CheckMousePtOffset(surPos.X, surPos.Y, Document.ProjectData.ListStake[I].Xyh.x, Document.ProjectData.ListStake[I].Xyh.y, iDia)) continue;

                    SelectPt = Document.ProjectData.ListStake[I];
                    MouseDownPts.Add(SelectPt);
                }
            }
            if (Document.SurveySet.IsPrintControlPtLib)
            {
                for (int I = 0; I < Document.ProjectData.ListControl.Count; I++)
                {
                    if (!CheckMousePtOffset(surPos.X, surPos.Y, Document.ProjectData.ListControl[I].Xyh.x, Document.ProjectData.ListControl[I].Xyh.y, iDia)) continue;
                    SelectPt = Document.ProjectData.ListControl[I];
                    MouseDownPts.Add(SelectPt);
                }
            }
        }
        /// <summary>
        /// Visible survey-coordinate bounds and the last converted screen position. They are
        /// recomputed on every paint and shared by all drawing loops in mapCE1_PaintMapCE.
        /// </summary>
        private double leftPos, upPos, rightPos, downPos;
        private double ptScreenX, ptScreenY;
        // 绘制点
        private void mapCE1_PaintMapCE(Graphics g, ScreenPointConvertor convertor)
        {
            // Drawing resources are created for each paint and disposed at the end of the handler.
            Brush brush = new SolidBrush(Color.Black);
            Brush dotTextBrush = new SolidBrush(Color.Green);
            Pen rectanglePen = new Pen(Color.Red);
            Font font = new Font("微软雅黑", 10);

            // The visible window is the map centre plus or minus half the control extent divided
            // by the scale. For example, CenterX 1000, ParentHeight 200 and Scale 2 give leftPos
            // 950 and rightPos 1050.
            leftPos = convertor.CenterX - 0.5 * convertor.ParentHeight / convertor.Scale;
            upPos = convertor.CenterY - 0.5 * convertor.ParentWidth / convertor.Scale;
            rightPos = convertor.CenterX + 0.5 * convertor.ParentHeight / convertor.Scale;
            downPos = convertor.CenterY + 0.5 * convertor.ParentWidth / convertor.Scale;

            // Mirrors FindPoint: when IsFromFile is set it draws the loaded collection chosen by
            // _fileIndex, otherwise every enabled project list.
            if (IsFromFile)
            {
                switch (_fileIndex)
                {
                    case 1:
                        if (Document.SurveySet.IsPrintStorePtLib)
                        {
                            // 绘制库中点
                            for (int I = 0; I < SelXYZPtsCol.Count; I++)
                            {
                                // Points with no name or outside the window are skipped. The name
                                // check applies only to drawing, because FindPoint does not make
                                // it.
                                if (SelXYZPtsCol[I].PointName != null &&
                                    CheckPtInRegion(SelXYZPtsCol[I].Xyh.x, SelXYZPtsCol[I].Xyh.y, leftPos, upPos, rightPos, downPos))
                                {
                                    convertor.ToClientPoint(SelXYZPtsCol[I].Xyh.x, SelXYZPtsCol[I].Xyh.y, ref ptScreenX, ref ptScreenY);
                                    // Each point is a 4x4 dot centred on its screen position.
                                    g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);

                                    // 显示点号
                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        // When descriptions are shown, the name moves above the
                                        // dot to (+2, -15) so the description at (+2, +2) can sit
                                        // below it; otherwise the name sits to the right at (+7,
                                        // -5).
                                        if (Document.SurveySet.IsPringDescription)
                                        {
                                            g.DrawString(SelXYZPtsCol[I].PointName, font, brush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY - 15).ToString()));
                                        }
                                        else
                                        {
                                            g.DrawString(SelXYZPtsCol[I].PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                                        }
                                    }

                                    if (Document.SurveySet.IsPringDescription)
                                    {
                                        // Descriptions are drawn in green so they stand apart from
                                        // the black names.
                                        g.DrawString(SelXYZPtsCol[I].Description, font, dotTextBrush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY + 2).ToString()));
                                    }
                                }
                            }

                            // 加载断面点
                            for (int I = 0; I < _ListCrossSection.Count; I++)
                            {
                                if (_ListCrossSection[I].PointName != null &&
                                    CheckPtInRegion(_ListCrossSection[I].Xyh.x, _ListCrossSection[I].Xyh.y, leftPos, upPos, rightPos, downPos))
                                {
                                    convertor.ToClientPoint(_ListCrossSection[I].Xyh.x, _ListCrossSection[I].Xyh.y, ref ptScreenX, ref ptScreenY);
                                    g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);

                                    // 显示点号
                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        if (Document.SurveySet.IsPringDescription)
                                        {
                                            g.DrawString(SelXYZPtsCol[I].PointName, font, brush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY - 15).ToString()));
                                        }
                                        else
                                        {
                                            g.DrawString(SelXYZPtsCol[I].PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                                        }
                                    }

                                    if (Document.SurveySet.IsPringDescription)
                                    {
                                        g.DrawString(_ListCrossSection[I].Description, font, dotTextBrush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY + 2).ToString()));
                                    }
                                }
                            }
                        }
                        break;
                    case 2:
                        if (Document.SurveySet.IsPrintStakePtLib)
                        {
                            // Stake points show only the name, always at the right-hand offset,
                            // and never a description.
                            for (int I = 0; I < _SelTSPtCol.Count; I++)
                            {
                                if (_SelTSPtCol[I].PointName != null &&
                                    CheckPtInRegion(_SelTSPtCol[I].Xyh.x, _SelTSPtCol[I].Xyh.y, leftPos, upPos, rightPos, downPos))
                                {
                                    convertor.ToClientPoint(_SelTSPtCol[I].Xyh.x, _SelTSPtCol[I].Xyh.y, ref ptScreenX, ref ptScreenY);
                                    g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);
                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        g.DrawString(_SelTSPtCol[I].PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                                    }

                                }
                            }
                        }
                        break;
                    case 3:
                        if (Document.SurveySet.IsPrintControlPtLib)
                        {
                            // Control points follow the same name-only layout as stake points.
                            for (int I = 0; I < _SelCPtCol.Count; I++)
                            {
                                if (_SelCPtCol[I].PointName != null &&
                                    CheckPtInRegion(_SelCPtCol[I].Xyh.x, _SelCPtCol[I].Xyh.y, leftPos, upPos, rightPos, downPos))
                                {
                                    convertor.ToClientPoint(_SelCPtCol[I].Xyh.x, _SelCPtCol[I].Xyh.y, ref ptScreenX, ref ptScreenY);
                                    g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);
                                    if (Document.SurveySet.IsPrintName)
                                    {
                                        g.DrawString(_SelCPtCol[I].PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                // Without a file, the enabled project lists are drawn one after another in this
                // order, so later lists paint over earlier ones where points overlap.
                if (Document.SurveySet.IsPrintStorePtLib)
                {
                    // 绘制库中点
                    foreach (StorePoint p in Document.ProjectData.ListStore) // 已知XYZ集合
                    {
                        if (p.PointName != null && CheckPtInRegion(p.Xyh.x, p.Xyh.y, leftPos, upPos, rightPos, downPos))
                        {
                            convertor.ToClientPoint(p.Xyh.x, p.Xyh.y, ref ptScreenX, ref ptScreenY);
                            g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);

                            // 显示点号
                            if (Document.SurveySet.IsPrintName)
                            {
                                if (Document.SurveySet.IsPringDescription)
                                {
                                    g.DrawString(p.PointName, font, brush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY - 15).ToString()));
                                }
                                else
                                {
                                    g.DrawString(p.PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                                }
                            }

                            if (Document.SurveySet.IsPringDescription)
                            {
                                g.DrawString(p.Description, font, dotTextBrush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY + 2).ToString()));
                            }
                        }
                    }
                    // 绘制断面点
                    foreach (CrossSectionPoint p in Document.ProjectData.ListCrossSection)
                    {
                        if (p.PointName != null && CheckPtInRegion(p.Xyh.x, p.Xyh.y, leftPos, upPos, rightPos, downPos))
                        {
                            convertor.ToClientPoint(p.Xyh.x, p.Xyh.y, ref ptScreenX, ref ptScreenY);
                            g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);

                            // 显示点号
                            if (Document.SurveySet.IsPrintName)
                            {
                                if (Document.SurveySet.IsPringDescription)
                                {
                                    g.DrawString(p.PointName, font, brush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY - 15).ToString()));
                                }
                                else
                                {
                                    g.DrawString(p.PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                                }
                            }

                            if (Document.SurveySet.IsPringDescription)
                            {
                                g.DrawString(p.Description, font, dotTextBrush, float.Parse((ptScreenX + 2).ToString()), float.Parse((ptScreenY + 2).ToString()));
                            }
                        }
                    }
                }
                // Stake and control points are drawn under their own flags, regardless of the
                // store flag.
                if (Document.SurveySet.IsPrintStakePtLib)
                {
                    foreach (StakePoint p in Document.ProjectData.ListStake) // 桩点集合
                    {
                        if (p.PointName != null && CheckPtInRegion(p.Xyh.x, p.Xyh.y, leftPos, upPos, rightPos, downPos))
                        {
                            convertor.ToClientPoint(p.Xyh.x, p.Xyh.y, ref ptScreenX, ref ptScreenY);
                            g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);
                            if (Document.SurveySet.IsPrintName)
                            {
                                g.DrawString(p.PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                            }
                        }
                    }
                }
                if (Document.SurveySet.IsPrintControlPtLib)
                {
                    foreach (ControlPoint p in Document.ProjectData.ListControl) // 控制点集合
                    {
                        if (p.PointName != null && CheckPtInRegion(p.Xyh.x, p.Xyh.y, leftPos, upPos, rightPos, downPos))
                        {
                            convertor.ToClientPoint(p.Xyh.x, p.Xyh.y, ref ptScreenX, ref ptScreenY);
                            g.FillEllipse(brush, (int)ptScreenX - 2, (int)ptScreenY - 2, 4, 4);
                            if (Document.SurveySet.IsPrintName)
                            {
                                g.DrawString(p.PointName, font, brush, float.Parse((ptScreenX + 7).ToString()), float.Parse((ptScreenY - 5).ToString()));
                            }
                        }
                    }
                }
            }

            // 绘制鼠标单击处的点
            if (isGet_SelectPt && _SelectPt != null &&
                CheckPtInRegion(_SelectPt.Xyh.x, _SelectPt.Xyh.y, leftPos, upPos, rightPos, downPos))
            {
                // The chosen point is outlined with an 8x8 red square around its dot.
                // isGet_SelectPt is set only when a click hits exactly one point, so a point
                // picked from the list dialog gets no square.
                convertor.ToClientPoint(_SelectPt.Xyh.x, _SelectPt.Xyh.y, ref ptScreenX, ref ptScreenY);
                g.DrawRectangle(rectanglePen, (int)ptScreenX - 4, (int)ptScreenY - 4, 8, 8);
            }

            brush.Dispose();
            dotTextBrush.Dispose();
            rectanglePen.Dispose();
            font.Dispose();
        }
        
        // 放大
        private void OnZoomIn(object sender, EventArgs e)
        {
            this.mapCE1.ZoomIn();
        }
        // 缩小
        private void OnZoomOut(object sender, EventArgs e)
        {
            this.mapCE1.ZoomOut();
        }

        // 加载数据文件
        private void OnButton_Click(object sender, EventArgs e)
        {
            FileDialogResult FR = new FileDialogResult();
            // The chosen path and filter index are read back only after an OK result.
            DialogResult diaRes = Document.SelectFile(this, true, Properties.Resources.MapFileLib, Properties.Resources.MapAllLib, ref FR);
            if (diaRes == DialogResult.OK)
            {
                // All three loaded collections are emptied before loading, so points from an
                // earlier file disappear even when the new file is of a different kind.
                SelXYZPtsCol.Clear();
                _SelTSPtCol.Clear();
                _SelCPtCol.Clear();
                // File mode is switched on as soon as a file is chosen; OnOk or OnCanceled
                // switches it off again.
                IsFromFile = true;

                string path = FR.SelectedFileFullPath;
                int filter = FR.SelectedFilterIndex;
                // Filter index 0, 1 or 2 maps to _fileIndex 1, 2 or 3, which are the case numbers
                // used by FindPoint and the paint handler.
                _fileIndex = filter + 1;
                bool res = false;
                switch (filter)
                {
                    case 0:
                        SelXYZPtsCol.FileFullPath = path;
                        res = SelXYZPtsCol.LoadFile();
                        break;
                    case 1:
                        _SelTSPtCol.FileFullPath = path;
                        res = _SelTSPtCol.LoadFile();
                        break;
                    case 2:
                        _SelCPtCol.FileFullPath = path;
                        res = _SelCPtCol.LoadFile();
                        break;
                    default:
                        // Any other filter index throws instead of loading.
                        throw new Exception(Properties.Resources.NoGivenDataType);
                }

                if (res)    // 加载失败不重绘
                {
                    mapCE1.BeginDraw();
                }
                else
                {
                    // On failure the map is not redrawn and a message is shown.
                    MessageBox.Show(Properties.Resources.LoadFileFailure);
                }

            }
        }

        // 显示点的配置对话框
        private void OnConfig(object sender, EventArgs e)
        {
            // Redraws only when the settings dialog returns OK, because the display flags read
            // during painting may have changed.
            if (frmConfig.Instance.ShowDialog(this) == DialogResult.OK)
            {
                mapCE1.BeginDraw();
            }
        }
        // 取消选点并关闭窗口
        private void OnCanceled(object sender, EventArgs e)
        {
            // Clears file data and file mode so the next opening of the shared form starts from
            // the project lists; SelectPt is kept.
            IsFromFile = false;
            _SelCPtCol.Clear();
            _SelTSPtCol.Clear();
            SelXYZPtsCol.Clear();
            _ListCrossSection.Clear();
            // The cancel button's DialogResult is Cancel, so the modal ShowDialog returns Cancel.
            this.Close();
        }// OnCancel
        // 确认选点
        private void OnOk(object sender, EventArgs e)
        {
            // Clears the same state as OnCanceled. Setting DialogResult ends the modal ShowDialog
            // with OK, after which callers read SelectPt.
            IsFromFile = false;
            _SelCPtCol.Clear();
            _SelTSPtCol.Clear();
            SelXYZPtsCol.Clear();
            _ListCrossSection.Clear();
            this.DialogResult = DialogResult.OK;
        }//Ok

        protected override void RegistAccelerator()
        {
            // Keyboard shortcuts: C opens the settings, L loads a file, Enter confirms, Escape
            // cancels, and the arrow keys pan the map.
            this.AddKey(buttonConfig, Keys.C, new EventHandler(OnConfig), Properties.Resources.ShowOrHideName);

            this.AddKey(buttonLoad, Keys.L, new EventHandler(OnButton_Click));
            this.AddKey(buttonOk, Keys.Enter, new EventHandler(OnOk));
            this.AddKey(buttoncancel, Keys.Escape, new EventHandler(OnCanceled));

            this.AddKey(buttonZoomIn, Keys.RButton | Keys.MButton | Keys.Space | Keys.Control, new EventHandler(OnZoomIn), Properties.Resources.ZoomIn);
            this.AddKey(buttonZoomOut, Keys.Back | Keys.Space | Keys.Control, new EventHandler(OnZoomOut), Properties.Resources.ZoomOut);
            this.AddKey(mapCE1, Keys.Left, new EventHandler(mapCE1.ViewLeft), Properties.Resources.MoveToLeft);
            this.AddKey(mapCE1, Keys.Right, new EventHandler(mapCE1.ViewRight), Properties.Resources.MoveToRight);
            this.AddKey(mapCE1, Keys.Up, new EventHandler(mapCE1.ViewUp), Properties.Resources.MoveUp);
            this.AddKey(mapCE1, Keys.Down, new EventHandler(mapCE1.ViewDown), Properties.Resources.MoveDown);
        }
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true, not on a finalizer
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // 单击鼠标选点
        private void mapCE1_Click(object sender, EventArgs e)
        {
            // Each click starts from no choice, with OK disabled, the name box cleared and no
            // marker, so a click that hits nothing leaves OK disabled.
            buttonOk.Enabled = false;
            _txtPtName.Text = string.Empty;
            isGet_SelectPt = false;
            clientPos = this.mapCE1.PointToClient(Control.MousePosition); // 转换为控件坐标系下的坐标
            // surPos is zeroed before ToSurveyPoint fills it through ref.
            surPos.X = 0;
            surPos.Y = 0;
            // 获取测量坐标系中对应于鼠标点击处的位置 
            this.mapCE1.PosConvertor.ToSurveyPoint(clientPos.X, clientPos.Y, ref surPos.X, ref surPos.Y);

            // FindPoint appends hits to MouseDownPts, which is empty again after every path below.
            this.FindPoint();

            int count = MouseDownPts.Count;
            if (count == 1) // 如果此处有唯一点
            {
                // A single hit is chosen at once, shown by name and marked on the map.
                SelectPt = MouseDownPts[0];
                MouseDownPts.Clear();
                buttonOk.Enabled = true;
                _txtPtName.Text = SelectPt.PointName;
                isGet_SelectPt = true;
            }
            else if (count > 1)
            {
                // With several hits, if any one differs in x or y from the first, the points are
                // only crowded together. The map then zooms in two steps and recentres on the
                // click instead of choosing a point.
                for (int i = 1; i < count; i++)
                {
                    if (MouseDownPts[0].Xyh.x != MouseDownPts[i].Xyh.x || MouseDownPts[0].Xyh.y != MouseDownPts[i].Xyh.y)
                    {
                        MouseDownPts.Clear();
                        mapCE1.ZoomIn();
                        mapCE1.ZoomIn();
                        // Recentres on the clicked survey position at the scale left by the two
                        // zoom steps.
                        mapCE1.UpdateConvert(surPos.X, surPos.Y, this.mapCE1.PosConvertor.Scale);
                        return;
                    }
                }

                // All hits share exactly the same coordinates, so zooming cannot separate them.
                // The list dialog lets the user pick one, for example a store point and a
                // cross-section point at the same spot.
                frmPointList frmPtList = new frmPointList(MouseDownPts);
                frmPtList.Boss = this;
                // 如果多个点，则弹出集合框
                if (frmPtList.ShowDialog() == DialogResult.OK)
                {
                    // SelectIndex indexes MouseDownPts, so the list must stay unchanged until this
                    // read; it is cleared only afterwards.
                    int index = frmPtList.SelectIndex;
                    SelectPt = MouseDownPts[index];
                    buttonOk.Enabled = true;
                    _txtPtName.Text = SelectPt.PointName;
                }
                // Cleared whether or not a point was picked; a cancelled list dialog leaves OK
                // disabled.
                MouseDownPts.Clear();
            }
        }// mapCE1_Click

        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Map control that raises PaintMapCE for drawing and Click for picking; its PosConvertor
        /// converts between client pixels and survey coordinates.
        /// </summary>
        private MapCE mapCE1;
        private QUADATIAButton buttoncancel;
        private QUADATIAButton buttonOk;
        private QUADATIAButton buttonZoomOut;
        private QUADATIAButton buttonZoomIn;

        /// <summary> 
        /// 初始化窗体。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointFromGraph));
            this.mapCE1 = new QUADATIA.UI.Controls.MapCE();
            this.buttoncancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonOk = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonZoomOut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonZoomIn = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.buttonLoad = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.buttonConfig = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this._txtPtName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mapCE1
            // 
            resources.ApplyResources(this.mapCE1, "mapCE1");
            this.mapCE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mapCE1.Name = "mapCE1";
            this.mapCE1.ScaleIndex = 28;
            this.mapCE1.Click += new System.EventHandler(this.mapCE1_Click);
            // 
            // buttoncancel
            // 
            resources.ApplyResources(this.buttoncancel, "buttoncancel");
            this.buttoncancel.AsSwitch = false;
            this.buttoncancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttoncancel.ButtonBackground")));
            this.buttoncancel.ButtonBorder = true;
            this.buttoncancel.ButtonBorderColor = System.Drawing.Color.White;
            this.buttoncancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttoncancel.ButtonBorderWidth = 1;
            this.buttoncancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttoncancel.ButtonTransparanceBackground = true;
            this.buttoncancel.Checked = false;
            this.buttoncancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttoncancel.FlatApperance = false;
            this.buttoncancel.ForeColor = System.Drawing.Color.White;
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Tag = "";
            this.buttoncancel.Click += new System.EventHandler(this.OnCanceled);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.AsSwitch = false;
            this.buttonOk.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonOk.ButtonBackground")));
            this.buttonOk.ButtonBorder = true;
            this.buttonOk.ButtonBorderColor = System.Drawing.Color.White;
            this.buttonOk.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonOk.ButtonBorderWidth = 1;
            this.buttonOk.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonOk.ButtonTransparanceBackground = true;
            this.buttonOk.Checked = false;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOk.FlatApperance = false;
            this.buttonOk.ForeColor = System.Drawing.Color.White;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Tag = "";
            this.buttonOk.Click += new System.EventHandler(this.OnOk);
            // 
            // buttonZoomOut
            // 
            resources.ApplyResources(this.buttonZoomOut, "buttonZoomOut");
            this.buttonZoomOut.AsSwitch = false;
            this.buttonZoomOut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.ButtonBackground")));
            this.buttonZoomOut.ButtonBorder = true;
            this.buttonZoomOut.ButtonBorderColor = System.Drawing.Color.Gray;
            this.buttonZoomOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonZoomOut.ButtonBorderWidth = 1;
            this.buttonZoomOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonZoomOut.ButtonTransparanceBackground = false;
            this.buttonZoomOut.Checked = false;
            this.buttonZoomOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonZoomOut.FlatApperance = false;
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Click += new System.EventHandler(this.OnZoomOut);
            // 
            // buttonZoomIn
            // 
            resources.ApplyResources(this.buttonZoomIn, "buttonZoomIn");
            this.buttonZoomIn.AsSwitch = false;
            this.buttonZoomIn.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.ButtonBackground")));
            this.buttonZoomIn.ButtonBorder = true;
            this.buttonZoomIn.ButtonBorderColor = System.Drawing.Color.Gray;
            this.buttonZoomIn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonZoomIn.ButtonBorderWidth = 1;
            this.buttonZoomIn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonZoomIn.ButtonTransparanceBackground = false;
            this.buttonZoomIn.Checked = false;
            this.buttonZoomIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonZoomIn.FlatApperance = false;
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Click += new System.EventHandler(this.OnZoomIn);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // buttonLoad
            // 
            resources.ApplyResources(this.buttonLoad, "buttonLoad");
            this.buttonLoad.AsSwitch = false;
            this.buttonLoad.ButtonBackground = null;
            this.buttonLoad.ButtonBorder = true;
            this.buttonLoad.ButtonBorderColor = System.Drawing.Color.White;
            this.buttonLoad.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonLoad.ButtonBorderWidth = 1;
            this.buttonLoad.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonLoad.ButtonTransparanceBackground = true;
            this.buttonLoad.Checked = false;
            this.buttonLoad.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLoad.FlatApperance = false;
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Click += new System.EventHandler(this.OnButton_Click);
            // 
            // buttonConfig
            // 
            resources.ApplyResources(this.buttonConfig, "buttonConfig");
            this.buttonConfig.AsSwitch = false;
            this.buttonConfig.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("buttonConfig.ButtonBackground")));
            this.buttonConfig.ButtonBorder = true;
            this.buttonConfig.ButtonBorderColor = System.Drawing.Color.Gray;
            this.buttonConfig.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonConfig.ButtonBorderWidth = 1;
            this.buttonConfig.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonConfig.ButtonTransparanceBackground = false;
            this.buttonConfig.Checked = false;
            this.buttonConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonConfig.FlatApperance = false;
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Click += new System.EventHandler(this.OnConfig);
            // 
            // _txtPtName
            // 
            resources.ApplyResources(this._txtPtName, "_txtPtName");
            this._txtPtName.Name = "_txtPtName";
            this._txtPtName.ReadOnly = true;
            // 
            // frmPointFromGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this._txtPtName);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonConfig);
            this.Controls.Add(this.buttonZoomOut);
            this.Controls.Add(this.buttonZoomIn);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.mapCE1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmPointFromGraph";
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Label label1;
        private QUADATIAButton buttonLoad; // 加载库的按键
        private QUADATIAButton buttonConfig;
        /// <summary>
        /// Read-only box showing the chosen point's name; each click on the map empties it.
        /// </summary>
        private System.Windows.Forms.TextBox _txtPtName;

        #endregion

    }
}
