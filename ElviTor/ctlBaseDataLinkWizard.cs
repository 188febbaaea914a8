/*
 * Lets the user edit a base station's data link settings. Initialize loads the link mode, radio
 * channel and power, phone number and server address from Document.EnvironmentSet.QuadatiaBaseSet
 * and Document.GpsQuadatiaMsg.V30CurrentModule into the controls. Setting the combo boxes fires
 * their handlers, which together with RadioChannelVisible decide which panel and fields are
 * visible. GetViewData copies the controls back into the shared settings; it runs on Release,
 * before the link is sent in btnLinkConfig_Click, and before the CORS options dialog opens. It
 * returns false on a rejected or unparsable entry, but fields written before that point stay
 * saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.Coordinate;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Win32;

namespace ElviTor
{
	/// <summary>
	/// Implements IGetViewData through the public GetViewData below, which writes the controls into
	/// the shared settings and reports whether every step succeeded.
	/// </summary>
	public class ctlBaseDataLinkWizard: QUADATIA.UI.Controls.UserControlEx,IGetViewData
	{
		private System.ComponentModel.IContainer components;	
		private System.Windows.Forms.ComboBox cboGprsLink;
		/// <summary>
		/// Page shown in link mode 1 when cboGprsLink is at index 1; it holds the phone number box
		/// txtPHONE.
		/// </summary>
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboLinkMode;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Page for link mode 0 (Radio): the channel box and, for some radio modules, the power
		/// selector.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Page for link mode 2 (SpecialGPRS); it contains only label13.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label13;
		private QUADATIA.UI.Controls.QUADATIATextBox txtPHONE;
		private System.Windows.Forms.Button btnLinkConfig;
		private System.Windows.Forms.Label label11;
        /// <summary>
        /// Page for link mode 1 when cboGprsLink is at index 0 or 2. It holds the server choice,
        /// APN, IP, port, the HDCORS group fields and the send button.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private QUADATIA.UI.Controls.QUADATIAButton btnCORSSettings;
        private QUADATIA.UI.Controls.QUADATIAButton btnCstOption;
		/// <summary>
		/// Server choice: index 0 is HDCORS and index 1 is CNGPS, as mapped in both Initialize and
		/// GetViewData.
		/// </summary>
		private System.Windows.Forms.ComboBox cboJZ;
		private System.Windows.Forms.Label label3;
		private QUADATIA.UI.Controls.QUADATIATextBox txtYS;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPort;
        private QUADATIA.UI.Controls.QUADATIATextBox txtIP;
        private QUADATIA.UI.Controls.QUADATIATextBox txtGROUP_B9;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCODE_B9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Indexes 0, 1 and 2 map to low, medium and high power. It is a DropDown box, so the user
		/// can type text that matches no item.
		/// </summary>
		private System.Windows.Forms.ComboBox cboBaseStationPower;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Radio channel; GetViewData resets any value outside 0 to 99 to 0.
		/// </summary>
		private QUADATIA.UI.Controls.QUADATIATextBox txtChannel;

		public ctlBaseDataLinkWizard()			
		{			
			InitializeComponent();			
		}

		protected override void Initialize()
		{
            base.Initialize();

			// Setting the index fires cboLinkMode_SelectedIndexChanged, which in mode 1 forces
			// cboGprsLink to 0. The next line must come after it so the stored wireless type wins.
			// The combo order matches what GetViewData maps back: 0 Radio, 1 GPRS, 2 SpecialGPRS.
			cboLinkMode.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode;
			cboGprsLink.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Wireless;

            this.txtChannel.data = Document.EnvironmentSet.QuadatiaBaseSet.Channel;

            // The power selector is shown only when the module has left the Initial check status
            // and is of type V30_0, V30_1 or V30_2. GetViewData tests the same condition before
            // reading it.
            if (Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark != V30Module.CheckStatus.Initial && (Document.GpsQuadatiaMsg.V30CurrentModule.Type == V30Module.ModuleType.Type_V30_0 || Document.GpsQuadatiaMsg.V30CurrentModule.Type == V30Module.ModuleType.Type_V30_1 || Document.GpsQuadatiaMsg.V30CurrentModule.Type == V30Module.ModuleType.Type_V30_2))
            {
                label19.Visible = true;
                cboBaseStationPower.Visible = true;
                
                int BaseStationPower = 0;
                
                if (Document.GpsQuadatiaMsg.V30CurrentModule.Power == V30Module.RadioPower.Power_Low)
                {
                    BaseStationPower = 0;
                }
                else if (Document.GpsQuadatiaMsg.V30CurrentModule.Power == V30Module.RadioPower.Power_Medium)
                {
                    BaseStationPower = 1;
                }
                else if (Document.GpsQuadatiaMsg.V30CurrentModule.Power == V30Module.RadioPower.Power_High)
                {
                    BaseStationPower = 2;
                }
                else
                {
                    // Any other power, such as Power_None, gives -1 and leaves the selector blank.
                    // GetViewData then returns false in Radio mode until a power is picked.
                    BaseStationPower = -1;
                }

                if (BaseStationPower >= 0 && BaseStationPower <= 2)
                {
                    cboBaseStationPower.SelectedIndex = BaseStationPower;
                }
                else
                {
                    cboBaseStationPower.Text = string.Empty;
                }

            }
            else
            {
                label19.Visible = false;
                cboBaseStationPower.Visible = false;
            }
			
			
			txtPHONE.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CallNumberString;

			// This runs after the link-mode handlers, so the stored APN replaces the preset
			// ("cmnet" or "CMIOT") that RadioChannelVisible may have written.
			txtYS.Text=Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.ISP;
			txtIP.Text=Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.IPString;
			txtPort.Text=Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Port.ToString();
			
			txtGROUP_B9.Text=Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CityNumberString;
			txtCODE_B9.Text=Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.WorkGroup.ToString();

			// Server values other than these two leave cboJZ at its current selection.
			switch(Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server)
			{
				case(WirelessSetting.ServerType.HDCORS):
					cboJZ.SelectedIndex = 0;
					break;
				case(WirelessSetting.ServerType.CNGPS):
					cboJZ.SelectedIndex = 1;
					break;
			}

			// These labels show the CORS node and user name. They are refreshed again in
			// cboJZ_SelectedIndexChanged and after the CORS options dialog.
			label14.Text = Resources.msg560 + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CorsNodeString;
			label18.Text = Resources.msg561 + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.UserName;
		}
		
		
		/// <summary>
		/// Saves the controls before the base release. A false result from GetViewData is ignored,
		/// so a rejected entry is dropped without notice while earlier fields stay saved.
		/// </summary>
		protected override void Release()
		{			
			GetViewData();
			base.Release();
		}

		/// <summary>
		/// Mode 1 does not set panel3 or panel4 itself. Resetting cboGprsLink to 0, followed by the
		/// final RadioChannelVisible call, chooses between them.
		/// </summary>
		private void cboLinkMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (cboLinkMode.SelectedIndex)
			{
				case 0:
                    cboGprsLink.Visible = false;
                    panel4.Visible = false;
                    panel3.Visible = false;
                    panel2.Visible = false;                    
                    panel1.Visible = true;
					break;

				case 1:
					cboGprsLink.Visible = true;
					panel1.Visible = false;
					panel2.Visible = false;
					// Each switch into mode 1 through this handler starts again from the first
					// wireless type.
					cboGprsLink.SelectedIndex = 0;          
					break;

				case 2:
					cboGprsLink.Visible = false;
					panel2.Visible = true;
					panel4.Visible = false;
                    panel3.Visible = false;
                    panel1.Visible = false;        
					break;

				default:
					cboGprsLink.Visible = false;
					panel4.Visible = false;
                    panel3.Visible = false;
                    panel1.Visible = false;
					break;
			}        
            // Runs for every mode, but RadioChannelVisible acts only when mode 1 is selected.
            RadioChannelVisible();
		}

		private void cboGprsLink_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            RadioChannelVisible();
		}

		/// <summary>
		/// Opens the server address editor with the current APN, IP and port, and copies the edited
		/// values back only on OK. The wait cursor covers building and theming the dialog and is
		/// reset before it is shown.
		/// </summary>
		private void btnCORSSettings_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			frmServerAddressEditor edlg = new frmServerAddressEditor(txtYS.Text,txtIP.Text,txtPort.Text);
			QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ApplyToControl(edlg);
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			edlg.Boss = this;
			if (edlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					txtYS.Text = edlg.APN;
					txtIP.Text = edlg.ServerIP;
					txtPort.Text = edlg.ServerPort;
				}
				catch
				{
					MessageBox.Show(Resources.msg58);
				}
			}
		}

		/// <summary>
		/// Saves the page, then sends WirelessSetting out through
		/// Document.Gps.QuadatiaCmd.SetDataLink. When GetViewData returns false, nothing is sent
		/// and no message appears.
		/// </summary>
		private void btnLinkConfig_Click(object sender, System.EventArgs e)
		{
			if (GetViewData())
			{
				if (!Document.Gps.QuadatiaCmd.SetDataLink(Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting))
				{
					// The failure and success messages here are literal strings, not taken from
					// Resources.
					MessageBox.Show("置数据链路失败");
					return;
				}
				
				MessageBox.Show("置数据链路成功");
			}
		}

		#region "私有方法"
		/// <summary>
		/// 设置端口可视性
		/// </summary>		
		private void RadioChannelVisible()
		{			
			// Outside link mode 1 nothing changes. Index 0 or 2 shows the server page and
			// overwrites txtYS with a preset APN, discarding what was typed; index 1 shows the
			// phone page. An index of -1 matches no case.
			if (cboLinkMode.SelectedIndex == 1)
			{
				switch(cboGprsLink.SelectedIndex)
				{
					case 0:
						cboGprsLink.Visible = true;
						panel3.Visible = true;
						panel1.Visible = false;
						panel4.Visible = false;
						txtYS.Text="cmnet";
						return;
					case 1:
						cboGprsLink.Visible = true;
						panel3.Visible = false;
						panel1.Visible = false;
						panel4.Visible = true;
						return;
					case 2:
						cboGprsLink.Visible = true;
						panel3.Visible = true;
						panel1.Visible = false;
						panel4.Visible = false;
						txtYS.Text="CMIOT";
						return;
				}
			}
		}
		#endregion

		#region "覆盖 UserControlEx 的方法"
		
		/// <summary>
		/// 注册快捷键响应
		/// </summary>
		protected override void RegistAccelerator()
		{			
            // Binds the F key to the same handler as the server address button.
            base.AddKey(btnCORSSettings, Keys.F, new EventHandler(btnCORSSettings_Click));
        }
		#endregion
        
		#region "IGetViewData 成员"		
		
        public bool GetViewData()
        {
            // An index outside 0 to 2, such as -1, leaves DataLinkMode as it was.
            switch (cboLinkMode.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = DataLinKMode.Radio;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = DataLinKMode.GPRS;
                    break;
                case 2:
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = DataLinKMode.SpecialGPRS;
                    break;
            }

            // Stored even when the wireless box is hidden. An unselected box (-1) becomes 255
            // through the unchecked byte cast.
            Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Wireless = (WirelessSetting.WirelessType)(byte)cboGprsLink.SelectedIndex;
            switch (cboJZ.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server = WirelessSetting.ServerType.HDCORS;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server = WirelessSetting.ServerType.CNGPS;
                    break;
            }

            // Steps run in order. Any exception, such as int.Parse on an empty or non-numeric
            // port, returns false, and values already assigned stay saved.
            try
            {
                if (Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode == DataLinKMode.Radio)
                {	
                    this.txtChannel.Text = this.txtChannel.Text;

                    // Example: a channel of 120 becomes 0 and is stored as channel 0.
                    if (this.txtChannel.data < 0 || this.txtChannel.data > 99)
                    {
                        this.txtChannel.data = 0;
                    }

                    Document.EnvironmentSet.QuadatiaBaseSet.Channel = (int)this.txtChannel.data;

                    //无线发射功率设置
                    if (Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark != V30Module.CheckStatus.Initial && (Document.GpsQuadatiaMsg.V30CurrentModule.Type == V30Module.ModuleType.Type_V30_0 || Document.GpsQuadatiaMsg.V30CurrentModule.Type == V30Module.ModuleType.Type_V30_1 || Document.GpsQuadatiaMsg.V30CurrentModule.Type == V30Module.ModuleType.Type_V30_2))
                    {
                        // Blank text means no power was chosen (see Initialize); it returns false
                        // after the channel has already been saved. Typed text that matches no
                        // item has index -1 and stores Power_None.
                        if (!string.IsNullOrEmpty(cboBaseStationPower.Text))
                        {
                            if (cboBaseStationPower.SelectedIndex == 0)
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = V30Module.RadioPower.Power_Low;
                            }
                            else if (cboBaseStationPower.SelectedIndex == 1)
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = V30Module.RadioPower.Power_Medium;
                            }
                            else if (cboBaseStationPower.SelectedIndex == 2)
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = V30Module.RadioPower.Power_High;
                            }
                            else
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = V30Module.RadioPower.Power_None;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Wireless == WirelessSetting.WirelessType.GSM)
                {
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CallNumberString = this.txtPHONE.Text;
                }
                else
                {
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.ISP = this.txtYS.Text;
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.IPString = this.txtIP.Text;
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Port = int.Parse(this.txtPort.Text);

                    // For the HDCORS server the city number must be exactly 7 characters. When it
                    // fails, ISP, IP and port have already been saved.
                    if (Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server == WirelessSetting.ServerType.HDCORS && txtGROUP_B9.Text.Length != 7)
                    {
                        return false;
                    }

                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CityNumberString = this.txtGROUP_B9.Text;
                    // The workgroup is parsed last, so a non-numeric code throws after the city
                    // number has been saved.
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.WorkGroup = int.Parse(this.txtCODE_B9.Text);
                }

            }
            catch
            {
                return false;
            }

            return true;
        }
		
		#endregion 
	
        /// <summary>
        /// The dialog needs APN, IP and port filled in. GetViewData first writes the page into
        /// WirelessSetting before that object is handed to frmCORSSettings. On OK, the labels are
        /// re-read from the document.
        /// </summary>
        private void btnCstOption_Click(object sender, System.EventArgs e) 
        {
			if (txtYS.Text == "" || txtIP.Text == "" || txtPort.Text == "")
			{
				MessageBox.Show(Resources.msg58);
				return;
			}
            GetViewData();
            frmCORSSettings frm = new frmCORSSettings();
            frm.wirelesssettings = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting;
            frm.Boss = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                label14.Text = Resources.msg560 + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CorsNodeString;
                label18.Text = Resources.msg561 + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.UserName;
            }
        }

		/// <summary>
		/// Index 0 (HDCORS) shows the group and code fields and hides the node and user labels and
		/// the options button. Any other index, including -1, shows the CNGPS layout with refreshed
		/// labels.
		/// </summary>
		private void cboJZ_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboJZ.SelectedIndex == 0)
			{

				btnCstOption.Visible = false;
				label9.Visible = true;
				label15.Visible = true;
				txtGROUP_B9.Visible = true;
				txtCODE_B9.Visible = true;
				label14.Visible = false;
				label18.Visible = false;
			}
			else
			{
                btnCstOption.Visible = true;
                label9.Visible = false;
				label15.Visible = false;
				txtGROUP_B9.Visible = false;
				txtCODE_B9.Visible = false;
                label14.Visible = true;
                label18.Visible = true;
                label14.Text = Resources.msg560 + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CorsNodeString;
                label18.Text = Resources.msg561 + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.UserName;
            }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container; the base class runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBaseDataLinkWizard));
			this.cboGprsLink = new System.Windows.Forms.ComboBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPHONE = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.cboLinkMode = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.txtChannel = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.cboBaseStationPower = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.btnLinkConfig = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnCORSSettings = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.btnCstOption = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.cboJZ = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtYS = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtPort = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtIP = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtGROUP_B9 = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtCODE_B9 = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();

			this.cboGprsLink.Items.Add(resources.GetString("cboGprsLink.Items"));
			this.cboGprsLink.Items.Add(resources.GetString("cboGprsLink.Items1"));
			this.cboGprsLink.Items.Add(resources.GetString("cboGprsLink.Items2"));
			resources.ApplyResources(this.cboGprsLink, "cboGprsLink");
			this.cboGprsLink.Name = "cboGprsLink";
            this.cboGprsLink.SelectedIndexChanged += new System.EventHandler(this.cboGprsLink_SelectedIndexChanged);
			this.panel4.Controls.Add(this.label11);
			this.panel4.Controls.Add(this.label5);
			this.panel4.Controls.Add(this.label1);
			this.panel4.Controls.Add(this.txtPHONE);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			this.txtPHONE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtPHONE.CaptionText = null;
			this.txtPHONE.data = 0;
			resources.ApplyResources(this.txtPHONE, "txtPHONE");
			this.txtPHONE.InputType = QUADATIA.UI.InputType.Triple;
			this.txtPHONE.Max = 0;
			this.txtPHONE.Min = 0;
			this.txtPHONE.Name = "txtPHONE";
			this.txtPHONE.Sign = true;
			this.txtPHONE.Tag = "10000000000";
			this.cboLinkMode.Items.Add(resources.GetString("cboLinkMode.Items"));
			this.cboLinkMode.Items.Add(resources.GetString("cboLinkMode.Items1"));
			this.cboLinkMode.Items.Add(resources.GetString("cboLinkMode.Items2"));
			resources.ApplyResources(this.cboLinkMode, "cboLinkMode");
			this.cboLinkMode.Name = "cboLinkMode";
			this.cboLinkMode.SelectedIndexChanged += new System.EventHandler(this.cboLinkMode_SelectedIndexChanged);
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.txtChannel);
			this.panel1.Controls.Add(this.cboBaseStationPower);
			this.panel1.Controls.Add(this.label19);
			this.panel1.Controls.Add(this.label4);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.txtChannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtChannel.CaptionText = "2.40G:0-69;430M:1-15";
			this.txtChannel.data = 0;
			resources.ApplyResources(this.txtChannel, "txtChannel");
			this.txtChannel.InputType = QUADATIA.UI.InputType.UnsignedInteger;
			this.txtChannel.Max = 2147483647;
			this.txtChannel.Min = -2147483648;
			this.txtChannel.Name = "txtChannel";
			this.txtChannel.Sign = true;
			this.txtChannel.Tag = "";
			this.cboBaseStationPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cboBaseStationPower.Items.Add(resources.GetString("cboBaseStationPower.Items"));
			this.cboBaseStationPower.Items.Add(resources.GetString("cboBaseStationPower.Items1"));
			this.cboBaseStationPower.Items.Add(resources.GetString("cboBaseStationPower.Items2"));
			resources.ApplyResources(this.cboBaseStationPower, "cboBaseStationPower");
			this.cboBaseStationPower.Name = "cboBaseStationPower";
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";

			this.panel2.Controls.Add(this.label13);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
            resources.ApplyResources(this.btnLinkConfig, "btnLinkConfig");
            this.btnLinkConfig.Name = "btnLinkConfig";
            this.btnLinkConfig.Click += new System.EventHandler(this.btnLinkConfig_Click);
			this.panel3.Controls.Add(this.btnCORSSettings);
			this.panel3.Controls.Add(this.btnLinkConfig);
			this.panel3.Controls.Add(this.btnCstOption);
			this.panel3.Controls.Add(this.cboJZ);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.txtYS);
            this.panel3.Controls.Add(this.txtPort);
            this.panel3.Controls.Add(this.txtIP);
            this.panel3.Controls.Add(this.txtGROUP_B9);
			this.panel3.Controls.Add(this.txtCODE_B9);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.label10);
			this.panel3.Controls.Add(this.label14);
			this.panel3.Controls.Add(this.label18);
			this.panel3.Controls.Add(this.label15);
			this.panel3.Controls.Add(this.label9);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
            this.btnCORSSettings.AsSwitch = false;
            this.btnCORSSettings.ButtonBackground = null;
            this.btnCORSSettings.ButtonBorder = true;
            this.btnCORSSettings.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCORSSettings.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCORSSettings.ButtonBorderWidth = 1;
            this.btnCORSSettings.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCORSSettings.ButtonTransparanceBackground = false;
            this.btnCORSSettings.Checked = false;
            this.btnCORSSettings.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCORSSettings.FlatApperance = false;
			resources.ApplyResources(this.btnCORSSettings, "btnCORSSettings");
            this.btnCORSSettings.ForeColor = System.Drawing.Color.Black;
			this.btnCORSSettings.Name = "btnCORSSettings";
            this.btnCORSSettings.Click += new System.EventHandler(this.btnCORSSettings_Click);
            this.btnCstOption.AsSwitch = false;
            this.btnCstOption.ButtonBackground = null;
            this.btnCstOption.ButtonBorder = true;
            this.btnCstOption.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCstOption.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCstOption.ButtonBorderWidth = 1;
            this.btnCstOption.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCstOption.ButtonTransparanceBackground = false;
            this.btnCstOption.Checked = false;
            this.btnCstOption.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCstOption.FlatApperance = false;
            resources.ApplyResources(this.btnCstOption, "btnCstOption");
            this.btnCstOption.ForeColor = System.Drawing.Color.Black;
            this.btnCstOption.Name = "btnCstOption";
            this.btnCstOption.Click += new System.EventHandler(this.btnCstOption_Click);
            this.cboJZ.Items.Add(resources.GetString("cboJZ.Items"));
			this.cboJZ.Items.Add(resources.GetString("cboJZ.Items1"));
			resources.ApplyResources(this.cboJZ, "cboJZ");
			this.cboJZ.Name = "cboJZ";
            this.cboJZ.SelectedIndexChanged += new System.EventHandler(this.cboJZ_SelectedIndexChanged);
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.txtYS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtYS.CaptionText = null;
			this.txtYS.data = 0;
			resources.ApplyResources(this.txtYS, "txtYS");
			this.txtYS.InputType = QUADATIA.UI.InputType.Triple;
			this.txtYS.Max = 0;
			this.txtYS.Min = 0;
			this.txtYS.Name = "txtYS";
			this.txtYS.Sign = true;
			this.txtYS.Tag = "HDINTERNET\\グ赋滁」";
			this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtPort.CaptionText = null;
			this.txtPort.data = 0;
			resources.ApplyResources(this.txtPort, "txtPort");
			this.txtPort.InputType = QUADATIA.UI.InputType.UnsignedDouble;
			this.txtPort.Max = double.MaxValue;
			this.txtPort.Min = -2147483648;
			this.txtPort.Name = "txtPort";
			this.txtPort.Sign = true;
			this.txtPort.Tag = "";
			this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtIP.CaptionText = null;
			this.txtIP.data = 0;
			resources.ApplyResources(this.txtIP, "txtIP");
			this.txtIP.InputType = QUADATIA.UI.InputType.Triple;
			this.txtIP.Max = 0;
			this.txtIP.Min = 0;
			this.txtIP.Name = "txtIP";
			this.txtIP.Sign = true;
			this.txtIP.Tag = "1.1.1.1";
			this.txtGROUP_B9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtGROUP_B9.CaptionText = null;
			this.txtGROUP_B9.data = 0;
			resources.ApplyResources(this.txtGROUP_B9, "txtGROUP_B9");
			this.txtGROUP_B9.InputType = QUADATIA.UI.InputType.UnsignedDouble;
			this.txtGROUP_B9.Max = double.MaxValue;
			this.txtGROUP_B9.Min = -2147483648;
			this.txtGROUP_B9.Name = "txtGROUP_B9";
			this.txtGROUP_B9.Sign = true;
			this.txtGROUP_B9.Tag = "1";
			this.txtCODE_B9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCODE_B9.CaptionText = null;
			this.txtCODE_B9.data = 0;
			resources.ApplyResources(this.txtCODE_B9, "txtCODE_B9");
			this.txtCODE_B9.InputType = QUADATIA.UI.InputType.UnsignedDouble;
			this.txtCODE_B9.Max = double.MaxValue;
			this.txtCODE_B9.Min = -2147483648;
			this.txtCODE_B9.Name = "txtCODE_B9";
			this.txtCODE_B9.Sign = true;
			this.txtCODE_B9.Tag = "16001";
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.cboGprsLink);
			this.Controls.Add(this.cboLinkMode);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label2);
			resources.ApplyResources(this, "$this");
			this.Name = "ctlBaseDataLinkWizard";
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
