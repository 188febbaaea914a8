/*
 * Shows a fitted four-parameter result and its largest residual in a borderless dialog, and
 * reports the user's choice to the caller. The parameterized constructor first runs the designer
 * setup, then copies DX, DY, K and T from the result into the text boxes. It also writes the
 * largest value in the residual list into the residual box. The dialog has no control box, so
 * Go/Enter and Exit/Escape are the only ways to set a result.
 */
#region Using directives

using System;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using QUADATIA.CoordLib;
using System.Collections.Generic;
using System.Drawing;
using QUADATIA.UI;

#endregion
namespace ElviTor
{
    /// <summary>
    /// 四参数仅输出结果界面
    /// </summary>
    public class frmCal4ResultOnly : FormEx
    {
        #region Private Control Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private QUADATIAButton quadatiaButton_Go;
        private QUADATIAButton quadatiaButton_Exit;
        private QUADATIATextBox txtTx;
        private QUADATIATextBox txtTy;
        private QUADATIATextBox txtK;
        private QUADATIATextBox txtTh;
        private TextBox txtDelColor;
        private Label lbllDelCoord;
        private Label lblPlaneResidual;
        private QUADATIATextBox txtVres;

        #endregion

        #region Dispose

        /// <summary>
        /// 释放窗体上使用的所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container owns both buttons, because they are constructed with it in
                // InitializeComponent, so disposing it disposes them.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 构造

        public frmCal4ResultOnly()
        {
            InitializeComponent();
        } 

        /// <summary>
        /// Chaining to this() builds the controls before they are filled. PRMS must hold at least
        /// one value, or PRMS[0] throws.
        /// </summary>
        public frmCal4ResultOnly(QUADATIAFourPar FPs, List<double> PRMS) 
            :this()
        {
            txtTx.data = FPs.DX;
            txtTy.data = FPs.DY;
            // K is written as text with twelve decimals instead of through data, so a value like
            // 1.000001234567 keeps all its digits.
            txtK.Text = FPs.K.ToString("F12");
            txtTh.data = FPs.T;

            //Vres
            double Vres = PRMS[0];

            // Takes the signed maximum, not the largest magnitude: {0.3, -0.9, 0.7} gives 0.7.
            for (int i = 1; i < PRMS.Count; i++)
            {
                if (PRMS[i] > Vres)
                {
                    Vres = PRMS[i];
                }
            }
            txtVres.data = Vres;
        }

        /// <summary>
        /// 方法体
        /// </summary>
        #region
        private void quadatiaButton_Go_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and hands this value back to
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void quadatiaButton_Ext_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        /// <summary>
        /// 注册热键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Enter and Escape are bound to the same handlers as the button clicks, so a key and
            // its button always give the same result.
            base.AddKey(quadatiaButton_Go, Keys.Enter, new System.EventHandler(this.quadatiaButton_Go_Click));
            base.AddKey(quadatiaButton_Exit, Keys.Escape, new System.EventHandler(this.quadatiaButton_Ext_Click));
        }

        #endregion //构造函数区


        #region Windows Forms Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCal4ResultOnly));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.quadatiaButton_Go = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton_Exit = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.txtTx = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtTy = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtK = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtTh = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtDelColor = new System.Windows.Forms.TextBox();
            this.lbllDelCoord = new System.Windows.Forms.Label();
            this.lblPlaneResidual = new System.Windows.Forms.Label();
            this.txtVres = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // quadatiaButton_Go
            // 
            resources.ApplyResources(this.quadatiaButton_Go, "quadatiaButton_Go");
            this.quadatiaButton_Go.AsSwitch = false;
            this.quadatiaButton_Go.ButtonBackground = null;
            this.quadatiaButton_Go.ButtonBorder = true;
            this.quadatiaButton_Go.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton_Go.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton_Go.ButtonBorderWidth = 1;
            this.quadatiaButton_Go.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton_Go.ButtonTransparanceBackground = true;
            this.quadatiaButton_Go.Checked = false;
            this.quadatiaButton_Go.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton_Go.FlatApperance = false;
            this.quadatiaButton_Go.Name = "quadatiaButton_Go";
            this.quadatiaButton_Go.Click += new System.EventHandler(this.quadatiaButton_Go_Click);
            // 
            // quadatiaButton_Exit
            // 
            resources.ApplyResources(this.quadatiaButton_Exit, "quadatiaButton_Exit");
            this.quadatiaButton_Exit.AsSwitch = false;
            this.quadatiaButton_Exit.ButtonBackground = null;
            this.quadatiaButton_Exit.ButtonBorder = true;
            this.quadatiaButton_Exit.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton_Exit.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton_Exit.ButtonBorderWidth = 1;
            this.quadatiaButton_Exit.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton_Exit.ButtonTransparanceBackground = true;
            this.quadatiaButton_Exit.Checked = false;
            this.quadatiaButton_Exit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton_Exit.FlatApperance = false;
            this.quadatiaButton_Exit.Name = "quadatiaButton_Exit";
            this.quadatiaButton_Exit.Click += new System.EventHandler(this.quadatiaButton_Ext_Click);
            // 
            // txtTx
            // 
            resources.ApplyResources(this.txtTx, "txtTx");
            this.txtTx.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTx.CaptionText = null;
            this.txtTx.data = 0D;
            this.txtTx.InputType = QUADATIA.UI.InputType.Digit;
            this.txtTx.Name = "txtTx";
            this.txtTx.Tag = "";
            // 
            // txtTy
            // 
            resources.ApplyResources(this.txtTy, "txtTy");
            this.txtTy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTy.CaptionText = null;
            this.txtTy.data = 0D;
            this.txtTy.InputType = QUADATIA.UI.InputType.Digit;
            this.txtTy.Name = "txtTy";
            this.txtTy.Tag = "";
            // 
            // txtK
            // 
            resources.ApplyResources(this.txtK, "txtK");
            this.txtK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtK.CaptionText = null;
            this.txtK.data = 0D;
            this.txtK.InputType = QUADATIA.UI.InputType.Digit;
            this.txtK.Name = "txtK";
            this.txtK.Tag = "";
            // 
            // txtTh
            // 
            resources.ApplyResources(this.txtTh, "txtTh");
            this.txtTh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTh.CaptionText = null;
            this.txtTh.data = 0D;
            this.txtTh.InputType = QUADATIA.UI.InputType.Degree;
            this.txtTh.Name = "txtTh";
            this.txtTh.Tag = "";
            // 
            // txtDelColor
            // 
            resources.ApplyResources(this.txtDelColor, "txtDelColor");
            this.txtDelColor.BackColor = System.Drawing.Color.Black;
            this.txtDelColor.ForeColor = System.Drawing.Color.Black;
            this.txtDelColor.Name = "txtDelColor";
            this.txtDelColor.TabStop = false;
            // 
            // lbllDelCoord
            // 
            resources.ApplyResources(this.lbllDelCoord, "lbllDelCoord");
            this.lbllDelCoord.Name = "lbllDelCoord";
            // 
            // lblPlaneResidual
            // 
            resources.ApplyResources(this.lblPlaneResidual, "lblPlaneResidual");
            this.lblPlaneResidual.Name = "lblPlaneResidual";
            // 
            // txtVres
            // 
            resources.ApplyResources(this.txtVres, "txtVres");
            this.txtVres.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtVres.CaptionText = null;
            this.txtVres.data = 0D;
            this.txtVres.InputType = QUADATIA.UI.InputType.Digit;
            this.txtVres.Name = "txtVres";
            this.txtVres.Tag = "";
            // 
            // frmCal4ResultOnly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.txtVres);
            this.Controls.Add(this.lblPlaneResidual);
            this.Controls.Add(this.txtDelColor);
            this.Controls.Add(this.lbllDelCoord);
            this.Controls.Add(this.txtTy);
            this.Controls.Add(this.txtK);
            this.Controls.Add(this.txtTh);
            this.Controls.Add(this.txtTx);
            this.Controls.Add(this.quadatiaButton_Exit);
            this.Controls.Add(this.quadatiaButton_Go);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCal4ResultOnly";
            this.ResumeLayout(false);

        }
        #endregion //Windows窗体设计器生成的代码

    }
}
