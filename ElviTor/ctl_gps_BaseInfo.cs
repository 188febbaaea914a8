/*
 * Shows the base station's position either as latitude, longitude and height or as plane x, y, h,
 * along with its distance and azimuth relative to the rover, and lets the user save that position
 * as a stored point. Initialize builds the five list rows, requests one-shot XYZH and BSLN logs
 * from the analyzer, and subscribes to the base-position and rover-position events. Release
 * unsubscribes and requests a different set of logs. Both event handlers run their work on the UI
 * thread and write the shared fields pos_BLH, pos_XYH and isBaseReceived. switchBLAndXY and
 * btnSavePoint_Click read those fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using CommunicationLibrary = QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    /// <summary>
    /// 基准站信息控件类。
    /// </summary>
    public class ctl_gps_BaseInfo : QUADATIA.UI.Controls.UserControlEx
    {
        /// <summary>
        /// 接收到的来自基准站的坐标.
        /// </summary>
        private bool isBaseReceived = false;
        /// <summary>
        /// 设计器组件容器.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Column 0 holds labels and column 1 holds values. Code addresses cells as [row, column],
        /// so the five rows added in Initialize must exist before any handler writes rows 0 to 4.
        /// </summary>
        private CustomListView listView_BaseInfo;
        private Label label_Title;
        /// <summary>
        /// InitializeComponent checks this button by default. Both radio buttons are wired to
        /// switchBLAndXY, which decides whether rows 0 to 2 show pos_BLH or pos_XYH.
        /// </summary>
        private RadioButton radButton_BL;
        private RadioButton radButton_XY;
        private ImageButton btnSavePoint;
        /// <summary>
        /// 基准站的BLH坐标.
        /// </summary>
        private BLH pos_BLH = new BLH();
        /// <summary>
        /// 基准站的XYH坐标.
        /// </summary>
        private XYH pos_XYH = new XYH();
        /// <summary>
        /// 基准站距离流动站的XYH坐标.
        /// </summary>
        private XYH baseToLeft = new XYH();

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ctl_gps_BaseInfo()
        {
            // Only creates the child controls. The list rows and the event subscriptions are set
            // up later, in Initialize.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化方法。
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize(); // 放到前面：父类Initialize的调用应该放到前面

            // Sets the two column headers from resources.
            listView_BaseInfo[0] = Properties.Resources.纬度;
            listView_BaseInfo[1] = Properties.Resources.经度;

            // Clearing first means the list is rebuilt with exactly five rows each time Initialize
            // runs.
            listView_BaseInfo.ItemsClear();
            CustomListViewItem item;

            // The label text follows the current radio choice, so the first three labels match
            // what the values will show. Each row gets one empty sub-item that becomes its value
            // cell.
            item = new CustomListViewItem(this.radButton_BL.Checked ? "纬度" : "X坐标(米)");
            item.SubItems.Add(new Item(""));
            listView_BaseInfo.Add(item);

            item = new CustomListViewItem(this.radButton_BL.Checked ? "经度" : "Y坐标(米)");
            item.SubItems.Add(new Item(""));
            listView_BaseInfo.Add(item);

            item = new CustomListViewItem(this.radButton_BL.Checked ? "大地高" : "H坐标(米)");
            item.SubItems.Add(new Item(""));
            listView_BaseInfo.Add(item);

            // Rows 3 and 4 take their labels from resources and keep them when the coordinate type
            // is switched.
            item = new CustomListViewItem(Properties.Resources.基准站到流动站X距离米);
            item.SubItems.Add(new Item(""));
            listView_BaseInfo.Add(item);

            item = new CustomListViewItem(Properties.Resources.基准站到流动站Y距离米);
            item.SubItems.Add(new Item(""));
            listView_BaseInfo.Add(item);

            // 请求流动站坐标和基线数据.
            Document.Analyzer.MixLog(new CommunicationLibrary.RequestLog[] { new CommunicationLibrary.RequestLog(CommunicationLibrary.LogData.XYZH, CommunicationLibrary.LogType.One, 1, false), new CommunicationLibrary.RequestLog(CommunicationLibrary.LogData.BSLN, CommunicationLibrary.LogType.One, 1, false) });
            // 订阅解析器的基准站实时坐标改变的事件.
            Document.GpsMsg.BasePos.GetNewData += new CommunicationLibrary.RealTimeData<CommunicationLibrary.BasePoint>.GetNewDataHandler(ctl_GpsMsg_BaseInfo_GetNewData);

            // The rover-position handler derives the base position from the rover fix plus the
            // baseline vector, so it can fill the same rows as the base-position handler.
            Document.GpsMsg.Position.GetNewData += new CommunicationLibrary.RealTimeData<CommunicationLibrary.GpsPoint>.GetNewDataHandler(GpsMsgPosition_GetNewData);
        }

        /// <summary>
        /// 资源释放方法。
        /// </summary>
        protected override void Release()
        {
            // A new delegate instance still removes the earlier subscription, because delegate
            // equality compares the target and the method.
            Document.GpsMsg.BasePos.GetNewData -= new CommunicationLibrary.RealTimeData<CommunicationLibrary.BasePoint>.GetNewDataHandler(ctl_GpsMsg_BaseInfo_GetNewData);
            Document.GpsMsg.Position.GetNewData -= new CommunicationLibrary.RealTimeData<CommunicationLibrary.GpsPoint>.GetNewDataHandler(GpsMsgPosition_GetNewData);
            // 释放时恢复到之前的状态.
            Document.Analyzer.MixLog(new CommunicationLibrary.RequestLog[] { new CommunicationLibrary.RequestLog(CommunicationLibrary.LogData.RXCONFIG, CommunicationLibrary.LogType.One, 1, false), new CommunicationLibrary.RequestLog(CommunicationLibrary.LogData.BSLN, CommunicationLibrary.LogType.One, 1, false), new CommunicationLibrary.RequestLog(CommunicationLibrary.LogData.POS, CommunicationLibrary.LogType.One, 1, false), new CommunicationLibrary.RequestLog(CommunicationLibrary.LogData.XYZH, CommunicationLibrary.LogType.OnChanged, 1, false) });
            // Called last, mirroring base.Initialize being called first in Initialize.
            base.Release();
        }

        /// <summary>
        /// 将基准站的坐标保存到文件中的点位中。
        /// </summary>
        /// <param name="sender">激发者.</param>
        /// <param name="e">参数.</param>
        private void btnSavePoint_Click(object sender, EventArgs e)
        {
            // isBaseReceived表示从解析器中获取到了基准站坐标值.
            if (!isBaseReceived)
            {
                // Without a received base position no StorePoint is created.
                MessageBox.Show(Properties.Resources.空坐标);
                return;
            }
            // The point is filled from the current pos_BLH and pos_XYH fields, which the event
            // handlers last wrote.
            StorePoint sp = new StorePoint();
            sp.Blh84 = this.pos_BLH;
            sp.Xyh = this.pos_XYH;
            // Uses the receiver's time, formatted with a two-digit year and a 24-hour clock. The
            // same string goes into the name, both StoreTime entries and the description, so they
            // match.
            string sTime = Document.GpsMsg.Time.Data.ToString("yy-MM-dd HH:mm:ss");
            sp.PointName = "基"+sTime;
            // Antenna height 0 and one averaging pass. Svs and Pdop are set to -1 and are not read
            // from the receiver.
            sp.AntHeight = 0;
            sp.StoreTime[0] = sp.StoreTime[1] = sTime;
            sp.AverageTimes = 1;
            sp.Description = "基准站坐标-" + sTime;
            sp.Svs = -1;
            sp.Pdop = -1;
            // The user can edit the point in the dialog. Any result other than OK discards it
            // without saving.
            DialogResult _res = frmStorePointEditor.Instance.ShowDialog(sp, this);
            if (_res != DialogResult.OK)
            {
                return;
            }
            
            // The point is added to the in-memory list first and then appended to the project
            // file.
            Document.ProjectData.ListStore.Add(sp);
            // 写入文件.
            Document.ProjectData.ListStore.AppendFile(sp);
        }

        /// <summary>
        /// 切换XY，BL显示类型.
        /// </summary>
        private void switchBLAndXY(object sender, EventArgs e)
        {
            // Only the three coordinate labels change. Rows 3 and 4 keep their values. Because
            // both radio buttons raise CheckedChanged, this runs once for the button being
            // unchecked and once for the button being checked, and both runs give the same result.
            listView_BaseInfo[0, 0] = ((this.radButton_BL.Checked) ? "纬度" : "X坐标(米)");
            listView_BaseInfo[1, 0] = ((this.radButton_BL.Checked) ? "经度" : "Y坐标(米)");
            listView_BaseInfo[2, 0] = ((this.radButton_BL.Checked) ? "大地高" : "H坐标(米)");
            // 从来没有收到过基准站坐标.
            if (!this.isBaseReceived)
            {
                // 清空.
                listView_BaseInfo[0, 1] = Properties.Resources.空;
                // Shows the resource "empty" text until some base position has arrived.
                listView_BaseInfo[1, 1] = Properties.Resources.空;
                listView_BaseInfo[2, 1] = Properties.Resources.空;
                return;
            }
            if (this.radButton_BL.Checked)
            {
                // Latitude and longitude are formatted through Dms with different flag sets, and
                // height with four decimals.
                this.listView_BaseInfo[0, 1] = Dms.ToString(pos_BLH.B, Dms.StringType.General, true, true);
                this.listView_BaseInfo[1, 1] = Dms.ToString(pos_BLH.L, Dms.StringType.General, true);
                this.listView_BaseInfo[2, 1] = pos_BLH.H.ToString("f4");
            }
            else if (this.radButton_XY.Checked)
            {
                // The "f4" format gives four decimals, so 1234.5 becomes "1234.5000".
                this.listView_BaseInfo[0, 1] = pos_XYH.x.ToString("f4");
                this.listView_BaseInfo[1, 1] = pos_XYH.y.ToString("f4");
                this.listView_BaseInfo[2, 1] = pos_XYH.h.ToString("f4");
            }
            listView_BaseInfo.Invalidate();
        }

        /// <summary>
        /// Handles each new rover fix by adding the baseline vector to the rover's Cartesian
        /// position to get the base position.
        /// </summary>
        void GpsMsgPosition_GetNewData(CommunicationLibrary.GpsPoint value)
        {
            // 如果isGetBasePos是从基准站读到的, 则表示串口的设置就是用来处理坐标的, 我们不能定位流动站的坐标，故返回.
            if (Document.GpsMsg.IsBasePos)
            {
                // When the position stream itself carries the base position, this handler does
                // nothing.
                return;
            }
            // 该值来自串口配置不正确.
            if (Document.GpsMsg.BaseDistance.Data.X == 0 && Document.GpsMsg.BaseDistance.Data.Y == 0 && Document.GpsMsg.BaseDistance.Data.Z == 0)
            {
                // If all three components were zero, the computed base would sit exactly on the
                // rover, so the update is skipped.
                return;
            }
            // Invoke runs the field and cell updates on the UI thread, the same thread that runs
            // switchBLAndXY and btnSavePoint_Click.
            this.Invoke(new EventHandler(delegate
            {
                XYZ rover = new XYZ();
                // 获得流动站的原始的X，Y，Z
                Document.ProjectData.PosConvert.BtoX(value.Blh84, ref rover);
                XYZ rover_after = new XYZ();
                //在流动站坐标的基础上加上主基准站到流动站的距离，获得通过定位后的流动站的XYZ值.
                rover_after.X = rover.X + Document.GpsMsg.BaseDistance.Data.X;
                rover_after.Y = rover.Y + Document.GpsMsg.BaseDistance.Data.Y;
                rover_after.Z = rover.Z + Document.GpsMsg.BaseDistance.Data.Z;
                // 先得到定位基站后的BLH，然后放到文件的点中去.
                Document.ProjectData.PosConvert.XtoB(rover_after, ref this.pos_BLH);
                // 得到流动站的xyh.
                Document.BLH2XYh(this.pos_BLH, ref this.pos_XYH);

                this.isBaseReceived = true;

                // 流动站到基站的空间距离.
                double difXYZ = Math.Sqrt(Document.GpsMsg.BaseDistance.Data.X * Document.GpsMsg.BaseDistance.Data.X + Document.GpsMsg.BaseDistance.Data.Y * Document.GpsMsg.BaseDistance.Data.Y + Document.GpsMsg.BaseDistance.Data.Z * Document.GpsMsg.BaseDistance.Data.Z);
                // 流动站到基站的关系.
                XYH roverXyh = new XYH();
                Document.BLH2XYh(value.Blh84, ref roverXyh);
                // The azimuth is computed from the rover's plane x, y and the base's plane x, y.
                double azim_base2Left = CoordinateGeometry.Geometry.GetAzimuth(roverXyh.x, roverXyh.y, this.pos_XYH.x, this.pos_XYH.y);
                if (this.radButton_BL.Checked)
                {
                    this.listView_BaseInfo[0, 1] = Dms.ToString(this.pos_BLH.B, Dms.StringType.General, true, true);
                    this.listView_BaseInfo[1, 1] = Dms.ToString(this.pos_BLH.L, Dms.StringType.General, true);
                    this.listView_BaseInfo[2, 1] = this.pos_BLH.H.ToString("f4");
                }
                else if(this.radButton_XY.Checked)
                {
                    this.listView_BaseInfo[0, 1] = this.pos_XYH.x.ToString("f4");
                    this.listView_BaseInfo[1, 1] = this.pos_XYH.y.ToString("f4");
                    this.listView_BaseInfo[2, 1] = this.pos_XYH.h.ToString("f4");
                }
                // Row 3 gets the spatial length of the baseline vector. For example, components
                // (3, 4, 12) give "13.0000".
                this.listView_BaseInfo[3, 1] = difXYZ.ToString("f4");
                // Row 4 shows the azimuth through Dms, with both flags false.
                this.listView_BaseInfo[4, 1] = Dms.ToString(azim_base2Left, Dms.StringType.General, false, false);
                this.listView_BaseInfo.Invalidate();
            }));
        }

        /// <summary>
        /// 从命令解析器中获得基准站坐标的事件处理方法.
        /// </summary>
        /// <param name="value">值 .</param>
        void ctl_GpsMsg_BaseInfo_GetNewData(CommunicationLibrary.BasePoint value)
        {
            this.isBaseReceived = true;
            // Any exception thrown by Invoke or by the delegate is swallowed, and the cells then
            // keep their previous values.
            try
            {
                this.Invoke(new EventHandler(delegate
                {
                    // The base point arrives either as BLH, used as it is, or as Cartesian XYZ,
                    // which is converted below.
                    if (value.IsBLH)
                    {
                        this.pos_BLH = value.posBLH;
                    }
                    else
                    {
                        // Converts using the WGS-84 semi-major axis and inverse flattening. The
                        // results are written by ref into the fields of pos_BLH.
                        QUADATIA.CoordLib.Coord.XtoB(6378137.0, 298.257223563, value.posXYZ.X, value.posXYZ.Y, value.posXYZ.Z, ref this.pos_BLH.B, ref this.pos_BLH.L, ref this.pos_BLH.H);
                    }
                    /// 得到XYH.
                    Document.BLH2XYh(this.pos_BLH, ref this.pos_XYH);
                    /// 得到基准站到流动站XYH.
                    XYH xyh = new XYH();
                    // The rover position comes from the latest stored position data, not from this
                    // event's argument.
                    Document.BLH2XYh(Document.GpsMsg.Position.Data.Blh84, ref xyh);
                    // Stores the differences as base minus rover. For example, a base x of 500 and
                    // a rover x of 480 give 20.
                    this.baseToLeft.x = this.pos_XYH.x - xyh.x;
                    this.baseToLeft.y = this.pos_XYH.y - xyh.y;
                    this.baseToLeft.h = this.pos_XYH.h - xyh.h;
                    // difXY is the horizontal distance, where dx 3 and dy 4 give 5. difXYZ also
                    // includes the height difference.
                    double difXY = Math.Sqrt(Math.Pow(this.pos_XYH.x - xyh.x, 2) + Math.Pow(this.pos_XYH.y - xyh.y, 2));
                    double difXYZ = Math.Sqrt(Math.Pow(this.pos_XYH.x - xyh.x, 2) + Math.Pow(this.pos_XYH.y - xyh.y, 2) + Math.Pow(this.pos_XYH.h - xyh.h, 2));
                    double azim_base2Left = CoordinateGeometry.Geometry.GetAzimuth(xyh.x, xyh.y, this.pos_XYH.x, this.pos_XYH.y);

                    if (this.radButton_BL.Checked)
                    {
                        this.listView_BaseInfo[0, 1] = Dms.ToString(this.pos_BLH.B, Dms.StringType.General, true, true);
                        this.listView_BaseInfo[1, 1] = Dms.ToString(this.pos_BLH.L, Dms.StringType.General, true);
                        this.listView_BaseInfo[2, 1] = this.pos_BLH.H.ToString("f4");
                    }
                    else if (this.radButton_XY.Checked)
                    {
                        this.listView_BaseInfo[0, 1] = this.pos_XYH.x.ToString("f4");
                        this.listView_BaseInfo[1, 1] = this.pos_XYH.y.ToString("f4");
                        this.listView_BaseInfo[2, 1] = this.pos_XYH.h.ToString("f4");
                    }
                    // In this handler row 3 gets the horizontal distance, while the rover-position
                    // handler writes the spatial length there.
                    listView_BaseInfo[3, 1] = difXY.ToString("f4");
                    // Uses the Dms overload without the formatting flags.
                    listView_BaseInfo[4, 1] = Dms.ToString(azim_base2Left, Dms.StringType.General);
                    this.listView_BaseInfo.Invalidate();
                }));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放使用的资源.
        /// </summary>
        /// <param name="disposing">是否释放托管资源.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的控件初始化方法.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_gps_BaseInfo));
            subItem subItem1 = new subItem();
            subItem subItem2 = new subItem();
            this.listView_BaseInfo = new CustomListView();
            this.label_Title = new Label();
            this.radButton_BL = new RadioButton();
            this.radButton_XY = new RadioButton();
            this.btnSavePoint = new ImageButton();
            this.SuspendLayout();
            // 
            // listView_BaseInfo
            // 
            this.listView_BaseInfo.BackColor = Color.GhostWhite;
            this.listView_BaseInfo.GridLine = true;
            this.listView_BaseInfo.IsShowScrollbar = true;
            resources.ApplyResources(this.listView_BaseInfo, "listView_BaseInfo");
            this.listView_BaseInfo.Name = "listView_BaseInfo";
            this.listView_BaseInfo.SelectColumnIndex = -1;
            this.listView_BaseInfo.SelectRowIndex = -1;
            this.listView_BaseInfo.SoBorderStyle = BorderStyle.FixedSingle;
            subItem1.Clickable = true;
            subItem1.Text = "";
            subItem1.Width = 110;
            subItem2.Clickable = true;
            subItem2.Text = "";
            subItem2.Width = 110;
            this.listView_BaseInfo.zColItems = new subItem[] { subItem1, subItem2 };
            this.listView_BaseInfo.zItems = new CustomListViewItem[0];
            // 
            // label_Title
            // 
            this.label_Title.ForeColor = Color.FromArgb(0, 0, 0);
            resources.ApplyResources(this.label_Title, "label_Title");
            this.label_Title.Name = "label_Title";
            // 
            // radButton_BL
            // 
            this.radButton_BL.Checked = true;
            resources.ApplyResources(this.radButton_BL, "radButton_BL");
            this.radButton_BL.Name = "radButton_BL";
            this.radButton_BL.CheckedChanged += new EventHandler(this.switchBLAndXY);
            // 
            // radButton_XY
            // 
            resources.ApplyResources(this.radButton_XY, "radButton_XY");
            this.radButton_XY.Name = "radButton_XY";
            this.radButton_XY.CheckedChanged += new EventHandler(this.switchBLAndXY);
            // 
            // btnSavePoint
            // 
            this.btnSavePoint.BorderColor = Color.Black;
            this.btnSavePoint.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnSavePoint.ButtonStyle = ImageButton.ButtonStyleType.Normal;
            this.btnSavePoint.ChangeCheckWhenClick = true;
            this.btnSavePoint.Checked = false;
            this.btnSavePoint.DrawFocusLine = true;
            this.btnSavePoint.ImageAlign = ImageButton.Align.Center;
            this.btnSavePoint.ImageDisabled = null;
            this.btnSavePoint.ImageEnabled = null;
            this.btnSavePoint.ImageSize = new Size(0, 0);
            this.btnSavePoint.IsCheckButton = false;
            resources.ApplyResources(this.btnSavePoint, "btnSavePoint");
            this.btnSavePoint.MoveText = true;
            this.btnSavePoint.Name = "btnSavePoint";
            this.btnSavePoint.PressedColorForSingleBorder = Color.LightCyan;
            this.btnSavePoint.Space = 2;
            this.btnSavePoint.TransparenceImage = false;
            this.btnSavePoint.Click += new EventHandler(this.btnSavePoint_Click);
            // 
            // ctl_gps_BaseInfo
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.btnSavePoint);
            this.Controls.Add(this.radButton_XY);
            this.Controls.Add(this.radButton_BL);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.listView_BaseInfo);
            this.Name = "ctl_gps_BaseInfo";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
    }
}
