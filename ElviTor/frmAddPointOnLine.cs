/*
 * Derives one point from two known points, a distance and a height difference, and leaves it in
 * the public fields X, Y and H for the caller. The two points are prefilled from the selected
 * reference line in Initialize, or picked from a list or graph dialog, or typed in once cbxInput
 * is checked. On OK, btnOK_Click checks every box and parses the values into public fields. It
 * then passes them to CoordinateGeometry.Geometry.GetSidePoint, with the order and sign set by the
 * chosen radio button. Instance creates one shared form on first use and hands back that same form
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTor
{
    public class frmAddPointOnLine : QUADATIA.UI.Controls.FormEx
    {
	/// <summary>
	/// Container that owns the buttons built with it in InitializeComponent; Dispose releases it,
	/// and with it those buttons.
	/// </summary>
	IContainer components;

        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private Label label2;
        private Label label3;
        private QUADATIA.UI.Controls.QUADATIAButton btnSelectQD;
        private QUADATIA.UI.Controls.QUADATIAButton btnSelectZD;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDName;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDX;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDName0;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDX_2;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDY_2;
        private Label label4;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDH_2;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDY;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label;
        private QUADATIA.UI.Controls.QUADATIATextBox txtZDH;
        private Label label1;
        private Label label10;
        private QUADATIA.UI.Controls.QUADATIATextBox txtDeltaH;
        private Label label11;
        private QUADATIA.UI.Controls.QUADATIATextBox txtSlope;
        private RadioButton rbtnRight;
        private RadioButton rbtnLeft;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private QUADATIA.UI.Controls.QUADATIAButton btnZDPoint;
        private QUADATIA.UI.Controls.QUADATIAButton btnQDPoint;
        private CheckBox cbxInput;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddPointOnLine));
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelectQD = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSelectZD = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtZDName0 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDX_2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDX = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDH_2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtZDH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtZDY_2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZDY = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDeltaH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtSlope = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rbtnLeft = new System.Windows.Forms.RadioButton();
            this.rbtnRight = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.btnZDPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnQDPoint = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cbxInput = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnOK.Tag = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnSelectQD
            // 
            this.btnSelectQD.AsSwitch = false;
            this.btnSelectQD.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSelectQD.ButtonBackground")));
            this.btnSelectQD.ButtonBorder = true;
            this.btnSelectQD.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectQD.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelectQD.ButtonBorderWidth = 1;
            this.btnSelectQD.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelectQD.ButtonTransparanceBackground = false;
            this.btnSelectQD.Checked = false;
            this.btnSelectQD.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectQD.FlatApperance = false;
            resources.ApplyResources(this.btnSelectQD, "btnSelectQD");
            this.btnSelectQD.Name = "btnSelectQD";
            this.btnSelectQD.Click += new System.EventHandler(this.btnSelexctQD_Click);
            // 
            // btnSelectZD
            // 
            this.btnSelectZD.AsSwitch = false;
            this.btnSelectZD.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnSelectZD.ButtonBackground")));
            this.btnSelectZD.ButtonBorder = true;
            this.btnSelectZD.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btnSelectZD.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSelectZD.ButtonBorderWidth = 1;
            this.btnSelectZD.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSelectZD.ButtonTransparanceBackground = false;
            this.btnSelectZD.Checked = false;
            this.btnSelectZD.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSelectZD.FlatApperance = false;
            resources.ApplyResources(this.btnSelectZD, "btnSelectZD");
            this.btnSelectZD.Name = "btnSelectZD";
            this.btnSelectZD.Click += new System.EventHandler(this.btnSelectZD_Click);
            // 
            // txtZDName0
            // 
            this.txtZDName0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtZDName0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDName0.CaptionText = "";
            this.txtZDName0.data = 0D;
            this.txtZDName0.InputType = QUADATIA.UI.InputType.STR;
            resources.ApplyResources(this.txtZDName0, "txtZDName0");
            this.txtZDName0.Max = 0D;
            this.txtZDName0.Min = 0D;
            this.txtZDName0.Name = "txtZDName0";
            this.txtZDName0.ReadOnly = true;
            this.txtZDName0.Sign = true;
            this.txtZDName0.Tag = "";
            // 
            // txtZDX_2
            // 
            this.txtZDX_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDX_2.CaptionText = "";
            this.txtZDX_2.data = 0D;
            this.txtZDX_2.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtZDX_2, "txtZDX_2");
            this.txtZDX_2.Max = 1.7976931348623157E+308D;
            this.txtZDX_2.Min = -2147483648D;
            this.txtZDX_2.Name = "txtZDX_2";
            this.txtZDX_2.ReadOnly = true;
            this.txtZDX_2.Sign = true;
            this.txtZDX_2.Tag = "";
            // 
            // txtZDName
            // 
            this.txtZDName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtZDName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDName.CaptionText = "";
            this.txtZDName.data = 0D;
            this.txtZDName.InputType = QUADATIA.UI.InputType.STR;
            resources.ApplyResources(this.txtZDName, "txtZDName");
            this.txtZDName.Max = 0D;
            this.txtZDName.Min = 0D;
            this.txtZDName.Name = "txtZDName";
            this.txtZDName.ReadOnly = true;
            this.txtZDName.Sign = true;
            this.txtZDName.Tag = "";
            // 
            // txtZDX
            // 
            this.txtZDX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDX.CaptionText = "";
            this.txtZDX.data = 0D;
            this.txtZDX.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtZDX, "txtZDX");
            this.txtZDX.Max = 1.7976931348623157E+308D;
            this.txtZDX.Min = -2147483648D;
            this.txtZDX.Name = "txtZDX";
            this.txtZDX.ReadOnly = true;
            this.txtZDX.Sign = true;
            this.txtZDX.Tag = "";
            // 
            // txtZDH_2
            // 
            this.txtZDH_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDH_2.CaptionText = "";
            this.txtZDH_2.data = 0D;
            this.txtZDH_2.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtZDH_2, "txtZDH_2");
            this.txtZDH_2.Max = 1.7976931348623157E+308D;
            this.txtZDH_2.Min = -2147483648D;
            this.txtZDH_2.Name = "txtZDH_2";
            this.txtZDH_2.ReadOnly = true;
            this.txtZDH_2.Sign = true;
            this.txtZDH_2.Tag = "";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtZDH
            // 
            this.txtZDH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDH.CaptionText = "";
            this.txtZDH.data = 0D;
            this.txtZDH.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtZDH, "txtZDH");
            this.txtZDH.Max = 1.7976931348623157E+308D;
            this.txtZDH.Min = -2147483648D;
            this.txtZDH.Name = "txtZDH";
            this.txtZDH.ReadOnly = true;
            this.txtZDH.Sign = true;
            this.txtZDH.Tag = "";
            // 
            // txtZDY_2
            // 
            this.txtZDY_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDY_2.CaptionText = "";
            this.txtZDY_2.data = 0D;
            this.txtZDY_2.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtZDY_2, "txtZDY_2");
            this.txtZDY_2.Max = 1.7976931348623157E+308D;
            this.txtZDY_2.Min = -2147483648D;
            this.txtZDY_2.Name = "txtZDY_2";
            this.txtZDY_2.ReadOnly = true;
            this.txtZDY_2.Sign = true;
            this.txtZDY_2.Tag = "";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtZDY
            // 
            this.txtZDY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtZDY.CaptionText = "";
            this.txtZDY.data = 0D;
            this.txtZDY.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtZDY, "txtZDY");
            this.txtZDY.Max = 1.7976931348623157E+308D;
            this.txtZDY.Min = -2147483648D;
            this.txtZDY.Name = "txtZDY";
            this.txtZDY.ReadOnly = true;
            this.txtZDY.Sign = true;
            this.txtZDY.Tag = "";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtDeltaH
            // 
            this.txtDeltaH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtDeltaH.CaptionText = "";
            this.txtDeltaH.data = 0D;
            this.txtDeltaH.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtDeltaH, "txtDeltaH");
            this.txtDeltaH.Max = 1.7976931348623157E+308D;
            this.txtDeltaH.Min = -2147483648D;
            this.txtDeltaH.Name = "txtDeltaH";
            this.txtDeltaH.Sign = true;
            this.txtDeltaH.Tag = "";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtSlope
            // 
            this.txtSlope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSlope.CaptionText = "";
            this.txtSlope.data = 0D;
            this.txtSlope.InputType = QUADATIA.UI.InputType.Number;
            resources.ApplyResources(this.txtSlope, "txtSlope");
            this.txtSlope.Max = 1.7976931348623157E+308D;
            this.txtSlope.Min = -2147483648D;
            this.txtSlope.Name = "txtSlope";
            this.txtSlope.Sign = true;
            this.txtSlope.Tag = "";
            // 
            // rbtnLeft
            // 
            resources.ApplyResources(this.rbtnLeft, "rbtnLeft");
            this.rbtnLeft.Name = "rbtnLeft";
            this.rbtnLeft.TabStop = false;
            // 
            // rbtnRight
            // 
            resources.ApplyResources(this.rbtnRight, "rbtnRight");
            this.rbtnRight.Checked = true;
            this.rbtnRight.Name = "rbtnRight";
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = false;
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = false;
            // 
            // btnZDPoint
            // 
            this.btnZDPoint.AsSwitch = false;
            this.btnZDPoint.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnZDPoint.ButtonBackground")));
            this.btnZDPoint.ButtonBorder = true;
            this.btnZDPoint.ButtonBorderColor = System.Drawing.Color.White;
            this.btnZDPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnZDPoint.ButtonBorderWidth = 1;
            this.btnZDPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnZDPoint.ButtonTransparanceBackground = false;
            this.btnZDPoint.Checked = false;
            this.btnZDPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnZDPoint.FlatApperance = false;
            resources.ApplyResources(this.btnZDPoint, "btnZDPoint");
            this.btnZDPoint.Name = "btnZDPoint";
            this.btnZDPoint.Click += new System.EventHandler(this.btnZDPoint_Click);
            // 
            // btnQDPoint
            // 
            this.btnQDPoint.AsSwitch = false;
            this.btnQDPoint.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnQDPoint.ButtonBackground")));
            this.btnQDPoint.ButtonBorder = true;
            this.btnQDPoint.ButtonBorderColor = System.Drawing.Color.White;
            this.btnQDPoint.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnQDPoint.ButtonBorderWidth = 1;
            this.btnQDPoint.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnQDPoint.ButtonTransparanceBackground = false;
            this.btnQDPoint.Checked = false;
            this.btnQDPoint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQDPoint.FlatApperance = false;
            resources.ApplyResources(this.btnQDPoint, "btnQDPoint");
            this.btnQDPoint.Name = "btnQDPoint";
            this.btnQDPoint.Click += new System.EventHandler(this.btnQDPoint_Click);
            // 
            // cbxInput
            // 
            resources.ApplyResources(this.cbxInput, "cbxInput");
            this.cbxInput.Name = "cbxInput";
            this.cbxInput.CheckStateChanged += new System.EventHandler(this.cbxInput_CheckStateChanged);
            // 
            // frmAddPointOnLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cbxInput);
            this.Controls.Add(this.btnQDPoint);
            this.Controls.Add(this.btnZDPoint);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.rbtnRight);
            this.Controls.Add(this.rbtnLeft);
            this.Controls.Add(this.btnSelectQD);
            this.Controls.Add(this.btnSelectZD);
            this.Controls.Add(this.txtZDName0);
            this.Controls.Add(this.txtZDX_2);
            this.Controls.Add(this.txtZDName);
            this.Controls.Add(this.txtSlope);
            this.Controls.Add(this.txtZDX);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtDeltaH);
            this.Controls.Add(this.txtZDH_2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtZDH);
            this.Controls.Add(this.txtZDY_2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtZDY);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmAddPointOnLine";
            this.ResumeLayout(false);

        }
        #endregion
	/// <summary>
	/// Backing store for Instance; it stays null until Instance is first read.
	/// </summary>
	public static frmAddPointOnLine s_Instance;

        /// <summary>
        /// Parsed copies of the boxes, written by btnOK_Click: QDx/QDy/QDh come from
        /// txtZDX/txtZDY/txtZDH, and ZDx/ZDy/ZDh come from the _2 boxes.
        /// </summary>
        public double QDx;
        public double QDy;
        public double QDh;
        public double ZDx;
        public double ZDy;
        public double ZDh;
        /// <summary>
        /// Distance is read from txtSlope and DeltaH from txtDeltaH.
        /// </summary>
        public double Distance;
        public double DeltaH;
        /// <summary>
        /// Result point: GetSidePoint writes X and Y through ref, and H is a base height plus
        /// DeltaH. They change only when OK passes validation, so callers should read them after
        /// DialogResult.OK.
        /// </summary>
        public double X;
        public double Y;
        public double H;
	
	public static frmAddPointOnLine Instance
	{
	    get
	    {
		// Created on first access; no lock is taken around the null check.
		if (s_Instance == null)
		    s_Instance = new frmAddPointOnLine();
		return s_Instance;
	    }
	}

        public DialogResult ShowDialog(Control boss)
        {
            // Stores the caller in the inherited Boss before showing modally; the result comes
            // from btnOK_Click or btnCancel_Click setting DialogResult.
            Boss = boss;
            return this.ShowDialog();
        }

        /// <summary>
        /// Private, so Instance is the only way to get the form.
        /// </summary>
        private frmAddPointOnLine()
        {
            InitializeComponent();

            this.KeepWhenClosing = true;
	}

        protected override void Initialize()
	{

            base.Initialize();

            // The two point groups are replaced only when a reference line is selected. Its QD end
            // fills the txtZD boxes and its ZD end fills the _2 boxes, formatted to three
            // decimals, e.g. 1234.5 becomes "1234.500".
            if (Document.MySet.IsRefLineSelected)
            {
                txtZDName.Text = Document.MySet.ReferencePowerLine.QDName;
                txtZDX.Text = Document.MySet.ReferencePowerLine.QDx.ToString("f3");
                txtZDY.Text = Document.MySet.ReferencePowerLine.QDy.ToString("f3");
                txtZDH.Text = Document.MySet.ReferencePowerLine.QDh.ToString("f3");
                txtZDName0.Text = Document.MySet.ReferencePowerLine.ZDName;
                txtZDX_2.Text = Document.MySet.ReferencePowerLine.ZDx.ToString("f3");
                txtZDY_2.Text = Document.MySet.ReferencePowerLine.ZDy.ToString("f3");
                txtZDH_2.Text = Document.MySet.ReferencePowerLine.ZDh.ToString("f3");
                   
            }
	}

        private void btnOK_Click(Object sender, EventArgs e)
	{
	    // An empty box, or text that does not parse as a number, is rejected here.
	    if(txtZDX.Text == "" || txtZDY.Text == "" || txtZDH.Text == ""
		    ||txtZDX_2.Text == "" || txtZDY_2.Text == "" || txtZDH_2.Text == ""
                || txtDeltaH.Text =="" || txtSlope.Text ==""
                || !IsNumber(txtZDX.Text) || !IsNumber(txtZDY.Text) || !IsNumber(txtZDH.Text)
                || !IsNumber(txtZDX_2.Text) || !IsNumber(txtZDY_2.Text) || !IsNumber(txtZDH_2.Text)
                || !IsNumber(txtDeltaH.Text) || !IsNumber(txtSlope.Text)){
		
		// Returns without setting DialogResult, so the dialog stays open and X, Y and H keep their
		// earlier values.
		MessageBox.Show("参数输入不正确！");
		return;
	    }
	    // IsNumber has already accepted each string, so MyDoubleParser never falls back to 0 here;
	    // both parse with the current culture, so decimal separators agree.
	    QDx = MyDoubleParser(txtZDX.Text);
	    QDy = MyDoubleParser(txtZDY.Text);
	    QDh = MyDoubleParser(txtZDH.Text);
	    ZDx = MyDoubleParser(txtZDX_2.Text);
	    ZDy = MyDoubleParser(txtZDY_2.Text);
	    ZDh = MyDoubleParser(txtZDH_2.Text);
            Distance = MyDoubleParser(txtSlope.Text);
            DeltaH = MyDoubleParser(txtDeltaH.Text);

            // All four radio buttons sit directly on the form, so only one is checked, and
            // rbtnRight starts checked. Right and left keep the QD-then-ZD order and differ only
            // in the sign of Distance. radioButton3 and radioButton4 swap the points, and
            // radioButton3 negates the distance.
            if (rbtnRight.Checked)
            {
                CoordinateGeometry.Geometry.GetSidePoint(QDx, QDy, ZDx, ZDy, -1, 0.00, Distance, ref X, ref Y);
                // H uses the height of the second point passed to GetSidePoint, e.g. ZDh 12.5 and
                // DeltaH -1.2 give H 11.3.
                H = ZDh + DeltaH;
            }
            if (rbtnLeft.Checked)
            {
                CoordinateGeometry.Geometry.GetSidePoint(QDx, QDy, ZDx, ZDy, -1, 0.00, -Distance, ref X, ref Y);
                H = ZDh + DeltaH;
            }
            if (radioButton3.Checked)
            {
                CoordinateGeometry.Geometry.GetSidePoint(ZDx, ZDy, QDx, QDy, -1, 0.00, -Distance, ref X, ref Y);
                H = QDh + DeltaH;
            }
            if (radioButton4.Checked)
            {
                CoordinateGeometry.Geometry.GetSidePoint(ZDx, ZDy, QDx, QDy, -1, 0.00, Distance, ref X, ref Y);
                H = QDh + DeltaH;
            }

	    // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
	    this.DialogResult  = DialogResult.OK;
	}

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns 0.0 for an empty string or any text double.Parse rejects, so a bad value cannot
        /// be told apart from a real zero.
        /// </summary>
        public double MyDoubleParser(string str)
        {
            try
            {
                if (str == "")
                {
                    return 0.0;
                }
                else
                {
                    return double.Parse(str);
                }
            }
            catch
            {
                return 0.0;
            }
        }

        private static bool IsNumber(string str)
        {
            double value;
            // Uses the current culture; empty or null text returns false.
            return double.TryParse(str, out value);
        }

        private void btnSelectZD_Click(object sender, EventArgs e)
        {
            // Fills the first point group (the txtZD boxes, later parsed into QDx/QDy/QDh) with
            // plain ToString() text, not the three-decimal form used in Initialize.
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtZDName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                txtZDX.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString();
                txtZDY.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString();
                txtZDH.Text = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString();
            }
        }
        private void btnSelexctQD_Click(object sender, EventArgs e)
        {
            // Same list picker, but it fills the second group (the _2 boxes, later parsed into
            // ZDx/ZDy/ZDh).
            frmPointFromList.Instance.IsShowBLH = false;
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtZDName0.Text = frmPointFromList.Instance.ReturnPt.PointName;
                txtZDX_2.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString();
                txtZDY_2.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString();
                txtZDH_2.Text = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString();
            }
          
        }


        private void btnZDPoint_Click(object sender, EventArgs e)
        {
            // Graph-picker counterpart of btnSelectZD_Click, filling the first point group from
            // SelectPt.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtZDName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                txtZDX.Text = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString();
                txtZDY.Text = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString();
                txtZDH.Text = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString();
            }
        }

        private void btnQDPoint_Click(object sender, EventArgs e)
        {
            // Graph-picker counterpart of btnSelexctQD_Click, filling the second point group.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtZDName0.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                txtZDX_2.Text = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString();
                txtZDY_2.Text = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString();
                txtZDH_2.Text = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString();
            }
        }

        protected override void RegistAccelerator()
        {
            // Enter and Escape run the same handlers as the OK and Cancel buttons.
            base.AddKey(this.btnOK, Keys.Return, new EventHandler(this.btnOK_Click));
            base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
        }

        private void cbxInput_CheckStateChanged(object sender, EventArgs e)
        {
            // The six coordinate boxes can be edited only while the box is checked. The name boxes
            // stay read-only, and txtDeltaH and txtSlope stay editable either way.
            this.txtZDH.ReadOnly = this.txtZDX.ReadOnly = this.txtZDY.ReadOnly = this.txtZDH_2.ReadOnly = this.txtZDX_2.ReadOnly = this.txtZDY_2.ReadOnly = !cbxInput.Checked;
        }
    }
}
