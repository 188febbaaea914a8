/*
 * Edits a base station position, showing either geodetic B/L/H or plane x/y/h in the same three
 * text boxes, and saves it to the document when the control is released. The fields blh84 and xyh
 * hold both forms of the position, and _BTypeViewData records which form the boxes show.
 * rbtnViewData and GetViewData use that flag to read the boxes back correctly, converting through
 * Document.xyh2BLH and BLH2XYh. A position can be typed, picked from a point list, or averaged
 * live through frmAverage. After a live average, isFrmAV and _oldAntHight let antenna height edits
 * shift the shown height; any manual height edit clears them.
 */
using System;
using System.Windows.Forms;
using System.Data;

using QUADATIA;
using QUADATIA.CoordLib;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using QUADATIA.CommunicationLibrary;

namespace ElviTor
{
    /// <summary>
    /// 主机位置界面，包括了BLH和XYZ
    /// </summary>
    public partial class ctlBaseLocation : UserControlEx, IGetViewData
    {
        public ctlBaseLocation()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Geodetic copy of the position; kept in step with xyh only by the conversions in
        /// rbtnViewData, GetViewData and the button handlers.
        /// </summary>
        public BLH blh84 = new BLH();
        public XYH xyh = new XYH();
        /// <summary>
        /// True while the three boxes hold B/L/H, false while they hold x/y/h; it must match the
        /// radio buttons for the read-back in rbtnViewData to pick the right form.
        /// </summary>
        bool _BTypeViewData = true;//当前录入数据类型

        protected override void Initialize()
        {
            base.Initialize();
            // Refresh is offered only for the three named protocol analyzers, while connected, in
            // base work mode and with position type None.
            this.btFreshConnect.Enabled=(Document.Gps.DataAnalyzer is ProtocolNovatel || Document.Gps.DataAnalyzer is ProtocolMagellan || Document.Gps.DataAnalyzer is ProtocolTrimble) 
                && Document.Gps.IsConnected && Document.Gps.QuadatiaCmd.Setting.WorkMode == WorkMode.Base && Document.GpsMsg.Position.Data.PositionType == GpsPositionType.None;
            // If the BLH button was not already checked, this raises rxy_CheckedChanged before the
            // boxes are filled below.
            rineBttonBLH.Checked = true;
            // Setting Text raises textAntHight_TextChanged, which writes the value back to
            // AntBase.
            textAntHight.Text=Document.EnvironmentSet.AntBase.PoleSlantHeight.ToString(DecimalDigits._4FormatConvertor);
            textBoxName.Text = Document.ProjectData.baseName;

            _oldAntHight = 0;
            isFrmAV = false;
            // Passing true skips reading the boxes, which may still hold values from an earlier
            // showing, and just shows blh84.
            rbtnViewData(true);
        }

        protected override void Release()
        {
            // Box contents are saved to the document before the base class releases the control.
            GetViewData();
            base.Release();
        }
        


#region 按钮点击或者参数变更事件

        private void btnFreshAndConnect_Click(object sender, EventArgs e)
        {
            Document.Gps.DataAnalyzer.FixNone();
        }

        private void bt_List_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ctlAntennaManager ctlAntennaManager1 = new ctlAntennaManager();
            ctlAntennaManager1.Ant = Document.EnvironmentSet.AntBase;
            frmFrame frm = new frmFrame(ctlAntennaManager1);

            // Saving in the antenna manager is tied to the frame's OK button through btnOk_Click.
            frm.btOK.Click += new EventHandler(btnOk_Click);
            Cursor.Current = Cursors.Default;
            frm.Boss = this;
            frm.ShowDialog();
            
            // This reads back with five decimals, where Initialize uses four; setting Text again
            // runs textAntHight_TextChanged.
            textAntHight.Text = Document.EnvironmentSet.AntBase.PoleSlantHeight.ToString(DecimalDigits._5FormatConvertor);
            ctlSetBase.IsConfimedAnt = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The OK button sits two parents below the frame; if that shape or the inner
                // control type differs, nothing is saved.
                frmFrame f = ((sender as Control).Parent.Parent as frmFrame);
                if (null == f) return;
                ctlAntennaManager ctl = f.InnerControl as ctlAntennaManager;
                if (null == ctl) return;
                // Any exception from the lookup or the save is swallowed.
                ctl.btSave_Click(ctl.btSave, e);
            }
            catch
            {
            }

        }

        //输出坐标类型
        private void rxy_CheckedChanged(object sender, EventArgs e)
        {
            // Averaging needs known plane coordinates in the boxes, so it is only enabled in XYH
            // mode.
            btCalaverage.Enabled = rbtnXYH.Checked;
            if (rineBttonBLH.Checked)
            {
                laBLH_B.Text = Lan.GetString("725");
                laBLH_L.Text = Lan.GetString("726");
                laHeightBLH.Text = Lan.GetString("727");
            }
            else
            {
                laBLH_B.Text = Lan.GetString("From1");
                laBLH_L.Text = Lan.GetString("To1");
                laHeightBLH.Text = Lan.GetString("Height1");
            }
            // Both radio buttons raise this handler on a switch; because _BTypeViewData is set
            // after a conversion, the boxes are read and converted at most once per switch.
            rbtnViewData();
        }


        private void btCalaverage_Click(object sender, EventArgs e)
        {
            // The boxes are taken as x/y/h here, since the button is only enabled in XYH mode.
            xyh.x = textBoxBLH_B.data;
            xyh.y = textBoxBLH_L.data;
            xyh.h = textBoxBLH_H.data;
            Document.xyh2BLH(xyh, ref blh84);

            if (Document.Gps.Status == QuadatiaGps.ConnectStatus.Disconnected)
            {
                MessageBox.Show(Properties.Resources.ConnectGpsFirst);
                return;
            }

            Document.Analyzer.FixNone();

            // The averaging limit is swapped for a default AverageCondition during the dialog and
            // restored afterwards, whatever the result.
            AverageCondition ac = (AverageCondition)Document.SurveySet.AverageLimit.Clone();
            Document.SurveySet.AverageLimit = new AverageCondition();
            DialogResult dr = frmAverage.Instance.ShowDialog(this);
            Document.SurveySet.AverageLimit = ac;
            if (dr != DialogResult.OK)
            {
                return;
            }

            // The solve uses one point pair: the typed local x/y/h and the averaged B/L/H.
            QUADATIACalusSeven[] inPts = new QUADATIACalusSeven[1];
            QUADATIACalusSeven inPt = new QUADATIACalusSeven();

            inPt.x = xyh.x;
            inPt.y = xyh.y;
            inPt.h = xyh.h;
            inPt.B = frmAverage.Instance.AverageBLH.B;
            inPt.L = frmAverage.Instance.AverageBLH.L;
            inPt.H = frmAverage.Instance.AverageBLH.H;

            // All three models are zeroed before solving; on No, Load is called instead of Set.
            Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 0;
            Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
            Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;


            inPts[0] = inPt;


            // Solves a three-parameter shift between the source and local ellipsoids, given by A
            // and F, and writes it into SPs.
            Coord.GetSevenPar(inPts, Coord.ConvertEnum.ThreeParameter, (Coord.ProjectionEnum)Document.ProjectData.PosConvert.PanDatumPar.ProjModel, Document.ProjectData.PosConvert.PanDatumPar.PPs, Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].A
                , Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.SouceEllips].F
                , Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].A
                , Document.ProjectData.PosConvert.PanTemPar.pEllipser[Document.ProjectData.PosConvert.PanDatumPar.LocalEllips].F
                , out Document.ProjectData.PosConvert.PanDatumPar.SPs);
            // Shows DX/DY/DZ in metres; Yes sets ConvertModel to 2 and applies the conversion
            // through Set.
            if (MessageBox.Show(string.Format("DX:{0}m\r\n" + "DY:{1}m \r\n" + "DZ:{2}m\r\n" + Properties.Resources.View37IsAutoSet, Document.ProjectData.PosConvert.PanDatumPar.SPs.DX, Document.ProjectData.PosConvert.PanDatumPar.SPs.DY, Document.ProjectData.PosConvert.PanDatumPar.SPs.DZ), Properties.Resources.View37Frame, MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Document.ProjectData.PosConvert.PanDatumPar.ConvertModel = 2;
                Document.ProjectData.PosConvert.PanDatumPar.HeightModel = 0;
                Document.ProjectData.PosConvert.PanDatumPar.PaneModel = 0;
                Document.ProjectData.PosConvert.Set(this);
            }
            else
                Document.ProjectData.PosConvert.Load();
        }

        private void bt_Z_Recoder_Click(object sender, EventArgs e)
        {
            // Demo mode is allowed to average without a connection.
            if (!Document.Gps.IsConnected && !Document.Gps.IsDemo)
            {
                MessageBox.Show(Properties.Resources.ConnectGpsFirst);
                return;
            }
            //调用实时平均值获取基站数据
            GpsAntenna tAnt = new GpsAntenna();
            // _oldAntHight keeps the AntH that GpsAntenna derives from the typed slant height, so
            // textAntHight_TextChanged can later shift H by the difference.
            tAnt.PoleSlantHeight = textAntHight.data;
            this._oldAntHight = tAnt.AntH;
            //成果显示出的点位高度为减去斜高点位高度，在这里计算平均值时需加回斜高部分。

            textBoxBLH_H.TextChanged -= new EventHandler(textBoxMasH_TextChanged);
            // The height handler is detached first so the redisplay below does not clear isFrmAV
            // and _oldAntHight; it is reattached at the end.
            Document.Analyzer.FixNone();

            AverageCondition ac = (AverageCondition)Document.SurveySet.AverageLimit.Clone();
            Document.SurveySet.AverageLimit = new AverageCondition();
            if (frmAverage.Instance.ShowDialog(this) == DialogResult.OK)
            {
                // Enables antenna height edits to adjust the averaged height.
                isFrmAV = true;
                xyh = frmAverage.Instance.AverageXYH;

                blh84 = frmAverage.Instance.AverageBLH;

                rbtnViewData();

                // An empty name defaults to "Base", stored in both the box and the project.
                if (textBoxName.Text == string.Empty)
                {
                    Document.ProjectData.baseName = textBoxName.Text = "Base";
                }
            }

            Document.SurveySet.AverageLimit = ac;

            textBoxBLH_H.TextChanged += new EventHandler(textBoxMasH_TextChanged);
        }

        //从记录中读
        private void btnPkoFromList_Click(object sender, EventArgs e)
        {
            // List index 1 is the default only for this call; it is reset to 0 afterwards.
            frmPointFromList.Instance.DefatultListSelectIndex = 1;
            DialogResult dr = frmPointFromList.Instance.ShowDialog(this);
            frmPointFromList.Instance.DefatultListSelectIndex = 0;
            if (dr != DialogResult.OK) return;
            // A ControlPoint supplies both forms; a StorePoint gives WGS84 BLH converted to x/y/h;
            // any other point gives x/y/h converted to BLH.
            if (frmPointFromList.Instance.ReturnPt is ControlPoint)
            {
                ControlPoint controlPt = frmPointFromList.Instance.ReturnPt as ControlPoint;
                xyh = controlPt.Xyh;
                blh84 = controlPt.Blh;
            }
            else if (frmPointFromList.Instance.ReturnPt is StorePoint)
            {
                StorePoint storePt = frmPointFromList.Instance.ReturnPt as StorePoint;
                blh84 = storePt.Blh84;
                Document.BLH2XYh(blh84, ref xyh);
            }
            else
            {
                xyh = frmPointFromList.Instance.ReturnPt.Xyh;
                Document.xyh2BLH(xyh, ref blh84);
            }

            // With _BTypeViewData already matching the radio buttons, no read-back happens and the
            // picked values are shown.
            rbtnViewData();


            Document.ProjectData.baseName = textBoxName.Text 
                = frmPointFromList.Instance.ReturnPt.PointName;

        }

        //天线高参数更改
        private void textAntHight_TextChanged(object sender, EventArgs e)
        {
            // Negative heights are clamped to 0.
            if (textAntHight.data < 0) textAntHight.data = 0;
            textAntHight.Text = textAntHight.Text;
            Document.EnvironmentSet.AntBase.PoleSlantHeight = (this.textAntHight.data);
            // Zero is stored but returns before the height shift and the confirmation flag.
            if (textAntHight.data == 0)
            {
                return;
            }
            if (this.isFrmAV)
            {
                this.textBoxBLH_H.TextChanged -= new System.EventHandler(this.textBoxMasH_TextChanged);
                // New H = H + (old AntH − new AntH); e.g. with AntH going from 1.5 to 1.8, an H of
                // 100.000 becomes 99.700.
                this.textBoxBLH_H.data = this.textBoxBLH_H.data + (this._oldAntHight - Document.EnvironmentSet.AntBase.AntH);
                this.textBoxBLH_H.TextChanged += new System.EventHandler(this.textBoxMasH_TextChanged);
                // Updating the baseline makes the next edit apply only its own change.
                this._oldAntHight = Document.EnvironmentSet.AntBase.AntH;
            }

            ctlSetBase.IsConfimedAnt = true;
        }

        private void textBoxMasH_TextChanged(object sender, EventArgs e)
        {
            this._oldAntHight = 0;//斜高算平均值只有界面操作时需要，一旦界面内输入信息变化时就要重置标志位。
            isFrmAV = false;
        }
        
#endregion

        /// <summary>
        /// Passes false, so the boxes are read back when the view form changes.
        /// </summary>
        private void rbtnViewData()
        {
            rbtnViewData(false);
        }

        #region 根据界面选择的弧度度分秒显示相应的东西

        /// <summary>
        /// When the selected form differs from _BTypeViewData, the boxes are first read in the old
        /// form and converted, then the input types switch and the new form is shown.
        /// </summary>
        private void rbtnViewData(bool isClickBtn)
        {
            if (rineBttonBLH.Checked)
            {
                if (_BTypeViewData == false && isClickBtn == false)
                {
                    xyh.x = this.textBoxBLH_B.data;
                    xyh.y = this.textBoxBLH_L.data;
                    xyh.h = this.textBoxBLH_H.data;
                    Document.xyh2BLH(xyh, ref blh84);
                }
                textBoxBLH_B.InputType = InputType.Angle;
                textBoxBLH_L.InputType = InputType.Angle;
                textBoxBLH_B.data = blh84.B;
                textBoxBLH_L.data = blh84.L;
                textBoxBLH_H.data = blh84.H;
                _BTypeViewData = true;
            }
            else
            {

                if (_BTypeViewData == true && isClickBtn == false)
                {
                    blh84.B = this.textBoxBLH_B.data;
                    blh84.L = this.textBoxBLH_L.data;
                    blh84.H = this.textBoxBLH_H.data;
                    Document.BLH2XYh(blh84, ref xyh);
                }

                textBoxBLH_B.InputType = InputType.Double;
                textBoxBLH_L.InputType = InputType.Double;
                textBoxBLH_B.data = xyh.x;
                textBoxBLH_L.data = xyh.y;
                textBoxBLH_H.data = xyh.h;
                _BTypeViewData = false;
            }
        }

        #endregion

        #region 控件的快捷键
        /// <summary>
        /// 注册控件快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Shortcuts C, S and F run the same handlers as the buttons.
            this.AddKey(this.btCalaverage, Keys.C, new EventHandler(btCalaverage_Click));
            this.AddKey(this.bt_Z_Recoder, Keys.S, new EventHandler(bt_Z_Recoder_Click));
            this.AddKey(this.btExChange, Keys.F, new EventHandler(btnPkoFromList_Click));
        } 
        #endregion

        #region IGetViewData 成员

        public bool GetViewData()
        {
            // In XYH mode the boxes are converted to blh84; in BLH mode xyh is left as it was.
            if (!_BTypeViewData)
            {
                xyh.x = this.textBoxBLH_B.data;
                xyh.y = this.textBoxBLH_L.data;
                xyh.h = this.textBoxBLH_H.data;
                Document.xyh2BLH(xyh, ref blh84);
            }
            else
            {
                blh84.B = this.textBoxBLH_B.data;
                blh84.L = this.textBoxBLH_L.data;
                blh84.H = this.textBoxBLH_H.data;
            }

            Document.ProjectData.baseName = textBoxName.Text;

            Document.EnvironmentSet.OemBaseSet.BLH84 = blh84;
            // The OEM base position gets the height raised by the base antenna's AntH.
            Document.EnvironmentSet.OemBaseSet.BLH84.H += Document.EnvironmentSet.AntBase.AntH;
            Document.ProjectData.basePosition = blh84;

            return true;
        }

        #endregion
    }
}
