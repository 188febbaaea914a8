namespace ElviTor
{
    public partial class ctl_Gps_Demo
    {
        #region Initialize components

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctl_Gps_Demo));
            this.brd_Mode = new QUADATIA.UI.Controls.BorderedPanel();
            this.cbo_Mode = new System.Windows.Forms.ComboBox();
            this.brd_Speed = new QUADATIA.UI.Controls.BorderedPanel();
            this.ckb_SpeedOpen = new System.Windows.Forms.CheckBox();
            this.lab_Speed = new System.Windows.Forms.Label();
            this.dbe_Speed = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.brd_Time = new QUADATIA.UI.Controls.BorderedPanel();
            this.ckb_TimeOpen = new System.Windows.Forms.CheckBox();
            this.lab_Time = new System.Windows.Forms.Label();
            this.dbe_Time = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.brd_Point = new QUADATIA.UI.Controls.BorderedPanel();
            this.btn_PointFromGraph = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btn_PointFromList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btn_PointSwitch = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.lab_Longitude = new System.Windows.Forms.Label();
            this.lab_Latitude = new System.Windows.Forms.Label();
            this.lab_Location = new System.Windows.Forms.Label();
            this.dbe_Location = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.dbe_Longitude = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.dbe_Latitude = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rdb_ModeN = new System.Windows.Forms.RadioButton();
            this.rdb_ModeS = new System.Windows.Forms.RadioButton();
            this.rdb_ModeE = new System.Windows.Forms.RadioButton();
            this.rdb_ModeW = new System.Windows.Forms.RadioButton();
            this.pnl_Map = new System.Windows.Forms.Panel();
            this.pnl_Road = new System.Windows.Forms.Panel();
            this.rdb_RoadS = new System.Windows.Forms.RadioButton();
            this.rdb_RoadP = new System.Windows.Forms.RadioButton();
            this.pnl_User = new System.Windows.Forms.Panel();
            this.dbe_Azi = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lab_Azi = new System.Windows.Forms.Label();
            this.brd_Mode.SuspendLayout();
            this.brd_Speed.SuspendLayout();
            this.brd_Time.SuspendLayout();
            this.brd_Point.SuspendLayout();
            
            this.pnl_Map.SuspendLayout();
            this.pnl_Road.SuspendLayout();
            this.pnl_User.SuspendLayout();
            this.SuspendLayout();
            // 
            // brd_Mode
            // 
            resources.ApplyResources(this.brd_Mode, "brd_Mode");
            this.brd_Mode.Controls.Add(this.cbo_Mode);
            this.brd_Mode.FlatAppearance = false;
            this.brd_Mode.Name = "brd_Mode";
            // 
            // cbo_Mode
            // 
            resources.ApplyResources(this.cbo_Mode, "cbo_Mode");
            this.cbo_Mode.Items.Add(resources.GetString("cbo_Mode.Items"));
            this.cbo_Mode.Items.Add(resources.GetString("cbo_Mode.Items1"));
            this.cbo_Mode.Items.Add(resources.GetString("cbo_Mode.Items2"));

            this.cbo_Mode.Items.Add(resources.GetString("cbo_Mode.Items3"));
            this.cbo_Mode.Name = "cbo_Mode";
            this.cbo_Mode.SelectedIndexChanged += new System.EventHandler(this.cbo_Mode_SelectedIndexChanged);
            // 
            // brd_Speed
            // 
            resources.ApplyResources(this.brd_Speed, "brd_Speed");
            this.brd_Speed.Controls.Add(this.ckb_SpeedOpen);
            this.brd_Speed.Controls.Add(this.lab_Speed);
            this.brd_Speed.Controls.Add(this.dbe_Speed);
            this.brd_Speed.FlatAppearance = false;
            this.brd_Speed.Name = "brd_Speed";
            // 
            // ckb_SpeedOpen
            // 
            resources.ApplyResources(this.ckb_SpeedOpen, "ckb_SpeedOpen");
            this.ckb_SpeedOpen.Name = "ckb_SpeedOpen";
            // 
            // lab_Speed
            // 
            resources.ApplyResources(this.lab_Speed, "lab_Speed");
            this.lab_Speed.Name = "lab_Speed";
            // 
            // dbe_Speed
            // 
            resources.ApplyResources(this.dbe_Speed, "dbe_Speed");
            this.dbe_Speed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dbe_Speed.CaptionText = null;
            this.dbe_Speed.data = 0.5D;
            this.dbe_Speed.InputType = QUADATIA.UI.InputType.PositiveDouble;
            this.dbe_Speed.Name = "dbe_Speed";
            this.dbe_Speed.Tag = "速度";
            // 
            // brd_Time
            // 
            resources.ApplyResources(this.brd_Time, "brd_Time");
            this.brd_Time.Controls.Add(this.ckb_TimeOpen);
            this.brd_Time.Controls.Add(this.lab_Time);
            this.brd_Time.Controls.Add(this.dbe_Time);
            this.brd_Time.FlatAppearance = false;
            this.brd_Time.Name = "brd_Time";
            // 
            // ckb_TimeOpen
            // 
            resources.ApplyResources(this.ckb_TimeOpen, "ckb_TimeOpen");
            this.ckb_TimeOpen.Name = "ckb_TimeOpen";
            // 
            // lab_Time
            // 
            resources.ApplyResources(this.lab_Time, "lab_Time");
            this.lab_Time.Name = "lab_Time";
            // 
            // dbe_Time
            // 
            resources.ApplyResources(this.dbe_Time, "dbe_Time");
            this.dbe_Time.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dbe_Time.CaptionText = null;
            this.dbe_Time.data = 3D;
            this.dbe_Time.InputType = QUADATIA.UI.InputType.PositiveDouble;
            this.dbe_Time.Name = "dbe_Time";
            this.dbe_Time.Tag = "时间";
            // 
            // brd_Point
            // 
            resources.ApplyResources(this.brd_Point, "brd_Point");
            this.brd_Point.Controls.Add(this.btn_PointFromGraph);
            this.brd_Point.Controls.Add(this.btn_PointFromList);
            this.brd_Point.Controls.Add(this.btn_PointSwitch);
            this.brd_Point.Controls.Add(this.lab_Longitude);
            this.brd_Point.Controls.Add(this.lab_Latitude);
            this.brd_Point.Controls.Add(this.lab_Location);
            this.brd_Point.Controls.Add(this.dbe_Location);
            this.brd_Point.Controls.Add(this.dbe_Longitude);
            this.brd_Point.Controls.Add(this.dbe_Latitude);
            this.brd_Point.FlatAppearance = false;
            this.brd_Point.Name = "brd_Point";
            this.brd_Point.Click += new System.EventHandler(this.brd_Point_Click);
            // 
            // btn_PointFromGraph
            // 
            resources.ApplyResources(this.btn_PointFromGraph, "btn_PointFromGraph");
            this.btn_PointFromGraph.AsSwitch = false;
            this.btn_PointFromGraph.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_PointFromGraph.ButtonBackground")));
            this.btn_PointFromGraph.ButtonBorder = true;
            this.btn_PointFromGraph.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btn_PointFromGraph.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_PointFromGraph.ButtonBorderWidth = 1;
            this.btn_PointFromGraph.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_PointFromGraph.ButtonTransparanceBackground = false;
            this.btn_PointFromGraph.Checked = false;
            this.btn_PointFromGraph.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_PointFromGraph.FlatApperance = false;
            this.btn_PointFromGraph.Name = "btn_PointFromGraph";
            this.btn_PointFromGraph.Click += new System.EventHandler(this.btn_PointFromGraph_Click);
            // 
            // btn_PointFromList
            // 
            resources.ApplyResources(this.btn_PointFromList, "btn_PointFromList");
            this.btn_PointFromList.AsSwitch = false;
            this.btn_PointFromList.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btn_PointFromList.ButtonBackground")));
            this.btn_PointFromList.ButtonBorder = true;
            this.btn_PointFromList.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btn_PointFromList.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_PointFromList.ButtonBorderWidth = 1;
            this.btn_PointFromList.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_PointFromList.ButtonTransparanceBackground = false;
            this.btn_PointFromList.Checked = false;
            this.btn_PointFromList.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_PointFromList.FlatApperance = false;
            this.btn_PointFromList.Name = "btn_PointFromList";
            this.btn_PointFromList.Click += new System.EventHandler(this.btn_PointFromList_Click);
            // 
            // btn_PointSwitch
            // 
            resources.ApplyResources(this.btn_PointSwitch, "btn_PointSwitch");
            this.btn_PointSwitch.AsSwitch = false;
            this.btn_PointSwitch.ButtonBackground = null;
            this.btn_PointSwitch.ButtonBorder = true;
            this.btn_PointSwitch.ButtonBorderColor = System.Drawing.Color.Gray;
            this.btn_PointSwitch.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btn_PointSwitch.ButtonBorderWidth = 1;
            this.btn_PointSwitch.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btn_PointSwitch.ButtonTransparanceBackground = false;
            this.btn_PointSwitch.Checked = false;
            this.btn_PointSwitch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_PointSwitch.FlatApperance = false;
            this.btn_PointSwitch.Name = "btn_PointSwitch";
            this.btn_PointSwitch.Click += new System.EventHandler(this.OnEnter);
            // 
            // lab_Longitude
            // 
            resources.ApplyResources(this.lab_Longitude, "lab_Longitude");
            this.lab_Longitude.Name = "lab_Longitude";
            // 
            // lab_Latitude
            // 
            resources.ApplyResources(this.lab_Latitude, "lab_Latitude");
            this.lab_Latitude.Name = "lab_Latitude";
            // 
            // lab_Location
            // 
            resources.ApplyResources(this.lab_Location, "lab_Location");
            this.lab_Location.Name = "lab_Location";
            // 
            // dbe_Location
            // 
            resources.ApplyResources(this.dbe_Location, "dbe_Location");
            this.dbe_Location.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dbe_Location.CaptionText = null;
            this.dbe_Location.data = 0D;
            this.dbe_Location.InputType = QUADATIA.UI.InputType.NormalDouble;
            this.dbe_Location.Name = "dbe_Location";
            this.dbe_Location.Tag = "经度";
            // 
            // dbe_Longitude
            // 
            resources.ApplyResources(this.dbe_Longitude, "dbe_Longitude");
            this.dbe_Longitude.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dbe_Longitude.CaptionText = null;
            this.dbe_Longitude.data = 0D;
            this.dbe_Longitude.InputType = QUADATIA.UI.InputType.DMSAngle;
            this.dbe_Longitude.Name = "dbe_Longitude";
            this.dbe_Longitude.Tag = "纬度";
            // 
            // dbe_Latitude
            // 
            resources.ApplyResources(this.dbe_Latitude, "dbe_Latitude");
            this.dbe_Latitude.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dbe_Latitude.CaptionText = null;
            this.dbe_Latitude.data = 0D;
            this.dbe_Latitude.InputType = QUADATIA.UI.InputType.PositiveDouble;
            this.dbe_Latitude.Name = "dbe_Latitude";
            this.dbe_Latitude.Tag = "高程";
            // 
            // rdb_ModeN
            // 
            resources.ApplyResources(this.rdb_ModeN, "rdb_ModeN");
            this.rdb_ModeN.Name = "rdb_ModeN";
            // 
            // rdb_ModeS
            // 
            resources.ApplyResources(this.rdb_ModeS, "rdb_ModeS");
            this.rdb_ModeS.Name = "rdb_ModeS";
            // 
            // rdb_ModeE
            // 
            resources.ApplyResources(this.rdb_ModeE, "rdb_ModeE");
            this.rdb_ModeE.Name = "rdb_ModeE";
            // 
            // rdb_ModeW
            // 
            resources.ApplyResources(this.rdb_ModeW, "rdb_ModeW");
            this.rdb_ModeW.Name = "rdb_ModeW";
            // 
            // pnl_Map
            // 
            resources.ApplyResources(this.pnl_Map, "pnl_Map");
            this.pnl_Map.Controls.Add(this.rdb_ModeN);
            this.pnl_Map.Controls.Add(this.rdb_ModeW);
            this.pnl_Map.Controls.Add(this.rdb_ModeE);
            this.pnl_Map.Controls.Add(this.rdb_ModeS);
            this.pnl_Map.Name = "pnl_Map";
            // 
            // pnl_Road
            // 
            resources.ApplyResources(this.pnl_Road, "pnl_Road");
            this.pnl_Road.Controls.Add(this.rdb_RoadS);
            this.pnl_Road.Controls.Add(this.rdb_RoadP);
            this.pnl_Road.Name = "pnl_Road";
            // 
            // rdb_RoadS
            // 
            resources.ApplyResources(this.rdb_RoadS, "rdb_RoadS");
            this.rdb_RoadS.Name = "rdb_RoadS";
            this.rdb_RoadS.CheckedChanged += new System.EventHandler(this.rdb_Road_CheckedChanged);
            // 
            // rdb_RoadP
            // 
            resources.ApplyResources(this.rdb_RoadP, "rdb_RoadP");
            this.rdb_RoadP.Name = "rdb_RoadP";
            this.rdb_RoadP.CheckedChanged += new System.EventHandler(this.rdb_Road_CheckedChanged);
            // 
            // pnl_User
            // 
            resources.ApplyResources(this.pnl_User, "pnl_User");
            this.pnl_User.Controls.Add(this.dbe_Azi);
            this.pnl_User.Controls.Add(this.lab_Azi);
            this.pnl_User.Name = "pnl_User";
            // 
            // dbe_Azi
            // 
            resources.ApplyResources(this.dbe_Azi, "dbe_Azi");
            this.dbe_Azi.CaptionText = null;
            this.dbe_Azi.data = 0;
            this.dbe_Azi.InputType = default(QUADATIA.UI.InputType);
            this.dbe_Azi.Name = "dbe_Azi";
            this.dbe_Azi.Tag = "航向";
            // 
            // lab_Azi
            // 
            resources.ApplyResources(this.lab_Azi, "lab_Azi");
            this.lab_Azi.Name = "lab_Azi";
            // 
            // ctl_Gps_Demo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnl_Map);
            this.Controls.Add(this.pnl_User);
            this.Controls.Add(this.pnl_Road);
            this.Controls.Add(this.brd_Point);
            this.Controls.Add(this.brd_Time);
            this.Controls.Add(this.brd_Speed);
            this.Controls.Add(this.brd_Mode);
            this.Name = "ctl_Gps_Demo";
            this.brd_Mode.ResumeLayout(false);
            this.brd_Speed.ResumeLayout(false);
            this.brd_Time.ResumeLayout(false);
            this.brd_Point.ResumeLayout(false);
            this.pnl_Map.ResumeLayout(false);
            this.pnl_Road.ResumeLayout(false);
            this.pnl_User.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region label control

        private global::System.ComponentModel.IContainer components;

        private QUADATIA.UI.Controls.BorderedPanel brd_Mode;
        private System.Windows.Forms.ComboBox cbo_Mode;
        private QUADATIA.UI.Controls.BorderedPanel brd_Speed;
        private System.Windows.Forms.CheckBox ckb_SpeedOpen;
        private System.Windows.Forms.Label lab_Speed;
        private QUADATIA.UI.Controls.QUADATIATextBox dbe_Speed;
        private QUADATIA.UI.Controls.BorderedPanel brd_Time;
        private System.Windows.Forms.CheckBox ckb_TimeOpen;
        private System.Windows.Forms.Label lab_Time;
        private QUADATIA.UI.Controls.QUADATIATextBox dbe_Time;
        private QUADATIA.UI.Controls.BorderedPanel brd_Point;
        private QUADATIA.UI.Controls.QUADATIAButton btn_PointFromGraph;
        private QUADATIA.UI.Controls.QUADATIAButton btn_PointFromList;
        private QUADATIA.UI.Controls.QUADATIAButton btn_PointSwitch;
        private System.Windows.Forms.Label lab_Longitude;
        private System.Windows.Forms.Label lab_Latitude;
        private System.Windows.Forms.Label lab_Location;
        private QUADATIA.UI.Controls.QUADATIATextBox dbe_Longitude;
        private QUADATIA.UI.Controls.QUADATIATextBox dbe_Location;
        private QUADATIA.UI.Controls.QUADATIATextBox dbe_Latitude;
        private System.Windows.Forms.RadioButton rdb_ModeN;
        private System.Windows.Forms.RadioButton rdb_ModeS;
        private System.Windows.Forms.RadioButton rdb_ModeE;
        private System.Windows.Forms.RadioButton rdb_ModeW;
        private System.Windows.Forms.Panel pnl_Map;
        private System.Windows.Forms.Panel pnl_Road;
        private System.Windows.Forms.RadioButton rdb_RoadS;
        private System.Windows.Forms.RadioButton rdb_RoadP;
        private System.Windows.Forms.Panel pnl_User;
        private QUADATIA.UI.Controls.QUADATIATextBox dbe_Azi;
        private System.Windows.Forms.Label lab_Azi;

        #endregion
    }
}
