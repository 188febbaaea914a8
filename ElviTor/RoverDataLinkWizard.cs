/*
 * Edits a rover's data-link settings held in Document.EnvironmentSet.QuadatiaRoverSet and its
 * WirelessSetting. Initialize copies the stored values into the controls. The SelectedIndexChanged
 * handlers of cboGPRS, cboRadio and cboNet then show or hide the panels for each mode. GetViewData
 * writes the controls back and returns whether the input passed its checks. Release, the quick
 * settings button and btnSet all call GetViewData first, so the stored settings match the screen
 * before a dialog opens or SetDataLink sends them.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using ElviTor.Properties;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using System.Net;

namespace ElviTor
{
    public class RoverDataLinkWizard : UserControlEx, IGetViewData
    {
        private System.ComponentModel.IContainer components;
        private ComboBox cboRadio;
        /// <summary>
        /// Holds the call number fields; RefreshWirelessPanels shows it only for cboRadio index 1
        /// while cboGPRS is at index 1.
        /// </summary>
        private Panel hwl;
        private Label lblCallNumber;
        private ComboBox cboGPRS;
        private Label lblGPRS;
        /// <summary>
        /// Holds the channel fields; shown only when cboGPRS is at index 0.
        /// </summary>
        private Panel RadioSet;
        private Label lblChannel;
        /// <summary>
        /// Holds the server fields and buttons, btnSet included; shown for cboRadio index 0 or 2 in
        /// GPRS mode.
        /// </summary>
        private Panel Idle3;
        private Label lblIP;
        private Label lblPort;
        private Label lblWorkGroup;
        private Label lblCityNumber;
        private Label lblCallTip;
        /// <summary>
        /// Contains only the CDMA tip label; shown only for cboGPRS index 2.
        /// </summary>
        private Panel cmdSet;
        private Label lblCdmaTip;
        private QUADATIATextBox txtIP;
        private QUADATIATextBox txtCityNumber;
        private QUADATIATextBox txtWorkGroup;
        private QUADATIATextBox txtAPN;
        private QUADATIATextBox txtCallNumber;
        private ComboBox cboNet;
        private Label lblCallType;
        private QUADATIAButton btnQuickSettings;
        private Label lblNodeString;
        private Label lblUserBlock;
        private QUADATIAButton btnCommonServerWizard;
        private QUADATIATextBox txtPort;
        private Label lblAPN;
        private Button btnSet;
        private Label lblChannelRange;
        private QUADATIATextBox txtChannel;

        public RoverDataLinkWizard()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The Tag is 0 when GpsQuadatiaMsg.IsUsingSC is set, otherwise 4.
            txtIP.Tag = Document.GpsQuadatiaMsg.IsUsingSC ? 0 : 4;
            // The enum value is used directly as the index, so its order must match the cboGPRS
            // items (0 radio, 1 GPRS, 2 CDMA, as GetViewData maps them back). The assignment runs
            // ComSetting_SelectedIndexChanged, which forces cboRadio to 0 in GPRS mode, so the
            // stored wireless type must be set on the next line, after it.
            cboGPRS.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode; 
            cboRadio.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Wireless;
            txtChannel.data = Document.EnvironmentSet.QuadatiaRoverSet.Channel;
            
            // These texts are set after the combo selections because RefreshWirelessPanels puts a
            // default APN into txtAPN for cboRadio index 0 or 2; loading ISP here keeps the stored
            // value.
            txtCallNumber.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CallNumberString;
            txtAPN.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.ISP;
            txtIP.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.IPString;
            txtPort.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Port.ToString();

            txtCityNumber.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CityNumberString;
            txtWorkGroup.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.WorkGroup.ToString();
            // A Server value other than these two leaves cboNet unselected, so its handler does
            // not run and GetViewData later leaves Server unchanged.
            switch (Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server)
            {
                case WirelessSetting.ServerType.SearchAuto:
                    cboNet.SelectedIndex = 0;
                    break;
                case WirelessSetting.ServerType.ServerAssigned:
                    cboNet.SelectedIndex = 1;
                    break;
            }
            lblNodeString.Text = Resources.NodeString + Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString;
            lblUserBlock.Text = Resources.UserBlock + Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserName;
        }

        /// <summary>
        /// The result of GetViewData is ignored, so the page is released even when a check fails;
        /// fields written before the failing check stay written.
        /// </summary>
        protected override void Release()
        {
            GetViewData();
            base.Release();
        }

        /// <summary>
        /// Handler for cboGPRS. It calls RefreshWirelessPanels at the end, so the GPRS panels
        /// update even when cboRadio was already at 0 and forcing it to 0 raised no event.
        /// </summary>
        private void ComSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboGPRS.SelectedIndex)
            {
                case 0:  //无线电台
                    cboRadio.Visible = false;
                    hwl.Visible = false;
                    Idle3.Visible = false;
                    cmdSet.Visible = false;
                    RadioSet.Visible = true;
                    break;
                case 1:  //GPRS
                    cboRadio.Visible = true;
                    RadioSet.Visible = false;
                    cmdSet.Visible = false;
                    cboRadio.SelectedIndex = 0;   //GPRS的时候强制要改回GSM这种模式
                    break;
                case 2:  //CMDA
                    cboRadio.Visible = false;
                    cmdSet.Visible = true;
                    RadioSet.Visible = false;
                    hwl.Visible = false;
                    Idle3.Visible = false;
                    break;
                // Reached for index -1, that is, no selection.
                default:
                    cboRadio.Visible = false;
                    RadioSet.Visible = false;
                    hwl.Visible = false;
                    Idle3.Visible = false;
                    break;
            }
            
            RefreshWirelessPanels();
        }

        private void cboRadio_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshWirelessPanels();
        }

        /// <summary>
        /// Works only in GPRS mode (cboGPRS index 1). cboRadio index 0 or 2 shows the server panel
        /// and replaces any typed APN with a default from resources. Index 1 shows the call number
        /// panel instead. Any other index returns with the visibility unchanged.
        /// </summary>
        private void RefreshWirelessPanels()
        {
            if (cboGPRS.SelectedIndex != 1)
                return;
            switch (cboRadio.SelectedIndex)
            {
                default:
                    return;
                case 0:
                    cboRadio.Visible = true;
                    Idle3.Visible = true;
                    RadioSet.Visible = false;
                    hwl.Visible = false;
                    txtAPN.Text = Resources.a7is1ANHED3En7;
                    break;
                case 1:
                    cboRadio.Visible = true;
                    Idle3.Visible = false;
                    RadioSet.Visible = false;
                    hwl.Visible = true;
                    break;
                case 2:
                    cboRadio.Visible = true;
                    Idle3.Visible = true;
                    RadioSet.Visible = false;
                    hwl.Visible = false;
                    txtAPN.Text = Resources.pap8oHWD3Eo1m3E;
                    break;
            }
        }

        /// <summary>
        /// Index 0 shows the city number and work group inputs. Any other index shows the node and
        /// user labels instead, rebuilt from the stored CorsNodeString and UserName, together with
        /// the quick settings button.
        /// </summary>
        private void cboNet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboNet.SelectedIndex == 0)
            {
                btnQuickSettings.Visible = false;
                lblCityNumber.Visible = true;
                lblWorkGroup.Visible = true;
                txtCityNumber.Visible = true;
                txtWorkGroup.Visible = true;
                lblNodeString.Visible = false;
                lblUserBlock.Visible = false;
            }
            else
            {
                btnQuickSettings.Visible = true;
                lblCityNumber.Visible = false;
                lblWorkGroup.Visible = false;
                txtCityNumber.Visible = false;
                txtWorkGroup.Visible = false;
                lblNodeString.Visible = true;
                lblUserBlock.Visible = true;
                lblNodeString.Text = Resources.NodeString + Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString;
                lblUserBlock.Text = Resources.UserBlock + Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserName;
            }
        }

        private void btnQuickSettings_Click(object sender, EventArgs e)
        {
            // APN, IP and port must all be non-empty before the settings are saved and the CORS
            // dialog opens.
            if (txtAPN.Text == "" || txtIP.Text == "" || txtPort.Text == "")
            {
                MessageBox.Show(Resources.Component_do_not_exist);
                return;
            }
            // Saves the screen into WirelessSetting first, so the dialog gets the current values;
            // the return value is not checked.
            GetViewData();
            frmCORSSettings cORSettings = new frmCORSSettings();
            cORSettings.wirelesssettings = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting;
            cORSettings.Boss = this;
            if (cORSettings.ShowDialog() == DialogResult.OK)
            {
                // After OK the labels are read again from the stored settings rather than from the
                // dialog.
                lblNodeString.Text = Resources.NodeString + Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString;
                lblUserBlock.Text = Resources.UserBlock + Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserName;
            }
        }

        private void btnCommonServerWizard_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the editor's construction, which takes the current APN,
            // IP and port text.
            Cursor.Current = Cursors.WaitCursor;
            frmServerAddressEditor frmServerAddressEditor = new frmServerAddressEditor(txtAPN.Text, txtIP.Text, txtPort.Text);
            Cursor.Current = Cursors.Default;
            QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ApplyToControl(frmServerAddressEditor);
            frmServerAddressEditor.Boss = this;
            if (frmServerAddressEditor.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Only the text boxes change here; nothing is stored until GetViewData runs.
                    // If reading the editor's values throws, the resource message is shown.
                    txtAPN.Text = frmServerAddressEditor.APN;
                    txtIP.Text = frmServerAddressEditor.ServerIP;
                    txtPort.Text = frmServerAddressEditor.ServerPort;
                }
                catch
                {
                    MessageBox.Show(Resources.Component_do_not_exist);
                }
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // SetDataLink is called only when GetViewData accepted the input.
            if (GetViewData())
            {
                // The message choice is inverted against the return value: false from SetDataLink
                // shows SuccessReceiverTypeChanged, and true shows TobaseSetting.
                if (!Document.Gps.QuadatiaCmd.SetDataLink(Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting))
                {
                    // Removes a full-width exclamation mark after "OK" in the resource text.
                    MessageBox.Show(Resources.SuccessReceiverTypeChanged.Replace("OK！", "OK"));
                }
                else
                {
                    MessageBox.Show(Resources.TobaseSetting);
                }
            }
        }

        protected override void RegistAccelerator()
        {
            // Binds the F and N keys to the two server buttons; btnSet has no accelerator.
            AddKey(this.btnCommonServerWizard, Keys.F, new EventHandler(this.btnCommonServerWizard_Click));
            AddKey(this.btnQuickSettings, Keys.N, new EventHandler(this.btnQuickSettings_Click));
        }

        //从本页的可视化参数恢复到正确的全局参数值
        public bool GetViewData()
        {
            // An index outside 0 to 2, such as -1 for no selection, leaves DataLinkMode unchanged.
            switch (cboGPRS.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = DataLinKMode.RadioMode;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = DataLinKMode.GPRSMode;
                    break;
                case 2:
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = DataLinKMode.CDMAMode;
                    break;
            }
            // Goes through byte, so in the default unchecked context an index of -1 becomes 255
            // before the enum cast.
            Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Wireless = (WirelessSetting.WirelessType)(byte)cboRadio.SelectedIndex;


            switch (cboNet.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server = WirelessSetting.ServerType.SearchAuto;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server = WirelessSetting.ServerType.ServerAssigned;
                    //2011-12-5增加，如NTRIP模式且已经是服务器指定自己输入的IP，就强制要求输出GPGGA语句！
                    if (Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode == DataLinKMode.GPRSMode &&
                        Document.EnvironmentSet.OemRoverSet.GgaNeed == false)
                    {
                        // Applied only when GGA output is off, so an interval set earlier is kept;
                        // otherwise output is turned on with an interval of 5.
                        Document.EnvironmentSet.OemRoverSet.GgaNeed = true;
                        Document.EnvironmentSet.OemRoverSet.GgaInterval = 5;
                    }
                    break;
            }
            // Any exception in this block, such as int.Parse on a non-numeric work group, returns
            // false without a message.
            try
            {
                // The first branch tests the mode just written. The second tests the wireless type
                // from cboRadio, not DataLinkMode, so CDMAMode with another wireless type takes
                // the last branch.
                if (Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode == DataLinKMode.RadioMode)
                {
                    //电台
                    this.txtChannel.Text = this.txtChannel.Text;
                    // Only 0 to 99 is kept; 120 or -3 is stored as 0.
                    if (txtChannel.data < 0 || txtChannel.data > 99) 
                        txtChannel.data = 0;
                    // txtChannel holds a double, and the cast truncates, so 12.7 is stored as 12.
                    Document.EnvironmentSet.QuadatiaRoverSet.Channel = (int)txtChannel.data;
                }
                else if (Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Wireless == WirelessSetting.WirelessType.CDMA)
                {
                    //CDMA
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CallNumberString = txtCallNumber.Text; 
                }
                else 
                {
                    //中国移动GPRS
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.ISP = txtAPN.Text; 
                    // Parse succeeds only for a literal address and then clears UseUrl. A host
                    // name throws. Without IsUsingSC in the Gps command settings, that shows a
                    // message and returns false; with it, saving continues and UseUrl keeps its
                    // earlier value.
                    try
                    {
                        System.Net.IPAddress iPAddress;
                        iPAddress = System.Net.IPAddress.Parse(txtIP.Text); 
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UseUrl = false;;
                    }
                    catch
                    {
                        //2013-11-17 增加无商业版权的时候，可以强制使用NTRIP，当前不判断URL和域名！
                        if (!Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.IsUsingSC)
                        {
                            MessageBox.Show(ElviTor.Properties.Resources.域名);
                            return false;  //2009-8-12补充
                        }
                    }
                            
                    // Stored as typed, even when it was not a literal address.
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.IPString = txtIP.Text;
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Port = (int)txtPort.data;
                    if (Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server == WirelessSetting.ServerType.SearchAuto)
                    {
                         // Only the length is checked: "1234567" passes, "123456" fails. By then
                         // ISP, IP and port have already been written.
                         if (txtCityNumber.Text.Length != 7)
                        {
                            MessageBox.Show(Resources.Component_do_not_exist);
                            return false;  //2009-8-12补充
                        }
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CityNumberString = txtCityNumber.Text;
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.WorkGroup = int.Parse(txtWorkGroup.Text);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the combo items from resources, so each index's meaning depends on their order:
        /// three items in cboGPRS, three in cboRadio, two in cboNet. It attaches the handlers
        /// before Initialize runs, so Initialize's index assignments raise them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoverDataLinkWizard));
            this.cboRadio = new System.Windows.Forms.ComboBox();
            this.hwl = new System.Windows.Forms.Panel();
            this.lblCallTip = new System.Windows.Forms.Label();
            this.lblCallNumber = new System.Windows.Forms.Label();
            this.txtCallNumber = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.cboGPRS = new System.Windows.Forms.ComboBox();
            this.lblGPRS = new System.Windows.Forms.Label();
            this.RadioSet = new System.Windows.Forms.Panel();
            this.lblChannelRange = new System.Windows.Forms.Label();
            this.txtChannel = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.Idle3 = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnCommonServerWizard = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnQuickSettings = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cboNet = new System.Windows.Forms.ComboBox();
            this.lblCallType = new System.Windows.Forms.Label();
            this.txtAPN = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPort = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtIP = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtCityNumber = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtWorkGroup = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lblAPN = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblNodeString = new System.Windows.Forms.Label();
            this.lblUserBlock = new System.Windows.Forms.Label();
            this.lblWorkGroup = new System.Windows.Forms.Label();
            this.lblCityNumber = new System.Windows.Forms.Label();
            this.cmdSet = new System.Windows.Forms.Panel();
            this.lblCdmaTip = new System.Windows.Forms.Label();
            this.hwl.SuspendLayout();
            this.RadioSet.SuspendLayout();
            this.Idle3.SuspendLayout();
            this.cmdSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboRadio
            // 
            this.cboRadio.Items.Add(resources.GetString("cboRadio.Items"));
            this.cboRadio.Items.Add(resources.GetString("cboRadio.Items1"));
            this.cboRadio.Items.Add(resources.GetString("cboRadio.Items2"));
            resources.ApplyResources(this.cboRadio, "cboRadio");
            this.cboRadio.Name = "cboRadio";
            this.cboRadio.SelectedIndexChanged += new System.EventHandler(this.cboRadio_SelectedIndexChanged);
            // 
            // hwl
            // 
            this.hwl.Controls.Add(this.lblCallTip);
            this.hwl.Controls.Add(this.lblCallNumber);
            this.hwl.Controls.Add(this.txtCallNumber);
            resources.ApplyResources(this.hwl, "hwl");
            this.hwl.Name = "hwl";
            // 
            // lblCallTip
            // 
            resources.ApplyResources(this.lblCallTip, "lblCallTip");
            this.lblCallTip.Name = "lblCallTip";
            // 
            // lblCallNumber
            // 
            resources.ApplyResources(this.lblCallNumber, "lblCallNumber");
            this.lblCallNumber.Name = "lblCallNumber";
            // 
            // txtCallNumber
            // 
            this.txtCallNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCallNumber.CaptionText = null;
            this.txtCallNumber.data = 0D;
            resources.ApplyResources(this.txtCallNumber, "txtCallNumber");
            this.txtCallNumber.InputType = QUADATIA.UI.InputType.String;
            this.txtCallNumber.Max = 0D;
            this.txtCallNumber.Min = 0D;
            this.txtCallNumber.Name = "txtCallNumber";
            this.txtCallNumber.Sign = true;
            this.txtCallNumber.Tag = "";
            // 
            // cboGPRS
            // 
            this.cboGPRS.Items.Add(resources.GetString("cboGPRS.Items"));
            this.cboGPRS.Items.Add(resources.GetString("cboGPRS.Items1"));
            this.cboGPRS.Items.Add(resources.GetString("cboGPRS.Items2"));
            resources.ApplyResources(this.cboGPRS, "cboGPRS");
            this.cboGPRS.Name = "cboGPRS";
            this.cboGPRS.SelectedIndexChanged += new System.EventHandler(this.ComSetting_SelectedIndexChanged);
            // 
            // lblGPRS
            // 
            resources.ApplyResources(this.lblGPRS, "lblGPRS");
            this.lblGPRS.Name = "lblGPRS";
            // 
            // RadioSet
            // 
            this.RadioSet.Controls.Add(this.lblChannelRange);
            this.RadioSet.Controls.Add(this.txtChannel);
            this.RadioSet.Controls.Add(this.lblChannel);
            resources.ApplyResources(this.RadioSet, "RadioSet");
            this.RadioSet.Name = "RadioSet";
            // 
            // lblChannelRange
            // 
            resources.ApplyResources(this.lblChannelRange, "lblChannelRange");
            this.lblChannelRange.Name = "lblChannelRange";
            // 
            // txtChannel
            // 
            this.txtChannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtChannel.CaptionText = "";
            this.txtChannel.data = 0D;
            resources.ApplyResources(this.txtChannel, "txtChannel");
            this.txtChannel.InputType = QUADATIA.UI.InputType.Double;
            this.txtChannel.Max = 2147483647D;
            this.txtChannel.Min = -2147483648D;
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.Sign = true;
            this.txtChannel.Tag = "";
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Name = "lblChannel";
            // 
            // Idle3
            // 
            this.Idle3.Controls.Add(this.btnSet);
            this.Idle3.Controls.Add(this.btnCommonServerWizard);
            this.Idle3.Controls.Add(this.btnQuickSettings);
            this.Idle3.Controls.Add(this.cboNet);
            this.Idle3.Controls.Add(this.lblCallType);
            this.Idle3.Controls.Add(this.txtAPN);
            this.Idle3.Controls.Add(this.txtPort);
            this.Idle3.Controls.Add(this.txtIP);
            this.Idle3.Controls.Add(this.txtCityNumber);
            this.Idle3.Controls.Add(this.txtWorkGroup);
            this.Idle3.Controls.Add(this.lblAPN);
            this.Idle3.Controls.Add(this.lblIP);
            this.Idle3.Controls.Add(this.lblPort);
            this.Idle3.Controls.Add(this.lblNodeString);
            this.Idle3.Controls.Add(this.lblUserBlock);
            this.Idle3.Controls.Add(this.lblWorkGroup);
            this.Idle3.Controls.Add(this.lblCityNumber);
            resources.ApplyResources(this.Idle3, "Idle3");
            this.Idle3.Name = "Idle3";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnCommonServerWizard
            // 
            this.btnCommonServerWizard.AsSwitch = false;
            this.btnCommonServerWizard.ButtonBackground = null;
            this.btnCommonServerWizard.ButtonBorder = true;
            this.btnCommonServerWizard.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCommonServerWizard.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCommonServerWizard.ButtonBorderWidth = 1;
            this.btnCommonServerWizard.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCommonServerWizard.ButtonTransparanceBackground = false;
            this.btnCommonServerWizard.Checked = false;
            this.btnCommonServerWizard.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCommonServerWizard.FlatApperance = false;
            resources.ApplyResources(this.btnCommonServerWizard, "btnCommonServerWizard");
            this.btnCommonServerWizard.ForeColor = System.Drawing.Color.Black;
            this.btnCommonServerWizard.Name = "btnCommonServerWizard";
            this.btnCommonServerWizard.Click += new System.EventHandler(this.btnCommonServerWizard_Click);
            // 
            // btnQuickSettings
            // 
            this.btnQuickSettings.AsSwitch = false;
            this.btnQuickSettings.ButtonBackground = null;
            this.btnQuickSettings.ButtonBorder = true;
            this.btnQuickSettings.ButtonBorderColor = System.Drawing.Color.White;
            this.btnQuickSettings.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnQuickSettings.ButtonBorderWidth = 1;
            this.btnQuickSettings.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnQuickSettings.ButtonTransparanceBackground = false;
            this.btnQuickSettings.Checked = false;
            this.btnQuickSettings.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuickSettings.FlatApperance = false;
            resources.ApplyResources(this.btnQuickSettings, "btnQuickSettings");
            this.btnQuickSettings.ForeColor = System.Drawing.Color.Black;
            this.btnQuickSettings.Name = "btnQuickSettings";
            this.btnQuickSettings.Click += new System.EventHandler(this.btnQuickSettings_Click);
            // 
            // cboNet
            // 
            this.cboNet.Items.Add(resources.GetString("cboNet.Items"));
            this.cboNet.Items.Add(resources.GetString("cboNet.Items1"));
            resources.ApplyResources(this.cboNet, "cboNet");
            this.cboNet.Name = "cboNet";
            this.cboNet.SelectedIndexChanged += new System.EventHandler(this.cboNet_SelectedIndexChanged);
            // 
            // lblCallType
            // 
            resources.ApplyResources(this.lblCallType, "lblCallType");
            this.lblCallType.Name = "lblCallType";
            // 
            // txtAPN
            // 
            this.txtAPN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAPN.CaptionText = null;
            this.txtAPN.data = 0D;
            resources.ApplyResources(this.txtAPN, "txtAPN");
            this.txtAPN.InputType = QUADATIA.UI.InputType.String;
            this.txtAPN.Max = 0D;
            this.txtAPN.Min = 0D;
            this.txtAPN.Name = "txtAPN";
            this.txtAPN.Sign = true;
            this.txtAPN.Tag = "";
            // 
            // txtPort
            // 
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPort.CaptionText = null;
            this.txtPort.data = 0D;
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.InputType = QUADATIA.UI.InputType.Integer;
            this.txtPort.Max = double.MaxValue;
            this.txtPort.Min = -2147483648D;
            this.txtPort.Name = "txtPort";
            this.txtPort.Sign = true;
            this.txtPort.Tag = "";
            // 
            // txtIP
            // 
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtIP.CaptionText = null;
            this.txtIP.data = 0D;
            resources.ApplyResources(this.txtIP, "txtIP");
            this.txtIP.InputType = QUADATIA.UI.InputType.String;
            this.txtIP.Max = 0D;
            this.txtIP.Min = 0D;
            this.txtIP.Name = "txtIP";
            this.txtIP.Sign = true;
            this.txtIP.Tag = "";
            // 
            // txtCityNumber
            // 
            this.txtCityNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCityNumber.CaptionText = null;
            this.txtCityNumber.data = 0D;
            resources.ApplyResources(this.txtCityNumber, "txtCityNumber");
            this.txtCityNumber.InputType = QUADATIA.UI.InputType.Integer;
            this.txtCityNumber.Max = double.MaxValue;
            this.txtCityNumber.Min = -2147483648D;
            this.txtCityNumber.Name = "txtCityNumber";
            this.txtCityNumber.Sign = true;
            this.txtCityNumber.Tag = "";
            // 
            // txtWorkGroup
            // 
            this.txtWorkGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWorkGroup.CaptionText = null;
            this.txtWorkGroup.data = 0D;
            resources.ApplyResources(this.txtWorkGroup, "txtWorkGroup");
            this.txtWorkGroup.InputType = QUADATIA.UI.InputType.Integer;
            this.txtWorkGroup.Max = double.MaxValue;
            this.txtWorkGroup.Min = -2147483648D;
            this.txtWorkGroup.Name = "txtWorkGroup";
            this.txtWorkGroup.Sign = true;
            this.txtWorkGroup.Tag = "";
            // 
            // lblAPN
            // 
            resources.ApplyResources(this.lblAPN, "lblAPN");
            this.lblAPN.Name = "lblAPN";
            // 
            // lblIP
            // 
            resources.ApplyResources(this.lblIP, "lblIP");
            this.lblIP.Name = "lblIP";
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // lblNodeString
            // 
            resources.ApplyResources(this.lblNodeString, "lblNodeString");
            this.lblNodeString.Name = "lblNodeString";
            // 
            // lblUserBlock
            // 
            resources.ApplyResources(this.lblUserBlock, "lblUserBlock");
            this.lblUserBlock.Name = "lblUserBlock";
            // 
            // lblWorkGroup
            // 
            resources.ApplyResources(this.lblWorkGroup, "lblWorkGroup");
            this.lblWorkGroup.Name = "lblWorkGroup";
            // 
            // lblCityNumber
            // 
            resources.ApplyResources(this.lblCityNumber, "lblCityNumber");
            this.lblCityNumber.Name = "lblCityNumber";
            // 
            // cmdSet
            // 
            this.cmdSet.Controls.Add(this.lblCdmaTip);
            resources.ApplyResources(this.cmdSet, "cmdSet");
            this.cmdSet.Name = "cmdSet";
            // 
            // lblCdmaTip
            // 
            resources.ApplyResources(this.lblCdmaTip, "lblCdmaTip");
            this.lblCdmaTip.Name = "lblCdmaTip";
            // 
            // RoverDataLinkWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cboRadio);
            this.Controls.Add(this.cboGPRS);
            this.Controls.Add(this.lblGPRS);
            this.Controls.Add(this.Idle3);
            this.Controls.Add(this.cmdSet);
            this.Controls.Add(this.hwl);
            this.Controls.Add(this.RadioSet);
            this.Name = "RoverDataLinkWizard";
            resources.ApplyResources(this, "$this");
            this.hwl.ResumeLayout(false);
            this.RadioSet.ResumeLayout(false);
            this.Idle3.ResumeLayout(false);
            this.cmdSet.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
