/*
 * A modal editor for a stored survey point, used both when adding a new point and when editing an
 * existing one. Callers get the single shared form through Instance, set IsEdit, and call
 * ShowDialog(pt, boss). Initialize fills the fields from the point and from Document.SurveySet. OK
 * writes the name, station and description back, corrects the ellipsoidal height for a changed
 * antenna height, and recomputes plane coordinates with Document.BLH2XYh. In add mode it also
 * updates the next point ID, the default description and the pole height in the shared settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmSectionPointEditor : FormEx
    {
        private QUADATIA.Data.StorePoint _EditPoint;
        private bool _IsEdit;
        private static frmSectionPointEditor _instance;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_CurXYZ;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label_pointType;
        private System.Windows.Forms.Label label_geoidName;
        private System.Windows.Forms.CheckBox checkBox_UseProjStation;
        private QUADATIATextBox quadatiaTextBox_Name;
        private QUADATIATextBox quadatiaTextBox_Station;
        private QUADATIATextBox quadatiaTextBox_Description;
        private QUADATIAButton quadatiaButton_Cancel;
        private QUADATIAButton quadatiaButton_OK;
        private QUADATIATextBox quadatiaTextBox_AntennaH;
        private System.Windows.Forms.Label label9;
        private QUADATIAButton quadatiaButton_AntManager;
        private System.Windows.Forms.Label label_XYZCaption;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Creates the form on first access and returns the same object afterwards; because the
        /// constructor is private, every caller shares EditPoint and IsEdit, so IsEdit must be set
        /// before each show.
        /// </summary>
        public static frmSectionPointEditor Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmSectionPointEditor();
                }
                return _instance;
            }
        }

        public QUADATIA.Data.StorePoint EditPoint
        {
            get { return _EditPoint; }
            set { _EditPoint = value; }
        }

        /// <summary>
        /// 编辑模式
        /// </summary>
        public bool IsEdit
        {
            get { return _IsEdit; }
            set { _IsEdit = value; }
        }

        public string LabelCaption
        {
            set { label_XYZCaption.Text = value; }
            get { return label_XYZCaption.Text; }
        }

        /// <summary>
        /// KeepWhenClosing is set here, and Instance hands out this same object on every call.
        /// </summary>
        private frmSectionPointEditor()
        {
            this.InitializeComponent();
            this.KeepWhenClosing = true;
        }

        /// <summary>
        /// Dereferences EditPoint throughout, so a point must be assigned before the form is shown.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            this.quadatiaTextBox_Name.Text = EditPoint.PointName;
            // Editing shows the point's own description; adding shows the description last used
            // when adding.
            this.quadatiaTextBox_Description.Text = IsEdit ? EditPoint.Description : Document.SurveySet.PointDescription;
            
            // The antenna manager is available only when adding.
            this.quadatiaButton_AntManager.Enabled = !IsEdit;
            // Shows antenna height without the current antenna's phase offset, e.g. AntHeight
            // 1.800 and PhaseOffset 0.100 show 1.700; OK adds the offset back.
            this.quadatiaTextBox_AntennaH.data = this.EditPoint.AntHeight-Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
            ////初始化里程框
            this.checkBox_UseProjStation.Checked = !IsEdit && Document.SurveySet.IsUseCurrentMileAsPointStation;
            // In edit mode the checkbox is always unchecked; changing Checked raises
            // CheckStateChanged and runs its handler.
            if (this._IsEdit)
            {
                this.quadatiaTextBox_Station.Text = this._EditPoint.Station.ToString();
            }
            else//添加点时
            {
                // Only new points are bound-checked, and a point outside the area only produces a
                // warning; it is still accepted.
                if(Document.SurveySet.WorkingArea.BoundCheck)
                {
                    if(!Document.SurveySet.WorkingArea.Contains(this._EditPoint.Xyh.x, this._EditPoint.Xyh.y))
                    {
                        System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.WARNING_POINTNOTINWORKINGAREA);
                    }
                }
            }

            // The checkbox is shown only when adding.
            this.checkBox_UseProjStation.Visible = !IsEdit;
            //显示 坐标
            this.textBox_CurXYZ.Text = ElviTor.Properties.Resources.INFO_SURVEYPT_COORD
                +this.EditPoint.Xyh.x.ToString("0.000")
                +ElviTor.Properties.Resources.SYMBOL_ENVELOPE
                +this.EditPoint.Xyh.y.ToString("0.000")
                +ElviTor.Properties.Resources.SYMBOL_ENVELOPE
                +this.EditPoint.Xyh.h.ToString("0.000")
                +ElviTor.Properties.Resources.SYMBOL_BRACKETS1
                +this.EditPoint.Xrms.ToString("0.000")
                +ElviTor.Properties.Resources.SYMBOL_ENVELOPE
                +this.EditPoint.Yrms.ToString("0.000")
                +ElviTor.Properties.Resources.SYMBOL_ENVELOPE
                +this.EditPoint.Hrms.ToString("0.000")
                +ElviTor.Properties.Resources.SYMBOL_BRACKETS2+"\r\n"

                //显示BLH
                +ElviTor.Properties.Resources.INFO_SURVEYPT_BLH
                +QUADATIA.Data.Dms.ToString(this.EditPoint.Blh84.B,QUADATIA.Data.Dms.StringType.anot_colon,true,true) + ElviTor.Properties.Resources.SYMBOL_COMMA
                +QUADATIA.Data.Dms.ToString(this.EditPoint.Blh84.L,QUADATIA.Data.Dms.StringType.anot_colon,true,false) + ElviTor.Properties.Resources.SYMBOL_COMMA
                +this.EditPoint.Blh84.H.ToString("0.000")+"\r\n"
                //显示解类型
                +ElviTor.Properties.Resources.INFO_SURVEYPT_SOLUTION
                +QUADATIA.Data.Info.TypeToExplaination(this.EditPoint.Solution)
                +"\r\n"
                +ElviTor.Properties.Resources.INFO_CO2B3_YEAR
                +this.EditPoint.StoreTime[1]

                +ElviTor.Properties.Resources.INFO_SURVEYPT_SVSNUM+
                                this._EditPoint.Svs.ToString()+ElviTor.Properties.Resources.SYMBOL_BRACKETS1
                  +this._EditPoint.Pdop.ToString();
            // Copies the checkbox back to the shared setting, so opening in edit mode turns
            // IsUseCurrentMileAsPointStation off.
            Document.SurveySet.IsUseCurrentMileAsPointStation = this.checkBox_UseProjStation.Checked;
            // When on, the station is taken from RoadProjectionStation with three decimals and
            // locked. Otherwise the field is editable: adding prefills RoadStakePtSamplingStation,
            // and editing keeps the point's own Station.
            if (Document.SurveySet.IsUseCurrentMileAsPointStation)
            {
                this.quadatiaTextBox_Station.Text = Document.SurveySet.RoadProjectionStation.ToString("0.000");
                this.quadatiaTextBox_Station.Enabled = false;
            }
            else
            {
                this.quadatiaTextBox_Station.Enabled = true;
                if (!this._IsEdit)
                {
                    this.quadatiaTextBox_Station.Text = Document.SurveySet.RoadStakePtSamplingStation.ToString("0.000");
                }
            }
                
            
        }

        /// <summary>
        /// 点击确定
        /// </summary>
        private void quadatiaButton_OK_Click(object sender, System.EventArgs e)
        {
            // Only name and antenna height text are required; station and description may be
            // empty.
            if (this.quadatiaTextBox_AntennaH.Text == string.Empty ||
                this.quadatiaTextBox_Name.Text == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(ElviTor.Properties.Resources.WARNING_INSUFFICIENT_DATA);
                return;
            }

            this.EditPoint.PointName = this.quadatiaTextBox_Name.Text;
            // An empty or unparsable station is stored as 0.0 instead of raising an error.
            try
            {
                this.EditPoint.Station = double.Parse(this.quadatiaTextBox_Station.Text);
            }
            catch
            {
                this.EditPoint.Station=0.0;
            }
            
            this.EditPoint.Description = this.quadatiaTextBox_Description.Text;
            // New H = H + (old AntHeight − (entered + offset)). Must run before AntHeight is
            // updated, because it needs the old value. Example: AntHeight 1.800, offset 0.100,
            // entered 1.500 gives a rise of 0.200, so a shorter pole raises the ground height.
            this.EditPoint.Blh84.H = this.EditPoint.Blh84.H + (this.EditPoint.AntHeight - this.quadatiaTextBox_AntennaH.data - Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset);
            //而重算坐标
            Document.BLH2XYh(this.EditPoint.Blh84, ref this.EditPoint.Xyh);
            
            //更新天线高
            this.EditPoint.AntHeight = this.quadatiaTextBox_AntennaH.data+Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
            // Add mode only: ParseName writes the typed name's ID and family parts into SurveySet.
            // If it yields ID 12, PointID becomes 13.
            if (!this.IsEdit)
            {
                Document.ParseName(this.quadatiaTextBox_Name.Text, out Document.SurveySet.PointID, out Document.SurveySet.PointFamilyName);
                //避免点名生成名称后+1
                Document.SurveySet.PointID++;
                Document.SurveySet.PointDescription = this.quadatiaTextBox_Description.Text;
                // The pole height is stored without the phase offset, in the same form the text
                // box shows.
                Document.EnvironmentSet.AntCurrent.PoleVerticalHeight = this.quadatiaTextBox_AntennaH.data;
            }
            
            this.DialogResult = DialogResult.OK;
        }

        private void quadatiaButton_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching any field of EditPoint.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 从外面显示编辑控件的窗口
        /// </summary>
        public DialogResult ShowDialog(QUADATIA.Data.StorePoint pt, Control boss)
        {
            // Point and owner are assigned before the base ShowDialog, so the form has the point
            // when its fields are filled.
            this._EditPoint = pt;
            this.Boss = boss;
            return this.ShowDialog();
        }

        private void checkBox_UseProjStation_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike Initialize, unchecking does not restore a sampling station; the field keeps
            // the projection value and becomes editable.
            Document.SurveySet.IsUseCurrentMileAsPointStation = this.checkBox_UseProjStation.Checked;
            if (Document.SurveySet.IsUseCurrentMileAsPointStation)
            {
                this.quadatiaTextBox_Station.Text = Document.SurveySet.RoadProjectionStation.ToString("0.000");
                this.quadatiaTextBox_Station.Enabled = false;
            }
            else
            {
                this.quadatiaTextBox_Station.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the antenna manager button and the A key. It opens ctlAntennaManager in a
        /// frmFrame owned by this form, and on OK reloads the height text from PoleVerticalHeight
        /// with three decimals.
        /// </summary>
        private void label_pointType_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only building the controls, not the time the dialog is open.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            ctlAntennaManager mt = new ctlAntennaManager();
            frmFrame fm = new frmFrame(mt);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            fm.Boss = this;
            if (fm.ShowDialog() == DialogResult.OK)
            {
                this.quadatiaTextBox_AntennaH.Text = Document.EnvironmentSet.AntCurrent.PoleVerticalHeight.ToString("0.000");
            }
        }

        protected override void RegistAccelerator()
        {
            // A opens the antenna manager, Space and Return confirm, and Escape cancels, all
            // through FormEx.AddKey.
            base.AddKey(this.quadatiaButton_AntManager, Keys.A, new EventHandler(label_pointType_Click));
            base.AddKey(this.quadatiaButton_OK, Keys.Space, new EventHandler(quadatiaButton_OK_Click));
            base.AddKey(this.quadatiaButton_OK, Keys.Return, new EventHandler(quadatiaButton_OK_Click));
            base.AddKey(this.quadatiaButton_Cancel, Keys.Escape, new EventHandler(quadatiaButton_Cancel_Click));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSectionPointEditor));
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_CurXYZ = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label_pointType = new System.Windows.Forms.Label();
            this.label_geoidName = new System.Windows.Forms.Label();
            this.checkBox_UseProjStation = new System.Windows.Forms.CheckBox();
            this.quadatiaTextBox_Name = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.quadatiaTextBox_Station = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.quadatiaTextBox_Description = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.quadatiaButton_Cancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaButton_OK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.quadatiaTextBox_AntennaH = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.quadatiaButton_AntManager = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label_XYZCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            resources.ApplyResources(this.label_Name, "label_Name");
            this.label_Name.Name = "label_Name";
            // 
            // textBox_CurXYZ
            // 
            resources.ApplyResources(this.textBox_CurXYZ, "textBox_CurXYZ");
            this.textBox_CurXYZ.Name = "textBox_CurXYZ";
            this.textBox_CurXYZ.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label_pointType
            // 
            resources.ApplyResources(this.label_pointType, "label_pointType");
            this.label_pointType.Name = "label_pointType";
            // 
            // label_geoidName
            // 
            resources.ApplyResources(this.label_geoidName, "label_geoidName");
            this.label_geoidName.Name = "label_geoidName";
            // 
            // checkBox_UseProjStation
            // 
            resources.ApplyResources(this.checkBox_UseProjStation, "checkBox_UseProjStation");
            this.checkBox_UseProjStation.Name = "checkBox_UseProjStation";
            this.checkBox_UseProjStation.CheckStateChanged += new System.EventHandler(this.checkBox_UseProjStation_CheckedChanged);
            // 
            // quadatiaTextBox_Name
            // 
            resources.ApplyResources(this.quadatiaTextBox_Name, "quadatiaTextBox_Name");
            this.quadatiaTextBox_Name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.quadatiaTextBox_Name.CaptionText = "";
            this.quadatiaTextBox_Name.data = 0D;
            this.quadatiaTextBox_Name.InputType = QUADATIA.UI.InputType.Text_ANSI;
            this.quadatiaTextBox_Name.Name = "quadatiaTextBox_Name";
            this.quadatiaTextBox_Name.Tag = "_CaptionText:名称";
            // 
            // quadatiaTextBox_Station
            // 
            resources.ApplyResources(this.quadatiaTextBox_Station, "quadatiaTextBox_Station");
            this.quadatiaTextBox_Station.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.quadatiaTextBox_Station.CaptionText = "";
            this.quadatiaTextBox_Station.data = 0D;
            this.quadatiaTextBox_Station.InputType = QUADATIA.UI.InputType.Double;
            this.quadatiaTextBox_Station.Name = "quadatiaTextBox_Station";
            this.quadatiaTextBox_Station.Tag = "_CaptionText:桩号";
            // 
            // quadatiaTextBox_Description
            // 
            resources.ApplyResources(this.quadatiaTextBox_Description, "quadatiaTextBox_Description");
            this.quadatiaTextBox_Description.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.quadatiaTextBox_Description.CaptionText = "";
            this.quadatiaTextBox_Description.data = 0D;
            this.quadatiaTextBox_Description.InputType = QUADATIA.UI.InputType.Text_ANSI;
            this.quadatiaTextBox_Description.Name = "quadatiaTextBox_Description";
            this.quadatiaTextBox_Description.Tag = "_CaptionText:描述";
            // 
            // quadatiaButton_Cancel
            // 
            resources.ApplyResources(this.quadatiaButton_Cancel, "quadatiaButton_Cancel");
            this.quadatiaButton_Cancel.AsSwitch = false;
            this.quadatiaButton_Cancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton_Cancel.ButtonBackground")));
            this.quadatiaButton_Cancel.ButtonBorder = true;
            this.quadatiaButton_Cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton_Cancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton_Cancel.ButtonBorderWidth = 1;
            this.quadatiaButton_Cancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton_Cancel.ButtonTransparanceBackground = true;
            this.quadatiaButton_Cancel.Checked = false;
            this.quadatiaButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton_Cancel.FlatApperance = false;
            this.quadatiaButton_Cancel.ForeColor = System.Drawing.Color.White;
            this.quadatiaButton_Cancel.Name = "quadatiaButton_Cancel";
            this.quadatiaButton_Cancel.Tag = "alt+esc";
            this.quadatiaButton_Cancel.Click += new System.EventHandler(this.quadatiaButton_Cancel_Click);
            // 
            // quadatiaButton_OK
            // 
            resources.ApplyResources(this.quadatiaButton_OK, "quadatiaButton_OK");
            this.quadatiaButton_OK.AsSwitch = false;
            this.quadatiaButton_OK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("quadatiaButton_OK.ButtonBackground")));
            this.quadatiaButton_OK.ButtonBorder = true;
            this.quadatiaButton_OK.ButtonBorderColor = System.Drawing.Color.White;
            this.quadatiaButton_OK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton_OK.ButtonBorderWidth = 1;
            this.quadatiaButton_OK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton_OK.ButtonTransparanceBackground = true;
            this.quadatiaButton_OK.Checked = false;
            this.quadatiaButton_OK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton_OK.FlatApperance = false;
            this.quadatiaButton_OK.ForeColor = System.Drawing.Color.White;
            this.quadatiaButton_OK.Name = "quadatiaButton_OK";
            this.quadatiaButton_OK.Tag = "Alt+Enter";
            this.quadatiaButton_OK.Click += new System.EventHandler(this.quadatiaButton_OK_Click);
            // 
            // quadatiaTextBox_AntennaH
            // 
            resources.ApplyResources(this.quadatiaTextBox_AntennaH, "quadatiaTextBox_AntennaH");
            this.quadatiaTextBox_AntennaH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.quadatiaTextBox_AntennaH.CaptionText = "";
            this.quadatiaTextBox_AntennaH.data = 0D;
            this.quadatiaTextBox_AntennaH.InputType = QUADATIA.UI.InputType.Double;
            this.quadatiaTextBox_AntennaH.Name = "quadatiaTextBox_AntennaH";
            this.quadatiaTextBox_AntennaH.Tag = "_CaptionText:天线高";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // quadatiaButton_AntManager
            // 
            resources.ApplyResources(this.quadatiaButton_AntManager, "quadatiaButton_AntManager");
            this.quadatiaButton_AntManager.AsSwitch = false;
            this.quadatiaButton_AntManager.ButtonBackground = null;
            this.quadatiaButton_AntManager.ButtonBorder = true;
            this.quadatiaButton_AntManager.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton_AntManager.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton_AntManager.ButtonBorderWidth = 1;
            this.quadatiaButton_AntManager.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton_AntManager.ButtonTransparanceBackground = true;
            this.quadatiaButton_AntManager.Checked = false;
            this.quadatiaButton_AntManager.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton_AntManager.FlatApperance = false;
            this.quadatiaButton_AntManager.Name = "quadatiaButton_AntManager";
            this.quadatiaButton_AntManager.Click += new System.EventHandler(this.label_pointType_Click);
            // 
            // label_XYZCaption
            // 
            resources.ApplyResources(this.label_XYZCaption, "label_XYZCaption");
            this.label_XYZCaption.Name = "label_XYZCaption";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // frmSectionPointEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label_XYZCaption);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.quadatiaButton_AntManager);
            this.Controls.Add(this.quadatiaButton_Cancel);
            this.Controls.Add(this.quadatiaButton_OK);
            this.Controls.Add(this.quadatiaTextBox_AntennaH);
            this.Controls.Add(this.quadatiaTextBox_Description);
            this.Controls.Add(this.quadatiaTextBox_Station);
            this.Controls.Add(this.quadatiaTextBox_Name);
            this.Controls.Add(this.checkBox_UseProjStation);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_CurXYZ);
            this.Controls.Add(this.label_geoidName);
            this.Controls.Add(this.label_pointType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmSectionPointEditor";
            this.ResumeLayout(false);

        }
    }
}
