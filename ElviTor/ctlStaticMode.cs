/*
 * A Windows Forms user control that runs a receiver's static recording through
 * Document.Gps.QuadatiaCmd. It sends record time and interval, starts and stops recording, and
 * lists, deletes and refreshes the recorded files. Initialize first queries the recording state,
 * which enables or disables the delete and refresh buttons, and loads the file list only if
 * refresh ends up enabled. The Checked flag of btnStop holds whether recording is on, and it
 * toggles the button between start and stop. The file list is fetched in pages of eight and shown
 * with readable sizes and local times, and command results are reported in message boxes built
 * from resource strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using System.ComponentModel;

namespace ElviTor
{
    /// <summary>
    /// 静态模式
    /// </summary>
    public class ctlStaticMode : QUADATIA.UI.Controls.UserControlEx
    {

        #region 总体设计
        /// <summary>
        /// 页面初始化
        /// </summary>
        protected override void Initialize()
        {
            // Runs before the state query so that the base control is set up before any button
            // state is changed.
            base.Initialize();

            //判断状态，设置按钮状态
            GetStaticState();

            // Enabled here is what GetStaticState just set, so while the receiver reports it is
            // recording no file list is fetched.
            if (btnRefresh.Enabled)
            {//    刷新列表

                // The click handler is called directly with empty event arguments.
                btnRefresh_Click(btnRefresh, new EventArgs());
            }
        }
        #endregion

        #region 窗体设计

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, then the base class
            // cleans up its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(ctlStaticMode));
            this.lvStationList = new System.Windows.Forms.ListView();
            this.columnStationName = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.columnCreateDateTime = new System.Windows.Forms.ColumnHeader();
            this.txtInterval = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtStationName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtRecordTime = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtMaxSatNum = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblStationName = new System.Windows.Forms.Label();
            this.lblRecordTime = new System.Windows.Forms.Label();
            this.btnStart = new QUADATIA.UI.Controls.ImageButton();
            this.btnStop = new QUADATIA.UI.Controls.ImageButton();
            this.lblMaxSatNum = new System.Windows.Forms.Label();
            this.btnDelete = new QUADATIA.UI.Controls.ImageButton();
            this.btnDeleteAll = new QUADATIA.UI.Controls.ImageButton();
            this.btnRefresh = new QUADATIA.UI.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // lvStationList
            // 
            this.lvStationList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStationName,
            this.columnSize,
            this.columnCreateDateTime});
            this.lvStationList.FullRowSelect = true;
            resources.ApplyResources(this.lvStationList, "lvStationList");
            this.lvStationList.Name = "lvStationList";
            this.lvStationList.View = System.Windows.Forms.View.Details;
            this.lvStationList.SelectedIndexChanged += new System.EventHandler(this.lvStationList_SelectedIndexChanged);
            // 
            // columnStationName
            // 
            resources.ApplyResources(this.columnStationName, "columnStationName");
            // 
            // columnSize
            // 
            resources.ApplyResources(this.columnSize, "columnSize");
            // 
            // columnCreateDateTime
            // 
            resources.ApplyResources(this.columnCreateDateTime, "columnCreateDateTime");
            // 
            // txtInterval
            // 
            this.txtInterval.CaptionText = "";
            this.txtInterval.data = ((double)(5));
            this.txtInterval.InputType = QUADATIA.UI.InputType.Int;
            resources.ApplyResources(this.txtInterval, "txtInterval");
            this.txtInterval.Name = "txtInterval";
            // 
            // txtStationName
            // 
            this.txtStationName.CaptionText = "";
            this.txtStationName.data = ((double)(0));
            this.txtStationName.InputType = QUADATIA.UI.InputType.None;
            resources.ApplyResources(this.txtStationName, "txtStationName");
            this.txtStationName.Name = "txtStationName";
            // 
            // txtRecordTime
            // 
            this.txtRecordTime.CaptionText = "";
            this.txtRecordTime.data = ((double)(5));
            this.txtRecordTime.InputType = QUADATIA.UI.InputType.Int;
            resources.ApplyResources(this.txtRecordTime, "txtRecordTime");
            this.txtRecordTime.Name = "txtRecordTime";
            // 
            // txtMaxSatNum
            // 
            this.txtMaxSatNum.CaptionText = "";
            this.txtMaxSatNum.data = ((double)(0));
            this.txtMaxSatNum.InputType = QUADATIA.UI.InputType.Int;
            resources.ApplyResources(this.txtMaxSatNum, "txtMaxSatNum");
            this.txtMaxSatNum.Name = "txtMaxSatNum";
            // 
            // lblInterval
            // 
            resources.ApplyResources(this.lblInterval, "lblInterval");
            this.lblInterval.Name = "lblInterval";
            // 
            // lblStationName
            // 
            resources.ApplyResources(this.lblStationName, "lblStationName");
            this.lblStationName.Name = "lblStationName";
            // 
            // lblRecordTime
            // 
            resources.ApplyResources(this.lblRecordTime, "lblRecordTime");
            this.lblRecordTime.Name = "lblRecordTime";
            // 
            // btnStart
            // 
            this.btnStart.BorderColor = System.Drawing.Color.Black;
            this.btnStart.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnStart.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.normal;
            this.btnStart.ChangeCheckWhenClick = false;
            this.btnStart.Checked = false;
            this.btnStart.DrawFocusLine = true;
            this.btnStart.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.MiddleCenter;
            this.btnStart.ImageDisabled = null;
            this.btnStart.ImageEnabled = null;
            this.btnStart.ImageSize = new System.Drawing.Size(0, 0);
            this.btnStart.IsCheckButton = false;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.MoveText = true;
            this.btnStart.Name = "btnStart";
            this.btnStart.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnStart.Space = 2;
            this.btnStart.TransparenceImage = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.BorderColor = System.Drawing.Color.Black;
            this.btnStop.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnStop.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.normal;
            this.btnStop.ChangeCheckWhenClick = false;
            this.btnStop.Checked = false;
            this.btnStop.DrawFocusLine = true;
            this.btnStop.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.MiddleCenter;
            this.btnStop.ImageDisabled = null;
            this.btnStop.ImageEnabled = null;
            this.btnStop.ImageSize = new System.Drawing.Size(0, 0);
            this.btnStop.IsCheckButton = false;
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.MoveText = true;
            this.btnStop.Name = "btnStop";
            this.btnStop.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnStop.Space = 2;
            this.btnStop.TransparenceImage = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // lblMaxSatNum
            // 
            resources.ApplyResources(this.lblMaxSatNum, "lblMaxSatNum");
            this.lblMaxSatNum.Name = "lblMaxSatNum";
            // 
            // btnDelete
            // 
            this.btnDelete.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnDelete.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.normal;
            this.btnDelete.ChangeCheckWhenClick = false;
            this.btnDelete.Checked = false;
            this.btnDelete.DrawFocusLine = true;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.MiddleCenter;
            this.btnDelete.ImageDisabled = null;
            this.btnDelete.ImageEnabled = null;
            this.btnDelete.ImageSize = new System.Drawing.Size(0, 0);
            this.btnDelete.IsCheckButton = false;
            this.btnDelete.MoveText = true;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnDelete.Space = 2;
            this.btnDelete.TransparenceImage = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.BorderColor = System.Drawing.Color.Black;
            this.btnDeleteAll.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnDeleteAll.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.normal;
            this.btnDeleteAll.ChangeCheckWhenClick = false;
            this.btnDeleteAll.Checked = false;
            this.btnDeleteAll.DrawFocusLine = true;
            this.btnDeleteAll.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.MiddleCenter;
            this.btnDeleteAll.ImageDisabled = null;
            this.btnDeleteAll.ImageEnabled = null;
            this.btnDeleteAll.ImageSize = new System.Drawing.Size(0, 0);
            this.btnDeleteAll.IsCheckButton = false;
            resources.ApplyResources(this.btnDeleteAll, "btnDeleteAll");
            this.btnDeleteAll.MoveText = true;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnDeleteAll.Space = 2;
            this.btnDeleteAll.TransparenceImage = false;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BorderColor = System.Drawing.Color.Black;
            this.btnRefresh.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btnRefresh.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.normal;
            this.btnRefresh.ChangeCheckWhenClick = false;
            this.btnRefresh.Checked = false;
            this.btnRefresh.DrawFocusLine = true;
            this.btnRefresh.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.MiddleCenter;
            this.btnRefresh.ImageDisabled = null;
            this.btnRefresh.ImageEnabled = null;
            this.btnRefresh.ImageSize = new System.Drawing.Size(0, 0);
            this.btnRefresh.IsCheckButton = false;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.MoveText = true;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btnRefresh.Space = 2;
            this.btnRefresh.TransparenceImage = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ctlStaticMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtStationName);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.lblMaxSatNum);
            this.Controls.Add(this.lblRecordTime);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.txtMaxSatNum);
            this.Controls.Add(this.txtRecordTime);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvStationList);
            this.Controls.Add(this.lblStationName);
            this.Name = "ctlStaticMode";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }



        #endregion

        #endregion

        #region 变量
        /// <summary>
        /// 控件标题列表
        /// </summary>
        private System.Windows.Forms.ListView lvStationList;
        /// <summary>
        /// 站名表头
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnStationName;
        /// <summary>
        /// 文件大小表头
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnSize;
        /// <summary>
        /// 创建时间表头
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnCreateDateTime;
        /// <summary>
        /// 采样间隔
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtInterval;
        /// <summary>
        /// 测站名
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtStationName;
        /// <summary>
        /// 记录时间
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtRecordTime;
        /// <summary>
        /// 最大卫星数
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtMaxSatNum;
        /// <summary>
        /// 采样间隔标签
        /// </summary>
        private System.Windows.Forms.Label lblInterval;
        /// <summary>
        /// 测站名标签
        /// </summary>
        private System.Windows.Forms.Label lblStationName;
        /// <summary>
        /// 记录时间标签
        /// </summary>
        private System.Windows.Forms.Label lblRecordTime;
        /// <summary>
        /// 开始按钮
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton btnStart;
        /// <summary>
        /// 开始/停止记录按钮
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton btnStop;
        /// <summary>
        /// 最大卫星数标签
        /// </summary>
        private System.Windows.Forms.Label lblMaxSatNum;
        /// <summary>
        /// 删除按钮
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton btnDelete;
        /// <summary>
        /// 全删按钮
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton btnDeleteAll;
        /// <summary>
        /// 刷新按钮
        /// </summary>
        private QUADATIA.UI.Controls.ImageButton btnRefresh;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlStaticMode()
        {
            //窗体设计
            InitializeComponent();
        }
        #endregion

        #region 装入控件触发事件
        /// <summary>
        /// 选中文件时生效
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void lvStationList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enables single delete whenever at least one row is selected, since btnDelete_Click
            // reads SelectedIndices[0].
            btnDelete.Enabled = lvStationList.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //选中列表项
            int index = lvStationList.SelectedIndices[0];

            //获取文件名称
            string[] FileNames = new string[] { lvStationList.Items[index].SubItems[0].Text };

            //状态
            int status = -1;

            //确认删除
            if (MessageBox.Show(Properties.Resources.lzJp + FileNames[0] + Properties.Resources.lzjm1,
               Properties.Resources.QUADATIA, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
               MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                //执行命令：删除文件
                if (Document.Gps.QuadatiaCmd.Static_DeleteFile(FileNames, out status))
                {
                    // A true return means the command exchange worked and status carries the
                    // receiver's answer. Status 0 is accepted, 1 shows the busy message, and any
                    // other value shows the failure message.
                    switch (status)
                    {
                        case 0:
                            MessageBox.Show(Properties.Resources.CommandSent);

                            //删除文件
                            lvStationList.Items.RemoveAt(index);
                            // After removal the row above takes the selection, so deleting row 3
                            // selects row 2. Deleting row 0 leaves nothing selected.
                            if ((index - 1) > -1)
                            {//如果存在一条数据
                                lvStationList.Items[index - 1].Selected = true;
                                lvStationList.Items[index - 1].Focused = true;
                                lvStationList.EnsureVisible(index - 1);
                            }
                            break;
                        case 1:
                            MessageBox.Show(Properties.Resources.ReceiverBusy);
                            break;
                        default:
                            MessageBox.Show(Properties.Resources.czsb);
                            break;
                    }
                }
                else
                {
                    // A false return from Static_DeleteFile shows the same failure text as an
                    // unknown status.
                    MessageBox.Show(Properties.Resources.czsb);
                }
            }

        }

        /// <summary>
        /// 删除全部
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // The default button is No here, unlike the single delete, so pressing Enter does not
            // clear every file.
            if (MessageBox.Show(Properties.Resources.shanBend,
                Properties.Resources.QUADATIA, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            //状态
            int status = -1;

            //执行命令：删除全部命令开始
            if (Document.Gps.QuadatiaCmd.Static_DeleteFile(null, out status))
            {
                // Static_DeleteFile was given null instead of a name array, and on status 0 the
                // whole list is cleared to match.
                switch (status)
                {
                    case 0:
                        MessageBox.Show(Properties.Resources.CommandSent);

                        //清空列表
                        lvStationList.Items.Clear();
                        break;
                    case 1:
                        MessageBox.Show(Properties.Resources.ReceiverBusy);
                        break;
                    default:
                        MessageBox.Show(Properties.Resources.czsb);
                        break;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.czsb);
            }
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            //文件名数组
            List<string> FileNameArray = new List<string>();

            //创建时间数组
            List<DateTime> StationTimeArray = new List<DateTime>();

            //保存文件大小数组
            List<int> SizeArray = new List<int>();

            // beginNumber is the offset of the next page. It is also the running total, because
            // the lists are passed by ref and their Count becomes the next offset.
            uint beginNumber = 0;
            uint lastNumber;
            do
            {
                // The loop stops on a short page or on a page that added nothing. For example, 20
                // files give counts 8, 16 and 20, and 20 % 8 = 4 ends it. 16 files give a third
                // call that leaves the count at 16, equal to lastNumber. Zero files stop after one
                // call.
                lastNumber = beginNumber;
                // Asks for up to 8 entries starting at beginNumber, and the loop relies on each
                // call adding to the three lists.
                if (Document.Gps.QuadatiaCmd.Static_GetFileList(beginNumber, 8, ref FileNameArray, ref StationTimeArray, ref SizeArray))
                {
                    beginNumber = (uint)FileNameArray.Count;
                }
                else
                {
                    // On failure the method returns before the list view is cleared, so the rows
                    // shown earlier stay.
                    MessageBox.Show(Properties.Resources.CommandSent);
                    return;
                }

            } while (((beginNumber % 8) == 0) && (beginNumber != lastNumber));

            // Cleared only after every page has arrived, so the old rows stay on screen during the
            // fetch.
            lvStationList.Items.Clear();

            //加入列表中
            lvStationList.SuspendLayout();


            // beginNumber equals FileNameArray.Count here, and the time and size lists are indexed
            // in parallel with it.
            for (int i = 0; i < beginNumber; i++)
            {
                lvStationList.Items.Add(CreateWgs84StationListItem(
                    FileNameArray[i], StationTimeArray[i], SizeArray[i]));
            }
            lvStationList.ResumeLayout();
        }

        /// <summary>
        /// 设置静态记录
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Both values must be positive before anything is sent, and they are cast to int for
            // Static_SetStatic.
            if ((txtRecordTime.data <= 0) || (txtInterval.data <= 0))
            {
                MessageBox.Show(Properties.Resources.ParametersIncomplete);
                return;
            }

            // The shared message object is switched to static mode before SetSetting is called.
            Document.GpsQuadatiaMsg.WorkMode = QUADATIA.CommunicationLibrary.WorkMode.Static;
            // The static settings are only sent when this call returns true; a false result ends
            // the method with a failure message.
            if (!Document.Gps.QuadatiaCmd.SetSetting())
            {
                MessageBox.Show(Properties.Resources.czsb);
                return;
            }

            //设置静态参数
            if (Document.Gps.QuadatiaCmd.Static_SetStatic((int)txtRecordTime.data, (int)txtInterval.data))
            {
                // Success is reported only after both SetSetting and Static_SetStatic return true.
                MessageBox.Show(Properties.Resources.CommandSent);
            }
            else
            {
                MessageBox.Show(Properties.Resources.czsb);
            }
        }

        /// <summary>
        /// 开始/停止记录
        /// </summary>
        /// <param name="sender">调用对象</param>
        /// <param name="e">参数</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Checked is only changed in this handler, so it tracks whether the last start or stop
            // command succeeded.
            if (btnStop.Checked)
            {
                //停止记录
                if (Document.Gps.QuadatiaCmd.Static_Stop())
                {
                    MessageBox.Show(Properties.Resources.CommandSent);
                    btnStop.Checked = false;
                    btnStop.Text = Properties.Resources.StartRecording;
                    // The state is re-read first so delete-all and refresh are enabled again, then
                    // the list is reloaded to show the files after stopping.
                    GetStaticState();
                    btnRefresh_Click(btnRefresh, new EventArgs());
                }
                else
                {
                    MessageBox.Show(Properties.Resources.czsb);
                }
                // Returning here keeps a stop click from falling through into the start path.
                return;
            }

            // The value typed in txtMaxSatNum is multiplied by 1000 before it is sent, so 5 is
            // sent as 5000.
            int status = -1;

            //开始记录
            if (Document.Gps.QuadatiaCmd.Static_Start((int)txtMaxSatNum.data * 1000, txtStationName.Text, out status))
            {
                switch (status)
                {
                    // Status 0 and status 5 are both handled as success. Statuses 2 and 3 each
                    // have their own message, and any other value shows the failure text.
                    case 0:
                    case 5:
                        MessageBox.Show(Properties.Resources.CommandSent);
                        btnStop.Checked = true;
                        btnStop.Text = Properties.Resources.StopRecording;
                        // Re-reading the state disables delete-all, refresh and delete while the
                        // receiver reports recording.
                        GetStaticState();
                        break;
                    case 1:
                        MessageBox.Show(Properties.Resources.ReceiverBusy);
                        break;
                    case 2:
                        MessageBox.Show(Properties.Resources.StartStatus2);
                        break;
                    case 3:
                        MessageBox.Show(Properties.Resources.StartStatus3);
                        break;
                    default:
                        MessageBox.Show(Properties.Resources.czsb);
                        break;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.czsb);
            }
        }


        /// <summary>
        /// 静态数据记录
        /// </summary>
        /// <param name="FileName">静态记录名</param>
        /// <param name="StationTime">站创建时间</param>
        /// <param name="Size">文件大小</param>
        /// <returns>由静态记录生成一个站点列表视图项</returns>
        private ListViewItem CreateWgs84StationListItem(string FileName, DateTime StationTime, int Size)
        {
            //实例化一个站点列表视图项
            ListViewItem item = new ListViewItem(FileName);
            // The size column shows the byte count in a readable form produced by DataConvert.
            item.SubItems.Add(DataConvert(Size));
            // ToLocalTime treats a UTC or unspecified DateTime as UTC and converts it to the
            // machine's zone before it is formatted.
            DateTime date = StationTime.ToLocalTime();
            item.SubItems.Add(date.ToShortDateString() + " " + date.ToLongTimeString());

            //返回
            return item;
        }

        /// <summary>
        /// Converts a byte count into a short text with B, KB or MB, using 1024-based thresholds.
        /// </summary>
        private string DataConvert(int value)
        {
            double datasize = 0;
            //MB
            if (value >= 1048576)
            {
                // 1048576 is 1024 × 1024. For example, 3145728 becomes "3MB", because "#.##" drops
                // trailing zeros.
                datasize = value;
                datasize = datasize / 1048576;
                return datasize.ToString("#.##") + "MB";
            }
            //KB
            else if (value >= 1024)
            {
                // For example, 1536 gives "1.5KB" and 2048 gives "2KB".
                datasize = value;
                datasize = datasize / 1024;
                return datasize.ToString("#.##") + "KB";
            }
            else
            {
                // Values below 1024 are shown as whole bytes, so 500 gives "500B".
                return value.ToString() + "B";
            }
        }


        /// <summary>
        /// 获取静态状态
        /// </summary>
        private void GetStaticState()
        {
            // These locals only receive the reply. Only IsRecording is used afterwards.
            string Name = string.Empty;
            DateTime dt = new DateTime();
            uint TotalSize = 0;
            uint FreeSize = 0;
            bool IsRecording = false;

            // If the query fails, the button states are left as they were.
            if (Document.Gps.QuadatiaCmd.Static_RecordingState(ref Name, ref dt, ref TotalSize, ref FreeSize, ref IsRecording))
            {
                // Delete-all and refresh are both enabled exactly when the receiver is not
                // recording.
                btnDeleteAll.Enabled = btnRefresh.Enabled = (!IsRecording);
                // Single delete also needs a selected row, which keeps it consistent with
                // lvStationList_SelectedIndexChanged.
                btnDelete.Enabled = !IsRecording && lvStationList.SelectedIndices.Count > 0;
            }
        }
        #endregion
    }
}
