using System;

namespace ElviTor
{
    public partial class frmStorePowerPointBH
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStorePowerPointBH));
            this.panel1 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.rdoZero = new System.Windows.Forms.RadioButton();
            this.rdoGaosi = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btAdd = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.nbProperty2 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbFrm_H = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbFrm_B = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbProperty0 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbFrm_L = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbProperty1 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbAntH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.nbName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.cbItemType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new QUADATIA.UI.Controls.PanelEx(this.components);
            this.ckFollow = new System.Windows.Forms.CheckBox();
            this.nbEndHeight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.nbProperty3 = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbItemName = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btCheckName = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.nbInterval = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.btOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnColumnDirection = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cbItemDescription = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BoardColor = System.Drawing.Color.Black;
            this.panel1.BoardLine = true;
            this.panel1.Controls.Add(this.rdoZero);
            this.panel1.Controls.Add(this.rdoGaosi);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rdoZero
            // 
            resources.ApplyResources(this.rdoZero, "rdoZero");
            this.rdoZero.Name = "rdoZero";
            this.rdoZero.TabStop = false;
            this.rdoZero.CheckedChanged += new System.EventHandler(this.rdoZero_CheckedChanged);
            // 
            // rdoGaosi
            // 
            this.rdoGaosi.Checked = true;
            resources.ApplyResources(this.rdoGaosi, "rdoGaosi");
            this.rdoGaosi.Name = "rdoGaosi";
            this.rdoGaosi.CheckedChanged += new System.EventHandler(this.rdoGaosi_CheckedChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btAdd
            // 
            this.btAdd.AsSwitch = false;
            this.btAdd.ButtonBackground = null;
            this.btAdd.ButtonBorder = true;
            this.btAdd.ButtonBorderColor = System.Drawing.Color.Black;
            this.btAdd.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btAdd.ButtonBorderWidth = 1;
            this.btAdd.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btAdd.ButtonTransparanceBackground = true;
            this.btAdd.Checked = false;
            this.btAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btAdd.FlatApperance = false;
            resources.ApplyResources(this.btAdd, "btAdd");
            this.btAdd.Name = "btAdd";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // nbProperty2
            // 
            this.nbProperty2.CaptionText = "";
            this.nbProperty2.data = 0D;
            resources.ApplyResources(this.nbProperty2, "nbProperty2");
            this.nbProperty2.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbProperty2.Max = double.MaxValue;
            this.nbProperty2.Min = -2147483648D;
            this.nbProperty2.Name = "nbProperty2";
            this.nbProperty2.Sign = true;
            this.nbProperty2.Tag = "单位：m";
            // 
            // nbFrm_H
            // 
            this.nbFrm_H.CaptionText = "";
            this.nbFrm_H.data = 0D;
            resources.ApplyResources(this.nbFrm_H, "nbFrm_H");
            this.nbFrm_H.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbFrm_H.Max = double.MaxValue;
            this.nbFrm_H.Min = -2147483648D;
            this.nbFrm_H.Name = "nbFrm_H";
            this.nbFrm_H.Sign = true;
            this.nbFrm_H.Tag = "单位：m";
            // 
            // nbFrm_B
            // 
            this.nbFrm_B.CaptionText = "";
            this.nbFrm_B.data = 0D;
            resources.ApplyResources(this.nbFrm_B, "nbFrm_B");
            this.nbFrm_B.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbFrm_B.Max = double.MaxValue;
            this.nbFrm_B.Min = -2147483648D;
            this.nbFrm_B.Name = "nbFrm_B";
            this.nbFrm_B.Sign = true;
            this.nbFrm_B.Tag = "单位：°";
            // 
            // nbProperty0
            // 
            this.nbProperty0.CaptionText = "";
            this.nbProperty0.data = 0D;
            resources.ApplyResources(this.nbProperty0, "nbProperty0");
            this.nbProperty0.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbProperty0.Max = double.MaxValue;
            this.nbProperty0.Min = -2147483648D;
            this.nbProperty0.Name = "nbProperty0";
            this.nbProperty0.Sign = true;
            this.nbProperty0.Tag = "单位：cm";
            // 
            // nbFrm_L
            // 
            this.nbFrm_L.CaptionText = "";
            this.nbFrm_L.data = 0D;
            resources.ApplyResources(this.nbFrm_L, "nbFrm_L");
            this.nbFrm_L.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbFrm_L.Max = double.MaxValue;
            this.nbFrm_L.Min = -2147483648D;
            this.nbFrm_L.Name = "nbFrm_L";
            this.nbFrm_L.Sign = true;
            this.nbFrm_L.Tag = "单位：m";
            // 
            // nbProperty1
            // 
            this.nbProperty1.CaptionText = "";
            this.nbProperty1.data = 90D;
            resources.ApplyResources(this.nbProperty1, "nbProperty1");
            this.nbProperty1.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbProperty1.Max = double.MaxValue;
            this.nbProperty1.Min = -2147483648D;
            this.nbProperty1.Name = "nbProperty1";
            this.nbProperty1.Sign = true;
            this.nbProperty1.Tag = "单位：m";
            // 
            // nbAntH
            // 
            this.nbAntH.CaptionText = "";
            this.nbAntH.data = 0D;
            resources.ApplyResources(this.nbAntH, "nbAntH");
            this.nbAntH.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbAntH.Max = double.MaxValue;
            this.nbAntH.Min = -2147483648D;
            this.nbAntH.Name = "nbAntH";
            this.nbAntH.Sign = true;
            this.nbAntH.Tag = "单位：m";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // nbName
            // 
            this.nbName.CaptionText = "";
            this.nbName.data = 0D;
            resources.ApplyResources(this.nbName, "nbName");
            this.nbName.InputType = QUADATIA.UI.InputType.Text;
            this.nbName.Max = 0D;
            this.nbName.Min = 0D;
            this.nbName.Name = "nbName";
            this.nbName.Sign = true;
            this.nbName.Tag = "";
            // 
            // cbItemType
            // 
            resources.ApplyResources(this.cbItemType, "cbItemType");
            this.cbItemType.Name = "cbItemType";
            this.cbItemType.SelectedIndexChanged += new System.EventHandler(this.cbItemType_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // panel2
            // 
            this.panel2.BoardColor = System.Drawing.Color.Black;
            this.panel2.BoardLine = true;
            this.panel2.Controls.Add(this.btnColumnDirection);
            this.panel2.Controls.Add(this.cbItemDescription);
            this.panel2.Controls.Add(this.ckFollow);
            this.panel2.Controls.Add(this.nbEndHeight);
            this.panel2.Controls.Add(this.nbProperty3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cbItemName);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.btCheckName);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.nbProperty1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.cbItemType);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.nbName);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.btAdd);
            this.panel2.Controls.Add(this.nbAntH);
            this.panel2.Controls.Add(this.nbFrm_L);
            this.panel2.Controls.Add(this.nbProperty0);
            this.panel2.Controls.Add(this.nbFrm_B);
            this.panel2.Controls.Add(this.nbInterval);
            this.panel2.Controls.Add(this.nbFrm_H);
            this.panel2.Controls.Add(this.nbProperty2);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // ckFollow
            // 
            resources.ApplyResources(this.ckFollow, "ckFollow");
            this.ckFollow.Name = "ckFollow";
            this.ckFollow.CheckStateChanged += new System.EventHandler(this.ckFollow_CheckStateChanged);
            // 
            // nbEndHeight
            // 
            this.nbEndHeight.CaptionText = "";
            this.nbEndHeight.data = 0D;
            resources.ApplyResources(this.nbEndHeight, "nbEndHeight");
            this.nbEndHeight.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbEndHeight.Max = double.MaxValue;
            this.nbEndHeight.Min = -2147483648D;
            this.nbEndHeight.Name = "nbEndHeight";
            this.nbEndHeight.Sign = true;
            this.nbEndHeight.Tag = "单位：m";
            // 
            // nbProperty3
            // 
            this.nbProperty3.CaptionText = "";
            this.nbProperty3.data = 0D;
            resources.ApplyResources(this.nbProperty3, "nbProperty3");
            this.nbProperty3.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbProperty3.Max = double.MaxValue;
            this.nbProperty3.Min = -2147483648D;
            this.nbProperty3.Name = "nbProperty3";
            this.nbProperty3.Sign = true;
            this.nbProperty3.Tag = "单位：m";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbItemName
            // 
            resources.ApplyResources(this.cbItemName, "cbItemName");
            this.cbItemName.Name = "cbItemName";
            this.cbItemName.SelectedIndexChanged += new System.EventHandler(this.cbItemName_SelectedIndexChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // btCheckName
            // 
            this.btCheckName.AsSwitch = false;
            this.btCheckName.ButtonBackground = null;
            this.btCheckName.ButtonBorder = true;
            this.btCheckName.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCheckName.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btCheckName.ButtonBorderWidth = 1;
            this.btCheckName.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCheckName.ButtonTransparanceBackground = true;
            this.btCheckName.Checked = false;
            this.btCheckName.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCheckName.FlatApperance = false;
            resources.ApplyResources(this.btCheckName, "btCheckName");
            this.btCheckName.Name = "btCheckName";
            this.btCheckName.Click += new System.EventHandler(this.nbLName_Click);
            // 
            // nbInterval
            // 
            this.nbInterval.CaptionText = "";
            this.nbInterval.data = 0D;
            resources.ApplyResources(this.nbInterval, "nbInterval");
            this.nbInterval.InputType = QUADATIA.UI.InputType.FloatNumber;
            this.nbInterval.Max = double.MaxValue;
            this.nbInterval.Min = -2147483648D;
            this.nbInterval.Name = "nbInterval";
            this.nbInterval.Sign = true;
            this.nbInterval.Tag = "单位：m";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // btOK
            // 
            this.btOK.AsSwitch = false;
            this.btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btOK.ButtonBackground")));
            this.btOK.ButtonBorder = true;
            this.btOK.ButtonBorderColor = System.Drawing.Color.Black;
            this.btOK.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btOK.ButtonBorderWidth = 1;
            this.btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btOK.ButtonTransparanceBackground = true;
            this.btOK.Checked = false;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btOK.FlatApperance = false;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.ForeColor = System.Drawing.Color.White;
            this.btOK.Name = "btOK";
            this.btOK.Tag = "-62,662";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btCancel.ButtonBackground")));
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCancel.FlatApperance = false;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Name = "btCancel";
            this.btCancel.Tag = "";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btnColumnDirection
            // 
            this.btnColumnDirection.AsSwitch = false;
            this.btnColumnDirection.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnColumnDirection.ButtonBackground")));
            this.btnColumnDirection.ButtonBorder = true;
            this.btnColumnDirection.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnColumnDirection.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnColumnDirection.ButtonBorderWidth = 1;
            this.btnColumnDirection.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnColumnDirection.ButtonTransparanceBackground = false;
            this.btnColumnDirection.Checked = false;
            this.btnColumnDirection.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnColumnDirection.FlatApperance = false;
            resources.ApplyResources(this.btnColumnDirection, "btnColumnDirection");
            this.btnColumnDirection.Name = "btnColumnDirection";
            this.btnColumnDirection.Click += new System.EventHandler(this.btnColumnDirection_Click);
            // 
            // cbItemDescription
            // 
            resources.ApplyResources(this.cbItemDescription, "cbItemDescription");
            this.cbItemDescription.Name = "cbItemDescription";
            // 
            // frmStorePowerPointBH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmStorePowerPointBH";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private QUADATIA.UI.Controls.PanelEx panel1;
        private System.Windows.Forms.RadioButton rdoZero;
        private System.Windows.Forms.RadioButton rdoGaosi;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private QUADATIA.UI.Controls.QUADATIAButton btAdd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label21;
        private QUADATIA.UI.Controls.QUADATIATextBox nbProperty2;
        private QUADATIA.UI.Controls.QUADATIATextBox nbFrm_H;
        private QUADATIA.UI.Controls.QUADATIATextBox nbFrm_B;
        private QUADATIA.UI.Controls.QUADATIATextBox nbProperty0;
        private QUADATIA.UI.Controls.QUADATIATextBox nbFrm_L;
        private QUADATIA.UI.Controls.QUADATIATextBox nbProperty1;
        private QUADATIA.UI.Controls.QUADATIATextBox nbAntH;
        private System.Windows.Forms.Label label10;
        private QUADATIA.UI.Controls.QUADATIATextBox nbName;
        private System.Windows.Forms.ComboBox cbItemType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private QUADATIA.UI.Controls.PanelEx panel2;
        private System.Windows.Forms.Label label13;
        public QUADATIA.UI.Controls.QUADATIAButton btOK;
        public QUADATIA.UI.Controls.QUADATIAButton btCancel;
        private QUADATIA.UI.Controls.QUADATIAButton btCheckName;
        private System.Windows.Forms.ComboBox cbItemName;
        private System.Windows.Forms.Label label20;
        private QUADATIA.UI.Controls.QUADATIATextBox nbProperty3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox ckFollow;
        private QUADATIA.UI.Controls.QUADATIATextBox nbEndHeight;
        private System.Windows.Forms.Label label4;
        private QUADATIA.UI.Controls.QUADATIATextBox nbInterval;
        private System.Windows.Forms.Label label3;
        private QUADATIA.UI.Controls.QUADATIAButton btnColumnDirection;
        private System.Windows.Forms.ComboBox cbItemDescription;
    }
}
