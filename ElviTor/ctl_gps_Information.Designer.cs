namespace ElviTor
{
    partial class ctl_gps_Information
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_gps_Information));
            this.btn_Register = new QUADATIA.UI.Controls.ImageButton();
            this.btn_PowerOff = new QUADATIA.UI.Controls.ImageButton();
            this.lbl_Version = new System.Windows.Forms.Label();
            this.lbl_Mode = new System.Windows.Forms.Label();
            this.lbl_Power = new System.Windows.Forms.Label();
            this.lbl_Registed = new System.Windows.Forms.Label();
            this.lbl_Firmware = new System.Windows.Forms.Label();
            this.lbl_FirmwareValue = new System.Windows.Forms.Label();
            this.lbl_DateValue = new System.Windows.Forms.Label();
            this.lbl_PowerValue = new System.Windows.Forms.Label();
            this.lbl_ModeValue = new System.Windows.Forms.Label();
            this.lbl_VersionValue = new System.Windows.Forms.Label();
            this.btn_Base = new QUADATIA.UI.Controls.ImageButton();
            this.btn_Rover = new QUADATIA.UI.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // btn_Register
            // 
            this.btn_Register.BorderColor = System.Drawing.Color.Black;
            this.btn_Register.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btn_Register.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
            this.btn_Register.ChangeCheckWhenClick = true;
            this.btn_Register.Checked = false;
            this.btn_Register.DrawFocusLine = true;
            resources.ApplyResources(this.btn_Register, "btn_Register");
            this.btn_Register.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btn_Register.ImageDisabled = null;
            this.btn_Register.ImageEnabled = null;
            this.btn_Register.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_Register.IsCheckButton = false;
            this.btn_Register.MoveText = true;
            this.btn_Register.Name = "btn_Register";
            this.btn_Register.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btn_Register.Space = 2;
            this.btn_Register.TransparenceImage = false;
            this.btn_Register.Click += new System.EventHandler(this.cmdEditId_Click);
            // 
            // btn_PowerOff
            // 
            this.btn_PowerOff.BorderColor = System.Drawing.Color.Black;
            this.btn_PowerOff.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btn_PowerOff.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
            this.btn_PowerOff.ChangeCheckWhenClick = true;
            this.btn_PowerOff.Checked = false;
            this.btn_PowerOff.DrawFocusLine = true;
            resources.ApplyResources(this.btn_PowerOff, "btn_PowerOff");
            this.btn_PowerOff.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btn_PowerOff.ImageDisabled = null;
            this.btn_PowerOff.ImageEnabled = null;
            this.btn_PowerOff.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_PowerOff.IsCheckButton = false;
            this.btn_PowerOff.MoveText = true;
            this.btn_PowerOff.Name = "btn_PowerOff";
            this.btn_PowerOff.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btn_PowerOff.Space = 2;
            this.btn_PowerOff.TransparenceImage = false;
            this.btn_PowerOff.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // lbl_Version
            // 
            resources.ApplyResources(this.lbl_Version, "lbl_Version");
            this.lbl_Version.Name = "lbl_Version";
            // 
            // lbl_Mode
            // 
            resources.ApplyResources(this.lbl_Mode, "lbl_Mode");
            this.lbl_Mode.Name = "lbl_Mode";
            // 
            // lbl_Power
            // 
            resources.ApplyResources(this.lbl_Power, "lbl_Power");
            this.lbl_Power.Name = "lbl_Power";
            // 
            // lbl_Registed
            // 
            resources.ApplyResources(this.lbl_Registed, "lbl_Registed");
            this.lbl_Registed.Name = "lbl_Registed";
            // 
            // lbl_Firmware
            // 
            resources.ApplyResources(this.lbl_Firmware, "lbl_Firmware");
            this.lbl_Firmware.Name = "lbl_Firmware";
            // 
            // lbl_FirmwareValue
            // 
            resources.ApplyResources(this.lbl_FirmwareValue, "lbl_FirmwareValue");
            this.lbl_FirmwareValue.Name = "lbl_FirmwareValue";
            // 
            // lbl_DateValue
            // 
            resources.ApplyResources(this.lbl_DateValue, "lbl_DateValue");
            this.lbl_DateValue.Name = "lbl_DateValue";
            // 
            // lbl_PowerValue
            // 
            resources.ApplyResources(this.lbl_PowerValue, "lbl_PowerValue");
            this.lbl_PowerValue.Name = "lbl_PowerValue";
            // 
            // lbl_ModeValue
            // 
            resources.ApplyResources(this.lbl_ModeValue, "lbl_ModeValue");
            this.lbl_ModeValue.Name = "lbl_ModeValue";
            // 
            // lbl_VersionValue
            // 
            resources.ApplyResources(this.lbl_VersionValue, "lbl_VersionValue");
            this.lbl_VersionValue.Name = "lbl_VersionValue";
            // 
            // btn_Base
            // 
            this.btn_Base.BorderColor = System.Drawing.Color.Black;
            this.btn_Base.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btn_Base.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
            this.btn_Base.ChangeCheckWhenClick = true;
            this.btn_Base.Checked = false;
            this.btn_Base.DrawFocusLine = true;
            resources.ApplyResources(this.btn_Base, "btn_Base");
            this.btn_Base.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btn_Base.ImageDisabled = null;
            this.btn_Base.ImageEnabled = null;
            this.btn_Base.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_Base.IsCheckButton = false;
            this.btn_Base.MoveText = true;
            this.btn_Base.Name = "btn_Base";
            this.btn_Base.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btn_Base.Space = 2;
            this.btn_Base.TransparenceImage = false;
            this.btn_Base.Click += new System.EventHandler(this.cmdBase_Click);
            // 
            // btn_Rover
            // 
            this.btn_Rover.BorderColor = System.Drawing.Color.Black;
            this.btn_Rover.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Single;
            this.btn_Rover.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Flat;
            this.btn_Rover.ChangeCheckWhenClick = true;
            this.btn_Rover.Checked = false;
            this.btn_Rover.DrawFocusLine = true;
            resources.ApplyResources(this.btn_Rover, "btn_Rover");
            this.btn_Rover.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.btn_Rover.ImageDisabled = null;
            this.btn_Rover.ImageEnabled = null;
            this.btn_Rover.ImageSize = new System.Drawing.Size(0, 0);
            this.btn_Rover.IsCheckButton = false;
            this.btn_Rover.MoveText = true;
            this.btn_Rover.Name = "btn_Rover";
            this.btn_Rover.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.btn_Rover.Space = 2;
            this.btn_Rover.TransparenceImage = false;
            this.btn_Rover.Click += new System.EventHandler(this.cmdRover_Click);
            // 
            // ctl_gps_Information
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lbl_VersionValue);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_ModeValue);
            this.Controls.Add(this.lbl_Mode);
            this.Controls.Add(this.btn_Rover);
            this.Controls.Add(this.btn_Base);
            this.Controls.Add(this.btn_PowerOff);
            this.Controls.Add(this.lbl_PowerValue);
            this.Controls.Add(this.lbl_Power);
            this.Controls.Add(this.lbl_DateValue);
            this.Controls.Add(this.lbl_Registed);
            this.Controls.Add(this.btn_Register);
            this.Controls.Add(this.lbl_FirmwareValue);
            this.Controls.Add(this.lbl_Firmware);
            resources.ApplyResources(this, "$this");
            this.Name = "ctl_gps_Information";
            this.ResumeLayout(false);
        }

        private QUADATIA.UI.Controls.ImageButton btn_Register;
        private QUADATIA.UI.Controls.ImageButton btn_PowerOff;
        private System.Windows.Forms.Label lbl_Version;
        private System.Windows.Forms.Label lbl_Mode;
        private System.Windows.Forms.Label lbl_Power;
        private System.Windows.Forms.Label lbl_Registed;
        private System.Windows.Forms.Label lbl_Firmware;
        private System.Windows.Forms.Label lbl_FirmwareValue;
        private System.Windows.Forms.Label lbl_DateValue;
        private System.Windows.Forms.Label lbl_PowerValue;
        private System.Windows.Forms.Label lbl_ModeValue;
        private System.Windows.Forms.Label lbl_VersionValue;
        private QUADATIA.UI.Controls.ImageButton btn_Base;
        private QUADATIA.UI.Controls.ImageButton btn_Rover;
    }
}
