/*
 * A form that locates a new point from two known points, a distance and an angle. The two known
 * points share one set of x, y and h boxes, and the combo box index (0 for the first point, 1 for
 * the second) picks which point the boxes show. Each point can be filled from GPS, the point list,
 * the graph picker or typed values. The calculate handler sets the result point and its height,
 * converts it to BLH and enables saving. Saving adds the result to the project store and starts a
 * fresh result point.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using CoordinateGeometry;

namespace ElviTor
{
    /// <summary>
    /// The class holds the two known points and the result between events, so the handlers depend
    /// on one another's earlier writes.
    /// </summary>
    public class frmIndirectE : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// This is the index the x/y/h boxes belong to right now. It is kept apart from
        /// SelectedIndex because the change handler must still know the old index after the combo
        /// box has moved.
        /// </summary>
        private int m_importMethod = 0;

        /// <summary>
        /// PointName is set to "CopyPt" or "CopyPt2" once a point has been filled, and later code
        /// reads that name as the sign that the point holds data.
        /// </summary>
        private StorePoint m_spPt1;
        private StorePoint m_spPt2;

        /// <summary>
        /// This holds the result point. It is replaced by a new instance after each save.
        /// </summary>
        private StorePoint m_spPtEx;

        /// <summary>
        /// These hold the values read from the distance and angle boxes at the last calculation.
        /// </summary>
        private double m_distance = 0;
        private double m_angle = 0;

        #region 控件

        #region 下列变量为界面控件
        private IContainer components;
        private System.Windows.Forms.Label label_keyin;
        private System.Windows.Forms.Label label_input;
        private System.Windows.Forms.Label label_output;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_ImportType;
        private System.Windows.Forms.Label label_x;
        private System.Windows.Forms.Label label_y;
        private System.Windows.Forms.Label label_h;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.PictureBox photoLBF1;
        private System.Windows.Forms.Label label_Influence;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCompute_x;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCompute_y;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCompute_h;
        private QUADATIA.UI.Controls.QUADATIAButton btnCadInput;
        private QUADATIA.UI.Controls.QUADATIAButton btnListInput;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_y;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_h;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_x;
        private QUADATIA.UI.Controls.QUADATIAButton btnSave;
        private QUADATIA.UI.Controls.QUADATIATextBox txtb_Distance;
        private QUADATIA.UI.Controls.QUADATIATextBox txt_Angle;
        private QUADATIA.UI.Controls.QUADATIAButton btnCal;
        private QUADATIA.UI.Controls.QUADATIAButton btnGraph;
        private QUADATIA.UI.Controls.QUADATIAButton btnList;
        private QUADATIA.UI.Controls.QUADATIAButton btnGps;
        private System.Windows.Forms.Label lblPointNumber;
        #endregion

        #region 初始化控件
        /// <summary>
        /// This builds the controls from the form's resources and wires each button's Click
        /// handler. The combo box gets two items, and their indices 0 and 1 are the two modes used
        /// in every handler. txtCompute_x, txtCompute_y and txtCompute_h are read-only outputs.
        /// txt_Angle uses a different InputType from the coordinate and distance boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndirectE));
            this.label_keyin = new System.Windows.Forms.Label();
            this.label_input = new System.Windows.Forms.Label();
            this.label_output = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_ImportType = new System.Windows.Forms.ComboBox();
            this.label_x = new System.Windows.Forms.Label();
            this.label_y = new System.Windows.Forms.Label();
            this.label_h = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.photoLBF1 = new System.Windows.Forms.PictureBox();
            this.label_Influence = new System.Windows.Forms.Label();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtCompute_x = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtCompute_y = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtCompute_h = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnCadInput = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnListInput = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txt_y = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txt_h = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txt_Angle = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtb_Distance = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnSave = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCal = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnGps = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txt_x = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lblPointNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.label_keyin, "label_keyin");
            this.label_keyin.Name = "label_keyin";
            resources.ApplyResources(this.label_input, "label_input");
            this.label_input.Name = "label_input";
            resources.ApplyResources(this.label_output, "label_output");
            this.label_output.Name = "label_output";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.comboBox_ImportType, "comboBox_ImportType");
            this.comboBox_ImportType.Items.Add(resources.GetString("comboBox_ImportType.Items"));
            this.comboBox_ImportType.Items.Add(resources.GetString("comboBox_ImportType.Items1"));
            this.comboBox_ImportType.Name = "comboBox_ImportType";
            this.comboBox_ImportType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ImportType_SelectedIndexChanged);
            resources.ApplyResources(this.label_x, "label_x");
            this.label_x.Name = "label_x";
            resources.ApplyResources(this.label_y, "label_y");
            this.label_y.Name = "label_y";
            resources.ApplyResources(this.label_h, "label_h");
            this.label_h.Name = "label_h";
            resources.ApplyResources(this.label_Name, "label_Name");
            this.label_Name.Name = "label_Name";
            resources.ApplyResources(this.photoLBF1, "photoLBF1");
            this.photoLBF1.Name = "photoLBF1";
            resources.ApplyResources(this.label_Influence, "label_Influence");
            this.label_Influence.Name = "label_Influence";
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "同"+"意";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            resources.ApplyResources(this.txtCompute_x, "txtCompute_x");
            this.txtCompute_x.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCompute_x.CaptionText = "";
            this.txtCompute_x.data = 0D;
            this.txtCompute_x.InputType = QUADATIA.UI.InputType.Double;
            this.txtCompute_x.Max = 1.7976931348623157E+308D;
            this.txtCompute_x.Min = -2147483648;
            this.txtCompute_x.Name = "txtCompute_x";
            this.txtCompute_x.ReadOnly = true;
            this.txtCompute_x.Sign = true;
            this.txtCompute_x.Tag = "D!";
            resources.ApplyResources(this.txtCompute_y, "txtCompute_y");
            this.txtCompute_y.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCompute_y.CaptionText = "";
            this.txtCompute_y.data = 0D;
            this.txtCompute_y.InputType = QUADATIA.UI.InputType.Double;
            this.txtCompute_y.Max = 1.7976931348623157E+308D;
            this.txtCompute_y.Min = -2147483648;
            this.txtCompute_y.Name = "txtCompute_y";
            this.txtCompute_y.ReadOnly = true;
            this.txtCompute_y.Sign = true;
            this.txtCompute_y.Tag = "D!";
            resources.ApplyResources(this.txtCompute_h, "txtCompute_h");
            this.txtCompute_h.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCompute_h.CaptionText = "";
            this.txtCompute_h.data = 0D;
            this.txtCompute_h.InputType = QUADATIA.UI.InputType.Double;
            this.txtCompute_h.Max = 1.7976931348623157E+308D;
            this.txtCompute_h.Min = -2147483648;
            this.txtCompute_h.Name = "txtCompute_h";
            this.txtCompute_h.ReadOnly = true;
            this.txtCompute_h.Sign = true;
            this.txtCompute_h.Tag = "D!";
            resources.ApplyResources(this.btnCadInput, "btnCadInput");
            this.btnCadInput.AsSwitch = false;
            this.btnCadInput.ButtonBackground = null;
            this.btnCadInput.ButtonBorder = true;
            this.btnCadInput.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCadInput.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCadInput.ButtonBorderWidth = 1;
            this.btnCadInput.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCadInput.ButtonTransparanceBackground = true;
            this.btnCadInput.Checked = false;
            this.btnCadInput.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCadInput.FlatApperance = false;
            this.btnCadInput.Name = "btnCadInput";
            this.btnCadInput.Click += new System.EventHandler(this.btnCadInput_Click);
            resources.ApplyResources(this.btnListInput, "btnListInput");
            this.btnListInput.AsSwitch = false;
            this.btnListInput.ButtonBackground = null;
            this.btnListInput.ButtonBorder = true;
            this.btnListInput.ButtonBorderColor = System.Drawing.Color.White;
            this.btnListInput.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnListInput.ButtonBorderWidth = 1;
            this.btnListInput.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnListInput.ButtonTransparanceBackground = true;
            this.btnListInput.Checked = false;
            this.btnListInput.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnListInput.FlatApperance = false;
            this.btnListInput.Name = "btnListInput";
            this.btnListInput.Click += new System.EventHandler(this.btnListInput_Click);
            resources.ApplyResources(this.txt_y, "txt_y");
            this.txt_y.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_y.CaptionText = "";
            this.txt_y.data = 0D;
            this.txt_y.InputType = QUADATIA.UI.InputType.Double;
            this.txt_y.Max = 1.7976931348623157E+308D;
            this.txt_y.Min = -2147483648;
            this.txt_y.Name = "txt_y";
            this.txt_y.Sign = true;
            this.txt_y.Tag = "D!";
            resources.ApplyResources(this.txt_h, "txt_h");
            this.txt_h.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_h.CaptionText = "";
            this.txt_h.data = 0D;
            this.txt_h.InputType = QUADATIA.UI.InputType.Double;
            this.txt_h.Max = 1.7976931348623157E+308D;
            this.txt_h.Min = -2147483648;
            this.txt_h.Name = "txt_h";
            this.txt_h.Sign = true;
            this.txt_h.Tag = "D!";
            resources.ApplyResources(this.txt_Angle, "txt_Angle");
            this.txt_Angle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_Angle.CaptionText = "";
            this.txt_Angle.data = 0D;
            this.txt_Angle.InputType = QUADATIA.UI.InputType.DDR;
            this.txt_Angle.Max = 1.7976931348623157E+308D;
            this.txt_Angle.Min = -2147483648;
            this.txt_Angle.Name = "txt_Angle";
            this.txt_Angle.Sign = true;
            this.txt_Angle.Tag = "D!";
            resources.ApplyResources(this.txtb_Distance, "txtb_Distance");
            this.txtb_Distance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtb_Distance.CaptionText = "";
            this.txtb_Distance.data = 0D;
            this.txtb_Distance.InputType = QUADATIA.UI.InputType.Double;
            this.txtb_Distance.Max = 1.7976931348623157E+308D;
            this.txtb_Distance.Min = -2147483648;
            this.txtb_Distance.Name = "txtb_Distance";
            this.txtb_Distance.Sign = true;
            this.txtb_Distance.Tag = "D!";
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.AsSwitch = false;
            this.btnSave.ButtonBackground = null;
            this.btnSave.ButtonBorder = true;
            this.btnSave.ButtonBorderColor = System.Drawing.Color.White;
            this.btnSave.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSave.ButtonBorderWidth = 1;
            this.btnSave.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSave.ButtonTransparanceBackground = true;
            this.btnSave.Checked = false;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.FlatApperance = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            resources.ApplyResources(this.btnCal, "btnCal");
            this.btnCal.AsSwitch = false;
            this.btnCal.ButtonBackground = null;
            this.btnCal.ButtonBorder = true;
            this.btnCal.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCal.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCal.ButtonBorderWidth = 1;
            this.btnCal.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCal.ButtonTransparanceBackground = true;
            this.btnCal.Checked = false;
            this.btnCal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCal.FlatApperance = false;
            this.btnCal.Name = "btnCal";
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
            resources.ApplyResources(this.btnGraph, "btnGraph");
            this.btnGraph.AsSwitch = false;
            this.btnGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnGraph.ButtonBackground")));
            this.btnGraph.ButtonBorder = true;
            this.btnGraph.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnGraph.ButtonBorderWidth = 1;
            this.btnGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnGraph.ButtonTransparanceBackground = false;
            this.btnGraph.Checked = false;
            this.btnGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGraph.FlatApperance = false;
            this.btnGraph.Name = "btnGraph";
            this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
            resources.ApplyResources(this.btnList, "btnList");
            this.btnList.AsSwitch = false;
            this.btnList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnList.ButtonBackground")));
            this.btnList.ButtonBorder = true;
            this.btnList.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnList.ButtonBorderWidth = 1;
            this.btnList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnList.ButtonTransparanceBackground = false;
            this.btnList.Checked = false;
            this.btnList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnList.FlatApperance = false;
            this.btnList.Name = "btnList";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            resources.ApplyResources(this.btnGps, "btnGps");
            this.btnGps.AsSwitch = false;
            this.btnGps.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnGps.ButtonBackground")));
            this.btnGps.ButtonBorder = true;
            this.btnGps.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnGps.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnGps.ButtonBorderWidth = 1;
            this.btnGps.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnGps.ButtonTransparanceBackground = false;
            this.btnGps.Checked = false;
            this.btnGps.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGps.FlatApperance = false;
            this.btnGps.Name = "btnGps";
            this.btnGps.Click += new System.EventHandler(this.btnGps_Click);
            resources.ApplyResources(this.txt_x, "txt_x");
            this.txt_x.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_x.CaptionText = "";
            this.txt_x.data = 0D;
            this.txt_x.InputType = QUADATIA.UI.InputType.Double;
            this.txt_x.Max = 1.7976931348623157E+308D;
            this.txt_x.Min = -2147483648;
            this.txt_x.Name = "txt_x";
            this.txt_x.Sign = true;
            this.txt_x.Tag = "D!";
            resources.ApplyResources(this.lblPointNumber, "lblPointNumber");
            this.lblPointNumber.Name = "lblPointNumber";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.txt_x);
            this.Controls.Add(this.txtCompute_x);
            this.Controls.Add(this.txtCompute_y);
            this.Controls.Add(this.txtCompute_h);
            this.Controls.Add(this.btnCadInput);
            this.Controls.Add(this.btnListInput);
            this.Controls.Add(this.txt_y);
            this.Controls.Add(this.txt_h);
            this.Controls.Add(this.txt_Angle);
            this.Controls.Add(this.txtb_Distance);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCal);
            this.Controls.Add(this.btnGraph);
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.btnGps);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label_keyin);
            this.Controls.Add(this.label_input);
            this.Controls.Add(this.label_output);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPointNumber);
            this.Controls.Add(this.comboBox_ImportType);
            this.Controls.Add(this.label_Influence);
            this.Controls.Add(this.label_x);
            this.Controls.Add(this.label_y);
            this.Controls.Add(this.label_h);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.photoLBF1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmIndirectE";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Gives each action a keyboard shortcut that calls the same handler as its button.
        /// Shift+Enter runs the calculation and Escape closes the form.
        /// </summary>
        protected override void RegistAccelerator()
        {
            AddKey(btnListInput, Keys.A, new EventHandler(btnListInput_Click));
            AddKey(btnCadInput, Keys.B, new EventHandler(btnCadInput_Click));
            AddKey(btnGps, Keys.G, new EventHandler(btnGps_Click), Properties.Resources.hnA9Ol9UI3);
            AddKey(btnList, Keys.L, new EventHandler(btnList_Click), Properties.Resources.bsG9w3SWLH);
            AddKey(btnSave, Keys.S, new EventHandler(btnSave_Click));
            AddKey(btnGraph, Keys.T, new EventHandler(btnGraph_Click), Properties.Resources.mPM90DvsHl);
            AddKey(btnCal, Keys.Enter | Keys.Shift, new EventHandler(btnCal_Click));
            AddKey(btnCancel, Keys.Escape, new EventHandler(btnCancel_Click));
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel, so a modal caller sees Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// The three points have to exist before SelectedIndex is set. That assignment raises
        /// SelectedIndexChanged, which writes the current box values into m_spPt1 and names it.
        /// </summary>
        public frmIndirectE()
        {
            InitializeComponent();
            m_spPt1 = new StorePoint();
            m_spPt2 = new StorePoint();
            m_spPtEx = new StorePoint();
            comboBox_ImportType.SelectedIndex = 0;
            m_importMethod = 0;
            this.txt_h.InputType = QUADATIA.UI.InputType.Double;
            this.txt_x.InputType = QUADATIA.UI.InputType.Double;
            this.txt_y.InputType = QUADATIA.UI.InputType.Double;
            this.btnSave.Enabled = false;
            this.label_keyin.Text = Properties.Resources.SEmrGcUTOB;
        }

        /// <summary>
        /// This exposes the computed point. A stored point is not changed by later calculations.
        /// </summary>
        public StorePoint StpP
        {
            get { return m_spPtEx; }
            set { m_spPtEx = value; }
        }

        #region 通用C#函数
        /// <summary>
        /// Before switching, this stores the boxes into the point for the old mode. Then it shows
        /// the new mode's point, or 0.000 with an empty height if that point is not yet named.
        /// Values typed for one point therefore survive a switch and come back when the user
        /// switches back.
        /// </summary>
        private void comboBox_ImportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int oldImportMethod = m_importMethod;
            switch (oldImportMethod)
            {
                case 0:
                    m_spPt1.Xyh.x = txt_x.data;
                    m_spPt1.Xyh.y = txt_y.data;
                    m_spPt1.Xyh.h = txt_h.data;
                    m_spPt1.PointName = "CopyPt";
                    break;
                case 1:
                    m_spPt2.Xyh.x = txt_x.data;
                    m_spPt2.Xyh.y = txt_y.data;
                    m_spPt2.Xyh.h = txt_h.data;
                    m_spPt2.PointName = "CopyPt2";
                    break;
                default:
                    break;
            }

            // Only after the old values have been stored does the field move to the new index.
            m_importMethod = comboBox_ImportType.SelectedIndex;
            switch (m_importMethod)
            {
                case 0:
                    if (m_spPt1.PointName != null && m_spPt1.PointName.Equals("CopyPt"))
                    {
                        txt_x.Text = m_spPt1.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt1.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt1.Xyh.h.ToString("0.000");
                    }
                    else
                    {
                        txt_x.Text = "0.000";
                        txt_y.Text = "0.000";
                        txt_h.Text = "";
                    }
                    break;
                case 1:
                    if (m_spPt2.PointName != null && m_spPt2.PointName.Equals("CopyPt2"))
                    {
                        txt_x.Text = m_spPt2.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt2.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt2.Xyh.h.ToString("0.000");
                    }
                    else
                    {
                        txt_x.Text = "0.000";
                        txt_y.Text = "0.000";
                        txt_h.Text = "";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This fills the current point from the live GPS position, but only when a receiver is
        /// connected or demo mode is on. Otherwise it shows a message and changes nothing.
        /// </summary>
        private void btnGps_Click(object sender, EventArgs e)
        {
            if (Document.EnvironmentSet.Gps.IsConnected || Document.EnvironmentSet.Gps.IsDemo)
            {
                int method = comboBox_ImportType.SelectedIndex;
                switch (method)
                {
                    case 0:
                        // Corrections are applied in order. First the antenna height comes off the
                        // ellipsoid height. Then the project's B/L/H adjustments are subtracted.
                        // Then the point is projected to grid x/y/h, and last the grid offsets are
                        // subtracted. Example: H 50.000 with antenna height 1.8 and Dh 0.2 gives
                        // 48.000 before projection.
                        m_spPt1.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        m_spPt1.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        m_spPt1.Blh84.B -= Document.ProjectData.Regulate.Db;
                        m_spPt1.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        m_spPt1.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        Document.BLH2XYh(m_spPt1.Blh84, ref m_spPt1.Xyh);
                        m_spPt1.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        m_spPt1.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        m_spPt1.Xyh.h -= Document.ProjectData.truckpt.Dh;
                        m_spPt1.PointName = "CopyPt";
                        txt_x.Text = m_spPt1.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt1.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt1.Xyh.h.ToString("0.000");
                        break;
                    case 1:
                        m_spPt2.Blh84 = Document.GpsMsg.Position.Data.Blh84;
                        m_spPt2.Blh84.H -= Document.EnvironmentSet.AntCurrent.AntH;
                        m_spPt2.Blh84.B -= Document.ProjectData.Regulate.Db;
                        m_spPt2.Blh84.L -= Document.ProjectData.Regulate.Dl;
                        m_spPt2.Blh84.H -= Document.ProjectData.Regulate.Dh;
                        Document.BLH2XYh(m_spPt2.Blh84, ref m_spPt2.Xyh);
                        m_spPt2.Xyh.x -= Document.ProjectData.truckpt.Dx;
                        m_spPt2.Xyh.y -= Document.ProjectData.truckpt.Dy;
                        m_spPt2.Xyh.h -= Document.ProjectData.truckpt.Dh;
                        m_spPt2.PointName = "CopyPt2";
                        txt_x.Text = m_spPt2.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt2.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt2.Xyh.h.ToString("0.000");
                        break;
                    default:
                        break;
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.Zs9kv3yNDw);
                return;
            }
        }

        /// <summary>
        /// Fills the current point with the x/y/h of the point picked in the list dialog. It runs
        /// only when the dialog returns OK, and it copies no BLH.
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            // Set before the dialog opens so the list shows grid coordinates, not BLH.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                int method = comboBox_ImportType.SelectedIndex;
                switch (method)
                {
                    case 0:
                        m_spPt1.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        m_spPt1.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        m_spPt1.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        m_spPt1.PointName = "CopyPt";
                        txt_x.Text = m_spPt1.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt1.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt1.Xyh.h.ToString("0.000");
                        break;
                    case 1:
                        m_spPt2.Xyh.x = frmPointFromList.Instance.ReturnPt.Xyh.x;
                        m_spPt2.Xyh.y = frmPointFromList.Instance.ReturnPt.Xyh.y;
                        m_spPt2.Xyh.h = frmPointFromList.Instance.ReturnPt.Xyh.h;
                        m_spPt2.PointName = "CopyPt2";
                        txt_x.Text = m_spPt2.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt2.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt2.Xyh.h.ToString("0.000");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Does the same as btnList_Click, but the point comes from the graph picker's SelectPt.
        /// </summary>
        private void btnGraph_Click(object sender, EventArgs e)
        {
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                int method = comboBox_ImportType.SelectedIndex;
                switch (method)
                {
                    case 0:
                        m_spPt1.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        m_spPt1.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        m_spPt1.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        m_spPt1.PointName = "CopyPt";
                        txt_x.Text = m_spPt1.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt1.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt1.Xyh.h.ToString("0.000");
                        break;
                    case 1:
                        m_spPt2.Xyh.x = frmPointFromGraph.Instance.SelectPt.Xyh.x;
                        m_spPt2.Xyh.y = frmPointFromGraph.Instance.SelectPt.Xyh.y;
                        m_spPt2.Xyh.h = frmPointFromGraph.Instance.SelectPt.Xyh.h;
                        m_spPt2.PointName = "CopyPt2";
                        txt_x.Text = m_spPt2.Xyh.x.ToString("0.000");
                        txt_y.Text = m_spPt2.Xyh.y.ToString("0.000");
                        txt_h.Text = m_spPt2.Xyh.h.ToString("0.000");
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The typed boxes are committed to the current point first. This way values entered by
        /// hand are used without a mode switch. The other point keeps whatever was last stored for
        /// it.
        /// </summary>
        private void btnCal_Click(object sender, EventArgs e)
        {
            int method = comboBox_ImportType.SelectedIndex;
            switch (method)
            {
                case 0:
                    m_spPt1.Xyh.x = txt_x.data;
                    m_spPt1.Xyh.y = txt_y.data;
                    m_spPt1.Xyh.h = txt_h.data;
                    m_spPt1.PointName = "CopyPt";
                    break;
                case 1:
                    m_spPt2.Xyh.x = txt_x.data;
                    m_spPt2.Xyh.y = txt_y.data;
                    m_spPt2.Xyh.h = txt_h.data;
                    m_spPt2.PointName = "CopyPt2";
                    break;
                default:
                    break;
            }

            m_distance = txtb_Distance.data;
            m_angle = txt_Angle.data;
            // The angle must be below 2π. For example, 6.3 gives 6.3 − 6.2832 ≥ 0 and is rejected
            // with a message.
            Double dHeight = m_angle - 2 * Math.PI;
            if (dHeight >= 0)
            {
                MessageBox.Show(Properties.Resources.alq);
                return;
            }

            // The calculation needs both points named, plus an angle and a distance that are both
            // strictly positive. Zero for either is rejected here.
            if (m_spPt1.PointName != null && m_spPt2.PointName != null && m_spPt1.PointName.Equals("CopyPt") && m_spPt2.PointName.Equals("CopyPt2") && m_angle > 0 && m_distance > 0)
            {
                double dAz;
                double dBearing;
                // dAz is the direction from the first known point to the second. The angle is
                // subtracted from it to get the direction to the new point.
                dAz = Geometry.GetAzimuth(m_spPt1.Xyh.x, m_spPt1.Xyh.y, m_spPt2.Xyh.x, m_spPt2.Xyh.y);
                dBearing = 0;
                // Wrapping keeps the bearing within (0, 2π] when the subtraction would go to or
                // below about zero. Example: dAz 0.5 and angle 1.0 give 0.5 + 6.2832 − 1.0 =
                // 5.7832. dAz 1.0 and angle 0.5 give 0.5 directly.
                if (dAz - m_angle >= 0.000001)
                {
                    dBearing = dAz - m_angle;
                }
                else
                {
                    dBearing = dAz + 2 * Math.PI - m_angle;
                }

                // The new point lies m_distance from the first known point along dBearing, with x
                // taking the cosine and y the sine.
                m_spPtEx.Xyh.x = (m_spPt1.Xyh.x + m_distance * Math.Cos(dBearing));
                m_spPtEx.Xyh.y = (m_spPt1.Xyh.y + m_distance * Math.Sin(dBearing));

                // d1 works out equal to m_distance, since the new point was placed at that
                // distance from the first point.
                double d1 = Geometry.Distance(m_spPt1.Xyh.x, m_spPt1.Xyh.y, m_spPtEx.Xyh.x, m_spPtEx.Xyh.y);
                double d2 = Geometry.Distance(m_spPt2.Xyh.x, m_spPt2.Xyh.y, m_spPtEx.Xyh.x, m_spPtEx.Xyh.y);
                // The height is a distance-weighted mix of the two known heights. Each height is
                // weighted by the other point's distance to the new point, so the nearer point
                // gets the larger weight. Example: h1 = 10, h2 = 20, d1 = 30, d2 = 10 gives (100 +
                // 600) / 40 = 17.5. Because m_distance is checked to be positive, d1 is never zero
                // and the divisor cannot be zero.
                m_spPtEx.Xyh.h = (m_spPt1.Xyh.h * d2 + m_spPt2.Xyh.h * d1) / (d1 + d2);

                // The result also gets BLH coordinates. Saving becomes possible only after this
                // successful path.
                Document.xyh2BLH(m_spPtEx.Xyh, ref m_spPtEx.Blh84);
                btnSave.Enabled = true;
                txtCompute_x.Text = m_spPtEx.Xyh.x.ToString("0.000");
                txtCompute_y.Text = m_spPtEx.Xyh.y.ToString("0.000");
                txtCompute_h.Text = m_spPtEx.Xyh.h.ToString("0.000");
            }
            else
            {
                MessageBox.Show(Properties.Resources.alq, Properties.Resources.amc);
                return;
            }
        }

        /// <summary>
        /// The handler can also be reached through the S key registered in RegistAccelerator.
        /// Returning while the button is disabled means nothing is saved until a calculation has
        /// succeeded.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!btnSave.Enabled)
            {
                return;
            }

            // Solution is set before the editor opens, so the editor shows and keeps that value.
            // If the user cancels the editor, nothing is stored and saving stays enabled.
            m_spPtEx.Solution = 8;
            if (frmStorePointEditor.Instance.ShowDialog(m_spPtEx, this) != DialogResult.OK)
            {
                return;
            }

            // Both StoreTime entries get the current GPS time, with milliseconds.
            m_spPtEx.StoreTime[0] = m_spPtEx.StoreTime[1] = Document.GpsMsg.Time.Data.ToString("yyyy-MM-dd HH:mm:ss.fff");
            Document.ProjectData.ListStore.Add(m_spPtEx);
            Document.ProjectData.ListStore.AppendFile(m_spPtEx);
            // The stored instance goes into the list and the file. A new result point is created
            // so that a later calculation cannot change the stored one, and saving stays disabled
            // until the next calculation.
            m_spPtEx = new StorePoint();
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Changing SelectedIndex raises SelectedIndexChanged, which stores and swaps the box
        /// values. If the index is already 1, no event fires and nothing changes.
        /// </summary>
        private void btnCadInput_Click(object sender, EventArgs e)
        {
            comboBox_ImportType.SelectedIndex = 1;
        }

        /// <summary>
        /// Switches to the first known point through the same change handler, and does nothing if
        /// index 0 is already selected.
        /// </summary>
        private void btnListInput_Click(object sender, EventArgs e)
        {
            comboBox_ImportType.SelectedIndex = 0;
        }

        #endregion

    }
}
