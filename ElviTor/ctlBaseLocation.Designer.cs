namespace ElviTor
{
    partial class ctlBaseLocation
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private QUADATIA.UI.Controls.QUADATIATextBox textBoxBLH_B;
        private QUADATIA.UI.Controls.QUADATIATextBox textBoxBLH_H;
        private QUADATIA.UI.Controls.QUADATIATextBox textBoxBLH_L;
        private QUADATIA.UI.Controls.QUADATIATextBox textBoxName;
        private System.Windows.Forms.Label laBLH_L;
        private System.Windows.Forms.Label laBLH_B;
        private System.Windows.Forms.Label laHeightBLH;
        private System.Windows.Forms.Label laName;
        private QUADATIA.UI.Controls.ImageButton btCalaverage;
        private System.Windows.Forms.RadioButton rineBttonBLH;
        private System.Windows.Forms.RadioButton rbtnXYH;
        private QUADATIA.UI.Controls.QUADATIATextBox textAntHight;
        private QUADATIA.UI.Controls.ImageButton bt_Z_Recoder;
        private QUADATIA.UI.Controls.ImageButton bt_List;
        private QUADATIA.UI.Controls.ImageButton btExChange;
        private System.Windows.Forms.Label laAnthight;
        private System.Windows.Forms.Label laModel;
        private System.Windows.Forms.Button btFreshConnect;
        private double _oldAntHight = 0;
        private bool isFrmAV = false;//在平均值界面中输入的天线高，如果输改了天线高查分时需要重新算时的界面高度

        #region 组件设计器生成的代码

        /// <summary> 
        /// 释放所有正在使用的资源。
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBaseLocation));
            this.textBoxBLH_B = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBoxName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBoxBLH_L = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.textBoxBLH_H = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.laBLH_L = new System.Windows.Forms.Label();
            this.laBLH_B = new System.Windows.Forms.Label();
            this.laHeightBLH = new System.Windows.Forms.Label();
            this.laName = new System.Windows.Forms.Label();
            this.btCalaverage = new QUADATIA.UI.Controls.ImageButton();
            this.rbtnXYH = new System.Windows.Forms.RadioButton();
            this.rineBttonBLH = new System.Windows.Forms.RadioButton();
            this.laModel = new System.Windows.Forms.Label();
            this.textAntHight = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btExChange = new QUADATIA.UI.Controls.ImageButton();
            this.bt_List = new QUADATIA.UI.Controls.ImageButton();
            this.bt_Z_Recoder = new QUADATIA.UI.Controls.ImageButton();
            this.laAnthight = new System.Windows.Forms.Label();
            this.btFreshConnect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxBLH_B
            // 
            resources.ApplyResources(this.textBoxBLH_B, "textBoxBLH_B");
            this.textBoxBLH_B.CaptionText = "";
            this.textBoxBLH_B.data = 0;
            this.textBoxBLH_B.InputType = QUADATIA.UI.InputType.Angle;
            this.textBoxBLH_B.Max = 1.7976931348623157E+308;
            this.textBoxBLH_B.Min = -2147483648;
            this.textBoxBLH_B.Name = "textBoxBLH_B";
            this.textBoxBLH_B.Sign = true;
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.CaptionText = "";
            this.textBoxName.data = 0;
            this.textBoxName.InputType = QUADATIA.UI.InputType.String;
            this.textBoxName.Max = 0;
            this.textBoxName.Min = 0;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Sign = true;
            // 
            // textBoxBLH_L
            // 
            resources.ApplyResources(this.textBoxBLH_L, "textBoxBLH_L");
            this.textBoxBLH_L.CaptionText = "";
            this.textBoxBLH_L.data = 0;
            this.textBoxBLH_L.InputType = QUADATIA.UI.InputType.Angle;
            this.textBoxBLH_L.Max = 1.7976931348623157E+308;
            this.textBoxBLH_L.Min = -2147483648;
            this.textBoxBLH_L.Name = "textBoxBLH_L";
            this.textBoxBLH_L.Sign = true;
            // 
            // textBoxBLH_H
            // 
            resources.ApplyResources(this.textBoxBLH_H, "textBoxBLH_H");
            this.textBoxBLH_H.CaptionText = "";
            this.textBoxBLH_H.data = 0;
            this.textBoxBLH_H.InputType = QUADATIA.UI.InputType.Double;
            this.textBoxBLH_H.Max = 1.7976931348623157E+308;
            this.textBoxBLH_H.Min = -2147483648;
            this.textBoxBLH_H.Name = "textBoxBLH_H";
            this.textBoxBLH_H.Sign = true;
            this.textBoxBLH_H.TextChanged += new System.EventHandler(this.textBoxMasH_TextChanged);
            // 
            // laBLH_L
            // 
            resources.ApplyResources(this.laBLH_L, "laBLH_L");
            this.laBLH_L.Name = "laBLH_L";
            // 
            // laBLH_B
            // 
            resources.ApplyResources(this.laBLH_B, "laBLH_B");
            this.laBLH_B.Name = "laBLH_B";
            // 
            // laHeightBLH
            // 
            resources.ApplyResources(this.laHeightBLH, "laHeightBLH");
            this.laHeightBLH.Name = "laHeightBLH";
            // 
            // laName
            // 
            resources.ApplyResources(this.laName, "laName");
            this.laName.Name = "laName";
            // 
            // btCalaverage
            // 
            resources.ApplyResources(this.btCalaverage, "btCalaverage");
            this.btCalaverage.BorderColor = System.Drawing.Color.Black;
            this.btCalaverage.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Fixed3DRaised;
            this.btCalaverage.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Common;
            this.btCalaverage.ChangeCheckWhenClick = true;
            this.btCalaverage.Checked = false;
            this.btCalaverage.DrawFocusLine = false;
            this.btCalaverage.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.BottomLeft;
            this.btCalaverage.ImageDisabled = null;
            this.btCalaverage.ImageEnabled = null;
            this.btCalaverage.ImageSize = new System.Drawing.Size(0, 0);
            this.btCalaverage.IsCheckButton = false;
            this.btCalaverage.MoveText = true;
            this.btCalaverage.Name = "btCalaverage";
            this.btCalaverage.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btCalaverage.Space = 2;
            this.btCalaverage.TransparenceImage = false;
            this.btCalaverage.Click += new System.EventHandler(this.btCalaverage_Click);
            // 
            // rbtnXYH
            // 
            resources.ApplyResources(this.rbtnXYH, "rbtnXYH");
            this.rbtnXYH.Name = "rbtnXYH";
            this.rbtnXYH.TabStop = false;
            this.rbtnXYH.Tag = "";
            this.rbtnXYH.CheckedChanged += new System.EventHandler(this.rxy_CheckedChanged);
            // 
            // rineBttonBLH
            // 
            resources.ApplyResources(this.rineBttonBLH, "rineBttonBLH");
            this.rineBttonBLH.Checked = true;
            this.rineBttonBLH.Name = "rineBttonBLH";
            this.rineBttonBLH.Tag = "";
            this.rineBttonBLH.CheckedChanged += new System.EventHandler(this.rxy_CheckedChanged);
            // 
            // laModel
            // 
            resources.ApplyResources(this.laModel, "laModel");
            this.laModel.Name = "laModel";
            // 
            // textAntHight
            // 
            resources.ApplyResources(this.textAntHight, "textAntHight");
            this.textAntHight.CaptionText = "";
            this.textAntHight.data = 0;
            this.textAntHight.InputType = QUADATIA.UI.InputType.Double;
            this.textAntHight.Max = 1.7976931348623157E+308;
            this.textAntHight.Min = -2147483648;
            this.textAntHight.Name = "textAntHight";
            this.textAntHight.Sign = true;
            this.textAntHight.TextChanged += new System.EventHandler(this.textAntHight_TextChanged);
            // 
            // btExChange
            // 
            resources.ApplyResources(this.btExChange, "btExChange");
            this.btExChange.BorderColor = System.Drawing.Color.Black;
            this.btExChange.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Fixed3DRaised;
            this.btExChange.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Common;
            this.btExChange.ChangeCheckWhenClick = true;
            this.btExChange.Checked = false;
            this.btExChange.DrawFocusLine = false;
            this.btExChange.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.BottomLeft;
            this.btExChange.ImageDisabled = null;
            this.btExChange.ImageEnabled = null;
            this.btExChange.ImageSize = new System.Drawing.Size(0, 0);
            this.btExChange.IsCheckButton = false;
            this.btExChange.MoveText = true;
            this.btExChange.Name = "btExChange";
            this.btExChange.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btExChange.Space = 2;
            this.btExChange.TransparenceImage = false;
            this.btExChange.Click += new System.EventHandler(this.btnPkoFromList_Click);
            // 
            // bt_List
            // 
            resources.ApplyResources(this.bt_List, "bt_List");
            this.bt_List.BorderColor = System.Drawing.Color.Black;
            this.bt_List.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Fixed3DRaised;
            this.bt_List.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Common;
            this.bt_List.ChangeCheckWhenClick = true;
            this.bt_List.Checked = false;
            this.bt_List.DrawFocusLine = false;
            this.bt_List.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.BottomLeft;
            this.bt_List.ImageDisabled = null;
            this.bt_List.ImageEnabled = null;
            this.bt_List.ImageSize = new System.Drawing.Size(0, 0);
            this.bt_List.IsCheckButton = false;
            this.bt_List.MoveText = true;
            this.bt_List.Name = "bt_List";
            this.bt_List.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bt_List.Space = 2;
            this.bt_List.TransparenceImage = true;
            this.bt_List.Click += new System.EventHandler(this.bt_List_Click);
            // 
            // bt_Z_Recoder
            // 
            resources.ApplyResources(this.bt_Z_Recoder, "bt_Z_Recoder");
            this.bt_Z_Recoder.BorderColor = System.Drawing.Color.Black;
            this.bt_Z_Recoder.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Fixed3DRaised;
            this.bt_Z_Recoder.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Common;
            this.bt_Z_Recoder.ChangeCheckWhenClick = true;
            this.bt_Z_Recoder.Checked = false;
            this.bt_Z_Recoder.DrawFocusLine = false;
            this.bt_Z_Recoder.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.BottomLeft;
            this.bt_Z_Recoder.ImageDisabled = null;
            this.bt_Z_Recoder.ImageEnabled = null;
            this.bt_Z_Recoder.ImageSize = new System.Drawing.Size(0, 0);
            this.bt_Z_Recoder.IsCheckButton = false;
            this.bt_Z_Recoder.MoveText = true;
            this.bt_Z_Recoder.Name = "bt_Z_Recoder";
            this.bt_Z_Recoder.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.bt_Z_Recoder.Space = 2;
            this.bt_Z_Recoder.TransparenceImage = false;
            this.bt_Z_Recoder.Click += new System.EventHandler(this.bt_Z_Recoder_Click);
            // 
            // laAnthight
            // 
            resources.ApplyResources(this.laAnthight, "laAnthight");
            this.laAnthight.Name = "laAnthight";
            // 
            // btFreshConnect
            // 
            resources.ApplyResources(this.btFreshConnect, "btFreshConnect");
            this.btFreshConnect.Name = "btFreshConnect";
            this.btFreshConnect.Click += new System.EventHandler(this.btnFreshAndConnect_Click);
            // 
            // ctlBaseLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btFreshConnect);
            this.Controls.Add(this.textAntHight);
            this.Controls.Add(this.bt_List);
            this.Controls.Add(this.laModel);
            this.Controls.Add(this.laAnthight);
            this.Controls.Add(this.textBoxBLH_H);
            this.Controls.Add(this.btExChange);
            this.Controls.Add(this.textBoxBLH_B);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.bt_Z_Recoder);
            this.Controls.Add(this.laName);
            this.Controls.Add(this.textBoxBLH_L);
            this.Controls.Add(this.laBLH_B);
            this.Controls.Add(this.btCalaverage);
            this.Controls.Add(this.laBLH_L);
            this.Controls.Add(this.rbtnXYH);
            this.Controls.Add(this.laHeightBLH);
            this.Controls.Add(this.rineBttonBLH);
            this.Name = "ctlBaseLocation";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
