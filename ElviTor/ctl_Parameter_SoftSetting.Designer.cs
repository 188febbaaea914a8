namespace ElviTor
{
    partial class ctl_Parameter_SoftSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                Release();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Parameter_SoftSetting));
            this.cb_isUsingVirtualKeyBoard = new System.Windows.Forms.CheckBox();
            this.cb_Accelerator = new System.Windows.Forms.CheckBox();
            this.high = new System.Windows.Forms.RadioButton();
            this.low = new System.Windows.Forms.RadioButton();
            this.gb_keyboard = new QUADATIA.UI.Controls.GroupBox();
            this.gb_startSpeed = new QUADATIA.UI.Controls.GroupBox();
            this.gb_messageMode = new QUADATIA.UI.Controls.GroupBox();
            this.rb_stateMachine = new System.Windows.Forms.RadioButton();
            this.rb_semitism = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.gb_updataLib = new QUADATIA.UI.Controls.GroupBox();
            this.cb_UpdataControlPt = new System.Windows.Forms.CheckBox();
            this.cb_UpdataStakePt = new System.Windows.Forms.CheckBox();
            this.gb_gjqs = new QUADATIA.UI.Controls.GroupBox();
            this.rb_speed = new System.Windows.Forms.RadioButton();
            this.rb_time = new System.Windows.Forms.RadioButton();
            this.rb_distance = new System.Windows.Forms.RadioButton();
            this.gb_rsfs = new QUADATIA.UI.Controls.GroupBox();
            this.CORS_open = new System.Windows.Forms.RadioButton();
            this.CORS_close = new System.Windows.Forms.RadioButton();
            this.gb_ppkSet = new QUADATIA.UI.Controls.GroupBox();
            this.cb_hidPPKSet = new System.Windows.Forms.RadioButton();
            this.cb_showPPKSet = new System.Windows.Forms.RadioButton();
            this.gb_keyboard.SuspendLayout();
            this.gb_startSpeed.SuspendLayout();
            this.gb_messageMode.SuspendLayout();
            this.gb_updataLib.SuspendLayout();
            this.gb_gjqs.SuspendLayout();
            this.gb_rsfs.SuspendLayout();
            this.gb_ppkSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_isUsingVirtualKeyBoard
            // 
            resources.ApplyResources(this.cb_isUsingVirtualKeyBoard, "cb_isUsingVirtualKeyBoard");
            this.cb_isUsingVirtualKeyBoard.Name = "cb_isUsingVirtualKeyBoard";
            // 
            // cb_Accelerator
            // 
            resources.ApplyResources(this.cb_Accelerator, "cb_Accelerator");
            this.cb_Accelerator.Name = "cb_Accelerator";
            // 
            // high
            // 
            resources.ApplyResources(this.high, "high");
            this.high.Checked = true;
            this.high.Name = "high";
            // 
            // low
            // 
            resources.ApplyResources(this.low, "low");
            this.low.Name = "low";
            this.low.TabStop = false;
            // 
            // gb_keyboard
            // 
            resources.ApplyResources(this.gb_keyboard, "gb_keyboard");
            this.gb_keyboard.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_keyboard.Controls.Add(this.cb_isUsingVirtualKeyBoard);
            this.gb_keyboard.Controls.Add(this.cb_Accelerator);
            this.gb_keyboard.Name = "gb_keyboard";
            // 
            // gb_startSpeed
            // 
            resources.ApplyResources(this.gb_startSpeed, "gb_startSpeed");
            this.gb_startSpeed.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_startSpeed.Controls.Add(this.low);
            this.gb_startSpeed.Controls.Add(this.high);
            this.gb_startSpeed.Name = "gb_startSpeed";
            // 
            // gb_messageMode
            // 
            resources.ApplyResources(this.gb_messageMode, "gb_messageMode");
            this.gb_messageMode.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_messageMode.Controls.Add(this.rb_stateMachine);
            this.gb_messageMode.Controls.Add(this.rb_semitism);
            this.gb_messageMode.Name = "gb_messageMode";
            // 
            // rb_stateMachine
            // 
            resources.ApplyResources(this.rb_stateMachine, "rb_stateMachine");
            this.rb_stateMachine.Name = "rb_stateMachine";
            // 
            // rb_semitism
            // 
            resources.ApplyResources(this.rb_semitism, "rb_semitism");
            this.rb_semitism.Name = "rb_semitism";
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            // 
            // gb_updataLib
            // 
            resources.ApplyResources(this.gb_updataLib, "gb_updataLib");
            this.gb_updataLib.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_updataLib.Controls.Add(this.cb_UpdataControlPt);
            this.gb_updataLib.Controls.Add(this.cb_UpdataStakePt);
            this.gb_updataLib.Name = "gb_updataLib";
            // 
            // cb_UpdataControlPt
            // 
            resources.ApplyResources(this.cb_UpdataControlPt, "cb_UpdataControlPt");
            this.cb_UpdataControlPt.Name = "cb_UpdataControlPt";
            // 
            // cb_UpdataStakePt
            // 
            resources.ApplyResources(this.cb_UpdataStakePt, "cb_UpdataStakePt");
            this.cb_UpdataStakePt.Name = "cb_UpdataStakePt";
            // 
            // gb_gjqs
            // 
            resources.ApplyResources(this.gb_gjqs, "gb_gjqs");
            this.gb_gjqs.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_gjqs.Controls.Add(this.rb_speed);
            this.gb_gjqs.Controls.Add(this.rb_time);
            this.gb_gjqs.Controls.Add(this.rb_distance);
            this.gb_gjqs.Name = "gb_gjqs";
            // 
            // rb_speed
            // 
            resources.ApplyResources(this.rb_speed, "rb_speed");
            this.rb_speed.Name = "rb_speed";
            this.rb_speed.TabStop = false;
            // 
            // rb_time
            // 
            resources.ApplyResources(this.rb_time, "rb_time");
            this.rb_time.Checked = true;
            this.rb_time.Name = "rb_time";
            // 
            // rb_distance
            // 
            resources.ApplyResources(this.rb_distance, "rb_distance");
            this.rb_distance.Name = "rb_distance";
            this.rb_distance.TabStop = false;
            // 
            // gb_rsfs
            // 
            resources.ApplyResources(this.gb_rsfs, "gb_rsfs");
            this.gb_rsfs.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_rsfs.Controls.Add(this.CORS_open);
            this.gb_rsfs.Controls.Add(this.CORS_close);
            this.gb_rsfs.Name = "gb_rsfs";
            // 
            // CORS_open
            // 
            resources.ApplyResources(this.CORS_open, "CORS_open");
            this.CORS_open.Name = "CORS_open";
            this.CORS_open.TabStop = false;
            // 
            // CORS_close
            // 
            resources.ApplyResources(this.CORS_close, "CORS_close");
            this.CORS_close.Checked = true;
            this.CORS_close.Name = "CORS_close";
            // 
            // gb_ppkSet
            // 
            resources.ApplyResources(this.gb_ppkSet, "gb_ppkSet");
            this.gb_ppkSet.BorderStyle = QUADATIA.UI.Controls.GroupBox.BorderStyleType.None;
            this.gb_ppkSet.Controls.Add(this.cb_hidPPKSet);
            this.gb_ppkSet.Controls.Add(this.cb_showPPKSet);
            this.gb_ppkSet.Name = "gb_ppkSet";
            // 
            // cb_hidPPKSet
            // 
            resources.ApplyResources(this.cb_hidPPKSet, "cb_hidPPKSet");
            this.cb_hidPPKSet.Name = "cb_hidPPKSet";
            // 
            // cb_showPPKSet
            // 
            resources.ApplyResources(this.cb_showPPKSet, "cb_showPPKSet");
            this.cb_showPPKSet.Name = "cb_showPPKSet";
            // 
            // ctl_Parameter_SoftSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gb_ppkSet);
            this.Controls.Add(this.gb_updataLib);
            this.Controls.Add(this.gb_gjqs);
            this.Controls.Add(this.gb_rsfs);
            this.Controls.Add(this.gb_messageMode);
            this.Controls.Add(this.gb_startSpeed);
            this.Controls.Add(this.gb_keyboard);
            this.Name = "ctl_Parameter_SoftSetting";
            this.gb_keyboard.ResumeLayout(false);
            this.gb_startSpeed.ResumeLayout(false);
            this.gb_messageMode.ResumeLayout(false);
            this.gb_updataLib.ResumeLayout(false);
            this.gb_gjqs.ResumeLayout(false);
            this.gb_rsfs.ResumeLayout(false);
            this.gb_ppkSet.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cb_isUsingVirtualKeyBoard;
        private System.Windows.Forms.CheckBox cb_Accelerator;
        private System.Windows.Forms.RadioButton high;
        private System.Windows.Forms.RadioButton low;
        private QUADATIA.UI.Controls.GroupBox gb_keyboard;
        private QUADATIA.UI.Controls.GroupBox gb_startSpeed;
        private QUADATIA.UI.Controls.GroupBox gb_messageMode;
        private System.Windows.Forms.RadioButton rb_stateMachine;
        private System.Windows.Forms.RadioButton rb_semitism;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private QUADATIA.UI.Controls.GroupBox gb_updataLib;
        private System.Windows.Forms.CheckBox cb_UpdataControlPt;
        private System.Windows.Forms.CheckBox cb_UpdataStakePt;
        private QUADATIA.UI.Controls.GroupBox gb_gjqs;
        private System.Windows.Forms.RadioButton rb_speed;
        private System.Windows.Forms.RadioButton rb_time;
        private System.Windows.Forms.RadioButton rb_distance;
        private QUADATIA.UI.Controls.GroupBox gb_rsfs;
        private System.Windows.Forms.RadioButton CORS_open;
        private System.Windows.Forms.RadioButton CORS_close;
        private QUADATIA.UI.Controls.GroupBox gb_ppkSet;
        private System.Windows.Forms.RadioButton cb_hidPPKSet;
        private System.Windows.Forms.RadioButton cb_showPPKSet;
    }
}
