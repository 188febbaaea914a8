/*
 * Shows a road cross-section (transect) in a borderless dialog on a map control that has zoom,
 * pan, fit-to-data and OK controls. On load, the transect's own Draw routine is attached to the
 * map's paint event, and the view takes its scale from the current survey settings. The
 * fit-to-data handler computes a bounding box over the transect's left and right point arrays and
 * hands it to the map. Buttons and keyboard accelerators share the same handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.Data;
using RoadAlgorithm;

namespace ElviTor
{
    /// <summary>
    /// frmShowTransect 信息描述。
    /// </summary>
    public class frmShowTransect : QUADATIA.UI.Controls.FormEx
    {
        private System.ComponentModel.IContainer components;
        private QUADATIA.UI.Controls.MapCE map;
        private QUADATIA.UI.Controls.QUADATIAButton btnZoomOut;
        private QUADATIA.UI.Controls.QUADATIAButton btnZoomIn;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblTitle;
        private QUADATIA.UI.Controls.QUADATIAButton btnFitting;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The buttons were created with this container, so disposing it releases them before
            // the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //窗口布局函数
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowTransect));
            this.map = new QUADATIA.UI.Controls.MapCE();
            this.btnZoomOut = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnZoomIn = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.lblTip = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnFitting = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // map
            // 
            this.map.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.map, "map");
            this.map.Name = "map";
            this.map.ScaleIndex = 28;
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.AsSwitch = false;
            this.btnZoomOut.BackColor = System.Drawing.Color.White;
            this.btnZoomOut.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnZoomOut.ButtonBackground")));
            this.btnZoomOut.ButtonBorder = true;
            this.btnZoomOut.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnZoomOut.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomOut.ButtonBorderWidth = 1;
            this.btnZoomOut.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomOut.ButtonTransparanceBackground = false;
            this.btnZoomOut.Checked = false;
            this.btnZoomOut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomOut.FlatApperance = false;
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.AsSwitch = false;
            this.btnZoomIn.BackColor = System.Drawing.Color.White;
            this.btnZoomIn.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnZoomIn.ButtonBackground")));
            this.btnZoomIn.ButtonBorder = true;
            this.btnZoomIn.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnZoomIn.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZoomIn.ButtonBorderWidth = 1;
            this.btnZoomIn.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZoomIn.ButtonTransparanceBackground = false;
            this.btnZoomIn.Checked = false;
            this.btnZoomIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZoomIn.FlatApperance = false;
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnOK
            // 
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FlatApperance = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "1";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Name = "lblTip";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // btnFitting
            // 
            this.btnFitting.AsSwitch = false;
            this.btnFitting.BackColor = System.Drawing.Color.White;
            this.btnFitting.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnFitting.ButtonBackground")));
            this.btnFitting.ButtonBorder = true;
            this.btnFitting.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnFitting.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnFitting.ButtonBorderWidth = 1;
            this.btnFitting.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnFitting.ButtonTransparanceBackground = false;
            this.btnFitting.Checked = false;
            this.btnFitting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFitting.FlatApperance = false;
            resources.ApplyResources(this.btnFitting, "btnFitting");
            this.btnFitting.Name = "btnFitting";
            this.btnFitting.Click += new System.EventHandler(this.btnDispAll_Click);
            // 
            // frmShowTransect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnFitting);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.map);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShowTransect";
            this.Load += new System.EventHandler(this.frmShowTransect_Load);
            this.ResumeLayout(false);
        }

        /// <summary> 内部横断线类 </summary>
        public RoadAlgorithm.RoadTransect roadTransect
        {
            get { return _RoadTransect; }
            set { _RoadTransect = value; }
        }
        /// <summary>
        /// Starts as an empty transect, so the property is non-null unless a caller assigns null;
        /// Load and fit-all still check for null and for missing data.
        /// </summary>
        private RoadAlgorithm.RoadTransect _RoadTransect = new RoadTransect();

        /// <summary>
        /// frmShowTransect 类的默认构造函数。
        /// </summary>
        public frmShowTransect()
        {
            InitializeComponent();
        }

        #region 按钮事件
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a modally shown form and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            this.map.ZoomOut();
        }
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            this.map.ZoomIn();
        }
        #endregion
        private void frmShowTransect_Load(object sender, System.EventArgs e)
        {
            // Only RightData is left unchecked here; drawing needs LeftData alone, while fit-all
            // needs both sides.
            if (roadTransect != null
                && roadTransect.LeftData != null) //说明是带有数据横断线
            {
                // The map repaints by calling back into the transect, so the drawing follows later
                // zoom and pan changes.
                this.map.PaintMapCE += roadTransect.Draw;
                // The view is centred at (0, 0) with the survey's current scale factor, and then
                // the matching scale index is applied.
                this.map.UpdateConvert(0, 0, Document.SurveySet.CurrentScaleFactor);
                this.map.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            }
        }
        protected override void RegistAccelerator()
        {
            AddKey(btnZoomIn, Keys.Space | Keys.Control | Keys.RButton | Keys.MButton, new EventHandler(btnZoomIn_Click), Properties.Resources.ZOOMIN);
            AddKey(btnZoomOut, Keys.Space | Keys.Control | Keys.Back, new EventHandler(btnZoomOut_Click));
            AddKey(btnOK, Keys.Return, new System.EventHandler(btnOK_Click), Properties.Resources.closeMap);
            AddKey(map, Keys.Left, new System.EventHandler(this.map.ViewLeft), Properties.Resources.MOVELEFT);
            AddKey(map, Keys.Right, new System.EventHandler(this.map.ViewRight), Properties.Resources.MOVERIGHT);
            AddKey(map, Keys.Up, new System.EventHandler(this.map.ViewUp), Properties.Resources.MOVEUP);
            AddKey(map, Keys.Down, new System.EventHandler(this.map.ViewDown), Properties.Resources.MOVEDOWN);
            // Q runs the same handler as the fitting button.
            AddKey(map, Keys.Q, new System.EventHandler(this.btnDispAll_Click), Properties.Resources.DISPALL);
        }

        #region 左侧放样工具栏条按钮事件
        private void btnDispAll_Click(object sender, System.EventArgs e)
        {
            #region 显示模式：全屏显示
            // Fitting needs both point arrays; with either missing, the view is left unchanged.
            if (roadTransect == null || roadTransect.LeftData == null || roadTransect.RightData == null) return;
            // Bounds start at zero, so the box always contains the origin: X values of 2 and 5
            // give xMin 0 and xMax 5.
            double xMax = 0, xMin = 0;
            double yMax = 0, yMin = 0;
            for (int i = 0; i < roadTransect.LeftData.Length; i++)
            {
                // The else branch is enough because xMax stays at or above 0 and xMin at or below
                // 0, so a value above xMax can never also be below xMin.
                if (xMax < roadTransect.LeftData[i].X) xMax = roadTransect.LeftData[i].X;
                else if (xMin > roadTransect.LeftData[i].X) xMin = roadTransect.LeftData[i].X;
                if (yMax < roadTransect.LeftData[i].Y) yMax = roadTransect.LeftData[i].Y;
                else if (yMin > roadTransect.LeftData[i].Y) yMin = roadTransect.LeftData[i].Y;
            }
            for (int i = 0; i < roadTransect.RightData.Length; i++)
            {
                if (xMax < roadTransect.RightData[i].X) xMax = roadTransect.RightData[i].X;
                else if (xMin > roadTransect.RightData[i].X) xMin = roadTransect.RightData[i].X;
                if (yMax < roadTransect.RightData[i].Y) yMax = roadTransect.RightData[i].Y;
                else if (yMin > roadTransect.RightData[i].Y) yMin = roadTransect.RightData[i].Y;
            }
            this.map.AutoAdjustView(xMin, xMax, yMin, yMax);
            #endregion
        }
        #endregion
    }
}
