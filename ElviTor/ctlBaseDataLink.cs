/*
 * Edits the base station's data link settings, which are held in
 * Document.EnvironmentSet.QuadatiaBaseSet and in the current V30 module. Initialize copies the
 * stored values into the combo boxes and text boxes. The SelectedIndexChanged handlers then show
 * or hide the radio, call-number, server and IOD panels to match the chosen mode. GetViewData
 * writes the edited values back and returns false when input is rejected. Release calls it, so
 * leaving the view saves the edits. The buttons open the server and CORS dialogs, or send the
 * wireless settings to the device through SetDataLink.
 */
using System;
using System.Windows.Forms;

namespace ElviTor
{
    /// <summary>
    /// GetViewData is the write-back half of IGetViewData; it is called from Release and from the
    /// two network buttons as well as from outside.
    /// </summary>
    public class ctlBaseDataLink : QUADATIA.UI.Controls.UserControlEx, IGetViewData
    {
        public ctlBaseDataLink()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The cast assumes the enum values follow the combo item order 0..2, the same mapping
            // GetViewData's switch uses. Setting the index can fire
            // cboDataLinkMode_SelectedIndexChanged, which resets cbIODMode to 0 in mode 1, so the
            // stored wireless index on the next line must be set after this one.
            cboDataLinkMode.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode;
            cbIODMode.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Wireless;

            //V30µç̨
            txtRadioChannel.data = Document.EnvironmentSet.QuadatiaBaseSet.Channel;
            // The radio power row only shows when the status mark is not 0xff and the module type
            // lies between Radio210ND and Radio210IID. GetViewData repeats this exact test, so
            // change both together.
            if ((int)Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark != 0xff && Document.GpsQuadatiaMsg.V30CurrentModule.Type >= QUADATIA.CommunicationLibrary.V30Module.ModuleType.Radio210ND && Document.GpsQuadatiaMsg.V30CurrentModule.Type <= QUADATIA.CommunicationLibrary.V30Module.ModuleType.Radio210IID)
            {
                lRadioPower.Visible = true;
                cboRadioPower.Visible = true;

                // Power maps to a combo index as High→0, Middle→1, Low→2. Any other value gives
                // -1, which leaves the box empty instead of selecting an item.
                int idx = 0;
                if (Document.GpsQuadatiaMsg.V30CurrentModule.Power == QUADATIA.CommunicationLibrary.V30Module.RadioPower.PowerHigh)
                {
                    idx = 0;
                }
                else if (Document.GpsQuadatiaMsg.V30CurrentModule.Power == QUADATIA.CommunicationLibrary.V30Module.RadioPower.PowerMiddle)
                {
                    idx = 1;
                }
                else if (Document.GpsQuadatiaMsg.V30CurrentModule.Power == QUADATIA.CommunicationLibrary.V30Module.RadioPower.PowerLow)
                {
                    idx = 2;
                }
                else
                {
                    idx = -1;
                }

                if (idx >= 0 && idx <= 2)
                {
                    cboRadioPower.SelectedIndex = idx;
                }
                else
                {
                    // An empty power box makes GetViewData return false in radio mode until the
                    // user picks or types a value.
                    cboRadioPower.Text = string.Empty;
                }
            }
            else
            {
                lRadioPower.Visible = false;
                cboRadioPower.Visible = false;
            }

            txtCallNum.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CallNumberString;

            // These text assignments run after the combo indexes above have fired their handlers.
            // That order lets the stored ISP text replace the fixed text ShowGPRSControl writes
            // into txtISP.
            txtISP.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.ISP;
            txtIP.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.IPString;
            txtPort.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Port.ToString();
            txtCityPhone.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CityNumberString;
            txtWorkGroup.Text = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.WorkGroup.ToString();

            // A server type other than the two listed leaves cmbServer's selection unchanged.
            switch (Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server)
            {
                case QUADATIA.CommunicationLibrary.WirelessSetting.ServerType.NTRIP:
                    cmbServer.SelectedIndex = 0;
                    break;
                case QUADATIA.CommunicationLibrary.WirelessSetting.ServerType.NonNTRIP:
                    cmbServer.SelectedIndex = 1;
                    break;
            }
            // Each label is a resource prefix followed by the stored value; btnCORSSet_Click and
            // cboServerType_SelectedIndexChanged rebuild them the same way.
            lMountName.Text = Properties.Resources.CorsNodeName() + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CorsNodeString;
            lUserName.Text = Properties.Resources.UserNameLabel() + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.UserName;
        }

        protected override void Release()
        {
            // The returned flag is ignored, so whatever GetViewData wrote before returning false
            // stays in the settings.
            GetViewData();
            base.Release();
        }

        public bool GetViewData()
        {
            // An index outside 0..2, such as -1 with nothing selected, leaves DataLinkMode as it
            // was.
            switch (cboDataLinkMode.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = QUADATIA.CommunicationLibrary.DataLinKMode.Radio;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = QUADATIA.CommunicationLibrary.DataLinKMode.GPRS;
                    break;
                case 2:
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = QUADATIA.CommunicationLibrary.DataLinKMode.IOD;
                    break;
            }
            // The wireless type is written from the combo index whatever the link mode is, and
            // relies on the item order matching the enum's numeric values.
            Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Wireless = (QUADATIA.CommunicationLibrary.WirelessSetting.WirelessType)(byte)cbIODMode.SelectedIndex;

            switch (cmbServer.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server = QUADATIA.CommunicationLibrary.WirelessSetting.ServerType.NTRIP;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Server = QUADATIA.CommunicationLibrary.WirelessSetting.ServerType.NonNTRIP;
                    break;
            }
            // Any exception in this block, for example int.Parse on a blank port, turns into a
            // false return. Fields assigned before the throw keep their new values.
            try
            {
                if (Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode == QUADATIA.CommunicationLibrary.DataLinKMode.Radio)
                {
                    txtRadioChannel.Text = txtRadioChannel.Text;
                    // The channel is forced into 0..99. For example, 120 becomes 0 and is written
                    // back into the box, while 42 is kept as is.
                    if (txtRadioChannel.data < 0 || txtRadioChannel.data > 99)
                    {
                        txtRadioChannel.data = 0;
                    }
                    Document.EnvironmentSet.QuadatiaBaseSet.Channel = (int)txtRadioChannel.data;
                    // Same module test as in Initialize. Power is only written when the row was
                    // shown.
                    if ((int)Document.GpsQuadatiaMsg.V30CurrentModule.StatusMark != 0xff && Document.GpsQuadatiaMsg.V30CurrentModule.Type >= QUADATIA.CommunicationLibrary.V30Module.ModuleType.Radio210ND && Document.GpsQuadatiaMsg.V30CurrentModule.Type <= QUADATIA.CommunicationLibrary.V30Module.ModuleType.Radio210IID)
                    {
                        // Empty power text returns false, but the channel has already been saved
                        // by this point.
                        if (!string.IsNullOrEmpty(cboRadioPower.Text))
                        {
                            if (cboRadioPower.SelectedIndex == 0)
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = QUADATIA.CommunicationLibrary.V30Module.RadioPower.PowerHigh;
                            }
                            else if (cboRadioPower.SelectedIndex == 1)
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = QUADATIA.CommunicationLibrary.V30Module.RadioPower.PowerMiddle;
                            }
                            else if (cboRadioPower.SelectedIndex == 2)
                            {
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = QUADATIA.CommunicationLibrary.V30Module.RadioPower.PowerLow;
                            }
                            else
                            {
                                // cboRadioPower allows typed text, so text that matches no item
                                // gives SelectedIndex -1 and stores UnUsed.
                                Document.GpsQuadatiaMsg.V30CurrentModule.Power = QUADATIA.CommunicationLibrary.V30Module.RadioPower.UnUsed;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Wireless == QUADATIA.CommunicationLibrary.WirelessSetting.WirelessType.CallNumber)
                {
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CallNumberString = txtCallNum.Text;
                }
                else
                {
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.ISP = txtISP.Text;
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.IPString = txtIP.Text;
                    // The port must parse as an int. Otherwise the catch returns false after ISP
                    // and IP have already been stored.
                    Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.Port = int.Parse(txtPort.Text);
                    // The city number is accepted only at exactly 7 characters. Any other length
                    // returns false, and the work group is then not saved either. For the second
                    // server type both boxes are hidden, so they are neither checked nor saved.
                    if (cmbServer.SelectedIndex != 1 && txtCityPhone.Text.Length == 7)
                    {
                        Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CityNumberString = txtCityPhone.Text;
                        Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.WorkGroup = int.Parse(txtWorkGroup.Text);
                    }
                    else if (cmbServer.SelectedIndex != 1)
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets panel visibility for the chosen link mode. In mode 1 the reset of cbIODMode can
        /// trigger ShowGPRSControl through that combo's handler, and ShowGPRSControl is called
        /// again at the end either way.
        /// </summary>
        private void cboDataLinkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboDataLinkMode.SelectedIndex)
            {
                case 0:
                    cbIODMode.Visible = false;
                    gpCallNumber.Visible = false;
                    gpServer.Visible = false;
                    gpIOD.Visible = false;
                    gpRadio.Visible = true;
                    break;
                case 1:
                    cbIODMode.Visible = true;
                    gpRadio.Visible = false;
                    gpIOD.Visible = false;
                    // Selecting index 0 leads ShowGPRSControl to overwrite txtISP with its fixed
                    // text.
                    cbIODMode.SelectedIndex = 0;
                    break;
                case 2:
                    cbIODMode.Visible = false;
                    gpIOD.Visible = true;
                    gpRadio.Visible = false;
                    gpCallNumber.Visible = false;
                    gpServer.Visible = false;
                    break;
                default:
                    cbIODMode.Visible = false;
                    gpRadio.Visible = false;
                    gpCallNumber.Visible = false;
                    gpServer.Visible = false;
                    break;
            }
            ShowGPRSControl();
        }

        private void cbIODMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowGPRSControl();
        }

        /// <summary>
        /// The editor is seeded with the current ISP, IP and port texts, and its results are copied
        /// back only on OK. Nothing is validated here; the port is parsed later in GetViewData.
        /// </summary>
        private void btnServer_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            frmServerAddressEditor dialog = new frmServerAddressEditor(txtISP.Text, txtIP.Text, txtPort.Text);
            QUADATIA.UI.Controls.ColorSchemes.CurrentScheme.ApplyToControl(dialog);
            System.Windows.Forms.Cursor.Current = Cursors.Default;

            dialog.Boss = this;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    txtISP.Text = dialog.APN;
                    txtIP.Text = dialog.ServerIP;
                    txtPort.Text = dialog.ServerPort;
                }
                catch
                {
                    MessageBox.Show(Properties.Resources.InvalidConfigInfo());
                }
            }
        }

        /// <summary>
        /// ÄÚ²¿ÍøÂçÅäÖÃ
        /// </summary>
        private void btnEnclosedNetworkSet_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless GetViewData succeeds, and a false result shows no message.
            // SetDataLink receives the WirelessSetting object just updated, and the two message
            // boxes report its boolean result.
            if (this.GetViewData())
            {
                if (!Document.Gps.QuadatiaCmd.SetDataLink(Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting))
                {
                    MessageBox.Show("ÅäÖÃºáÐÐÄÚÍø²ÎÊýÊ§°Ü£¡");
                }
                else
                {
                    MessageBox.Show("ÅäÖÃºáÐÐÄÚÍøÊý¾Ý³É¹¦£¡");
                }
            }
        }
        /// <summary>
        /// Only acts in link mode 1. Cbiodmode indexes 0 and 2 show the server panel and put a
        /// fixed text into txtISP each time they are chosen, replacing what was typed. Index 1
        /// shows the call-number panel instead.
        /// </summary>
        private void ShowGPRSControl()
        {
            if (cboDataLinkMode.SelectedIndex != 1) return;

            switch (cbIODMode.SelectedIndex)
            {
                //Á¬½Ó·þÎñÆ÷ÏÔʾ
                case 0:
                    cbIODMode.Visible = true;
                    gpServer.Visible = true;
                    gpRadio.Visible = false;
                    gpCallNumber.Visible = false;

                    txtISP.Text = "冠峰云奋服务器";
                    break;
                case 1:
                    cbIODMode.Visible = true;
                    gpServer.Visible = false;
                    gpRadio.Visible = false;
                    gpCallNumber.Visible = true;
                    break;
                case 2:
                    cbIODMode.Visible = true;
                    gpServer.Visible = true;
                    gpRadio.Visible = false;
                    gpCallNumber.Visible = false;
                    txtISP.Text = "山东移动拉赛";
                    break;
                default:
                    break;
            }
        }

        private void btnCORSSet_Click(object sender, EventArgs e)
        {
            // All three server fields must be non-empty before the CORS dialog opens. Blank input
            // shows the invalid-configuration message and stops.
            if (txtISP.Text == ""
                || txtIP.Text == ""
                || txtPort.Text == ""
                )
            {
                MessageBox.Show(Properties.Resources.InvalidConfigInfo());
                return;
            }
            // Saves the current view first so the dialog gets up-to-date settings; the result is
            // not checked.
            this.GetViewData();

            frmCORSSettings dlg = new frmCORSSettings();
            // The dialog is handed the WirelessSetting object held in the environment set. After
            // OK, the labels are re-read from that same stored object.
            dlg.wirelesssettings = Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting;
            dlg.Boss = this;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lMountName.Text = Properties.Resources.CorsNodeName() + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CorsNodeString;
                lUserName.Text = Properties.Resources.UserNameLabel() + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.UserName;
            }
        }


        /// <summary>
        /// Index 0 shows the city number and work group boxes and hides the CORS button and labels.
        /// Any other index, including -1, does the reverse and refreshes the two labels from the
        /// stored settings.
        /// </summary>
        private void cboServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbServer.SelectedIndex == 0)
            {
                btnCORSSet.Visible = false;
                lCityPhone.Visible = true;
                lWorkGroup.Visible = true;
                txtCityPhone.Visible = true;
                txtWorkGroup.Visible = true;
                lMountName.Visible = false;
                lUserName.Visible = false;
            }
            else
            {
                btnCORSSet.Visible = true;
                lCityPhone.Visible = false;
                lWorkGroup.Visible = false;
                txtCityPhone.Visible = false;
                txtWorkGroup.Visible = false;
                lMountName.Visible = true;
                lUserName.Visible = true;

                lMountName.Text = Properties.Resources.CorsNodeName() + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.CorsNodeString;
                lUserName.Text = Properties.Resources.UserNameLabel() + Document.EnvironmentSet.QuadatiaBaseSet.WirelessSetting.UserName;
            }
        }
        protected override void RegistAccelerator()
        {
            // Binds the F key to the server address button through the base class accelerator
            // table.
            AddKey(btnServer, Keys.F, btnServer_Click);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the two custom buttons built with it in InitializeComponent, so
            // disposing it releases them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from resources and wires the event handlers. The order of Items.Add
        /// here fixes the index meanings used by Initialize and GetViewData. The radio power combo
        /// uses DropDown style, which allows the free-text case GetViewData maps to UnUsed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBaseDataLink));
            this.cbIODMode = new System.Windows.Forms.ComboBox();
            this.gpCallNumber = new System.Windows.Forms.Panel();
            this.lCallNumTip = new System.Windows.Forms.Label();
            this.lCallNumNote = new System.Windows.Forms.Label();
            this.lCallNum = new System.Windows.Forms.Label();
            this.txtCallNum = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.cboDataLinkMode = new System.Windows.Forms.ComboBox();
            this.lDataLinkMode = new System.Windows.Forms.Label();
            this.gpRadio = new System.Windows.Forms.Panel();
            this.lRadioNote = new System.Windows.Forms.Label();
            this.cboRadioPower = new System.Windows.Forms.ComboBox();
            this.lRadioPower = new System.Windows.Forms.Label();
            this.lRadioChannel = new System.Windows.Forms.Label();
            this.txtRadioChannel = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.gpIOD = new System.Windows.Forms.Panel();
            this.lIODInfo = new System.Windows.Forms.Label();
            this.btnEnclosedNetworkSet = new System.Windows.Forms.Button();
            this.gpServer = new System.Windows.Forms.Panel();
            this.btnServer = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnCORSSet = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cmbServer = new System.Windows.Forms.ComboBox();
            this.lServer = new System.Windows.Forms.Label();
            this.txtISP = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPort = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtIP = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtCityPhone = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtWorkGroup = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.lISP = new System.Windows.Forms.Label();
            this.lIP = new System.Windows.Forms.Label();
            this.lPort = new System.Windows.Forms.Label();
            this.lMountName = new System.Windows.Forms.Label();
            this.lUserName = new System.Windows.Forms.Label();
            this.lWorkGroup = new System.Windows.Forms.Label();
            this.lCityPhone = new System.Windows.Forms.Label();
            this.lHint = new System.Windows.Forms.Label();
            this.gpCallNumber.SuspendLayout();
            this.gpRadio.SuspendLayout();
            this.gpIOD.SuspendLayout();
            this.gpServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbIODMode
            // 
            resources.ApplyResources(this.cbIODMode, "cbIODMode");
            this.cbIODMode.Items.Add(resources.GetString("cbIODMode.Items"));
            this.cbIODMode.Items.Add(resources.GetString("cbIODMode.Items1"));
            this.cbIODMode.Items.Add(resources.GetString("cbIODMode.Items2"));
            this.cbIODMode.Name = "cbIODMode";
            this.cbIODMode.SelectedIndexChanged += new System.EventHandler(this.cbIODMode_SelectedIndexChanged);
            // 
            // gpCallNumber
            // 
            resources.ApplyResources(this.gpCallNumber, "gpCallNumber");
            this.gpCallNumber.Controls.Add(this.lCallNumTip);
            this.gpCallNumber.Controls.Add(this.lCallNumNote);
            this.gpCallNumber.Controls.Add(this.lCallNum);
            this.gpCallNumber.Controls.Add(this.txtCallNum);
            this.gpCallNumber.Name = "gpCallNumber";
            // 
            // lCallNumTip
            // 
            resources.ApplyResources(this.lCallNumTip, "lCallNumTip");
            this.lCallNumTip.Name = "lCallNumTip";
            // 
            // lCallNumNote
            // 
            resources.ApplyResources(this.lCallNumNote, "lCallNumNote");
            this.lCallNumNote.Name = "lCallNumNote";
            // 
            // lCallNum
            // 
            resources.ApplyResources(this.lCallNum, "lCallNum");
            this.lCallNum.Name = "lCallNum";
            // 
            // txtCallNum
            // 
            resources.ApplyResources(this.txtCallNum, "txtCallNum");
            this.txtCallNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCallNum.CaptionText = "";
            this.txtCallNum.data = 0D;
            this.txtCallNum.InputType = QUADATIA.UI.InputType.String;
            this.txtCallNum.Max = 0D;
            this.txtCallNum.Min = 0D;
            this.txtCallNum.Name = "txtCallNum";
            this.txtCallNum.Sign = true;
            this.txtCallNum.Tag = "";
            // 
            // cboDataLinkMode
            // 
            resources.ApplyResources(this.cboDataLinkMode, "cboDataLinkMode");
            this.cboDataLinkMode.Items.Add(resources.GetString("cboDataLinkMode.Items"));
            this.cboDataLinkMode.Items.Add(resources.GetString("cboDataLinkMode.Items1"));
            this.cboDataLinkMode.Items.Add(resources.GetString("cboDataLinkMode.Items2"));
            this.cboDataLinkMode.Name = "cboDataLinkMode";
            this.cboDataLinkMode.SelectedIndexChanged += new System.EventHandler(this.cboDataLinkMode_SelectedIndexChanged);
            // 
            // lDataLinkMode
            // 
            resources.ApplyResources(this.lDataLinkMode, "lDataLinkMode");
            this.lDataLinkMode.Name = "lDataLinkMode";
            // 
            // gpRadio
            // 
            resources.ApplyResources(this.gpRadio, "gpRadio");
            this.gpRadio.Controls.Add(this.lRadioNote);
            this.gpRadio.Controls.Add(this.cboRadioPower);
            this.gpRadio.Controls.Add(this.lRadioPower);
            this.gpRadio.Controls.Add(this.lRadioChannel);
            this.gpRadio.Controls.Add(this.txtRadioChannel);
            this.gpRadio.Name = "gpRadio";
            // 
            // lRadioNote
            // 
            resources.ApplyResources(this.lRadioNote, "lRadioNote");
            this.lRadioNote.Name = "lRadioNote";
            // 
            // cboRadioPower
            // 
            resources.ApplyResources(this.cboRadioPower, "cboRadioPower");
            this.cboRadioPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboRadioPower.Items.Add(resources.GetString("cboRadioPower.Items"));
            this.cboRadioPower.Items.Add(resources.GetString("cboRadioPower.Items1"));
            this.cboRadioPower.Items.Add(resources.GetString("cboRadioPower.Items2"));
            this.cboRadioPower.Name = "cboRadioPower";
            // 
            // lRadioPower
            // 
            resources.ApplyResources(this.lRadioPower, "lRadioPower");
            this.lRadioPower.Name = "lRadioPower";
            // 
            // lRadioChannel
            // 
            resources.ApplyResources(this.lRadioChannel, "lRadioChannel");
            this.lRadioChannel.Name = "lRadioChannel";
            // 
            // txtRadioChannel
            // 
            resources.ApplyResources(this.txtRadioChannel, "txtRadioChannel");
            this.txtRadioChannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtRadioChannel.CaptionText = "";
            this.txtRadioChannel.data = 0D;
            this.txtRadioChannel.InputType = QUADATIA.UI.InputType.Integer;
            this.txtRadioChannel.Max = 2147483647D;
            this.txtRadioChannel.Min = -2147483648D;
            this.txtRadioChannel.Name = "txtRadioChannel";
            this.txtRadioChannel.Sign = true;
            this.txtRadioChannel.Tag = "";
            // 
            // gpIOD
            // 
            resources.ApplyResources(this.gpIOD, "gpIOD");
            this.gpIOD.Controls.Add(this.lIODInfo);
            this.gpIOD.Name = "gpIOD";
            // 
            // lIODInfo
            // 
            resources.ApplyResources(this.lIODInfo, "lIODInfo");
            this.lIODInfo.Name = "lIODInfo";
            // 
            // btnEnclosedNetworkSet
            // 
            resources.ApplyResources(this.btnEnclosedNetworkSet, "btnEnclosedNetworkSet");
            this.btnEnclosedNetworkSet.Name = "btnEnclosedNetworkSet";
            this.btnEnclosedNetworkSet.Click += new System.EventHandler(this.btnEnclosedNetworkSet_Click);
            // 
            // gpServer
            // 
            resources.ApplyResources(this.gpServer, "gpServer");
            this.gpServer.Controls.Add(this.btnServer);
            this.gpServer.Controls.Add(this.btnEnclosedNetworkSet);
            this.gpServer.Controls.Add(this.btnCORSSet);
            this.gpServer.Controls.Add(this.cmbServer);
            this.gpServer.Controls.Add(this.lServer);
            this.gpServer.Controls.Add(this.txtISP);
            this.gpServer.Controls.Add(this.txtPort);
            this.gpServer.Controls.Add(this.txtIP);
            this.gpServer.Controls.Add(this.txtCityPhone);
            this.gpServer.Controls.Add(this.txtWorkGroup);
            this.gpServer.Controls.Add(this.lISP);
            this.gpServer.Controls.Add(this.lIP);
            this.gpServer.Controls.Add(this.lPort);
            this.gpServer.Controls.Add(this.lMountName);
            this.gpServer.Controls.Add(this.lUserName);
            this.gpServer.Controls.Add(this.lWorkGroup);
            this.gpServer.Controls.Add(this.lCityPhone);
            this.gpServer.Name = "gpServer";
            // 
            // btnServer
            // 
            resources.ApplyResources(this.btnServer, "btnServer");
            this.btnServer.AsSwitch = false;
            this.btnServer.ButtonBackground = null;
            this.btnServer.ButtonBorder = true;
            this.btnServer.ButtonBorderColor = System.Drawing.Color.White;
            this.btnServer.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnServer.ButtonBorderWidth = 1;
            this.btnServer.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnServer.ButtonTransparanceBackground = false;
            this.btnServer.Checked = false;
            this.btnServer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnServer.FlatApperance = false;
            this.btnServer.ForeColor = System.Drawing.Color.Black;
            this.btnServer.Name = "btnServer";
            this.btnServer.Click += new System.EventHandler(this.btnServer_Click);
            // 
            // btnCORSSet
            // 
            resources.ApplyResources(this.btnCORSSet, "btnCORSSet");
            this.btnCORSSet.AsSwitch = false;
            this.btnCORSSet.ButtonBackground = null;
            this.btnCORSSet.ButtonBorder = true;
            this.btnCORSSet.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCORSSet.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCORSSet.ButtonBorderWidth = 1;
            this.btnCORSSet.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCORSSet.ButtonTransparanceBackground = false;
            this.btnCORSSet.Checked = false;
            this.btnCORSSet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCORSSet.FlatApperance = false;
            this.btnCORSSet.ForeColor = System.Drawing.Color.Black;
            this.btnCORSSet.Name = "btnCORSSet";
            this.btnCORSSet.Click += new System.EventHandler(this.btnCORSSet_Click);
            // 
            // cmbServer
            // 
            resources.ApplyResources(this.cmbServer, "cmbServer");
            this.cmbServer.Items.Add(resources.GetString("cmbServer.Items"));
            this.cmbServer.Items.Add(resources.GetString("cmbServer.Items1"));
            this.cmbServer.Name = "cmbServer";
            this.cmbServer.SelectedIndexChanged += new System.EventHandler(this.cboServerType_SelectedIndexChanged);
            // 
            // lServer
            // 
            resources.ApplyResources(this.lServer, "lServer");
            this.lServer.Name = "lServer";
            // 
            // txtISP
            // 
            resources.ApplyResources(this.txtISP, "txtISP");
            this.txtISP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtISP.CaptionText = "";
            this.txtISP.data = 0D;
            this.txtISP.InputType = QUADATIA.UI.InputType.String;
            this.txtISP.Max = 0D;
            this.txtISP.Min = 0D;
            this.txtISP.Name = "txtISP";
            this.txtISP.Sign = true;
            this.txtISP.Tag = "";
            // 
            // txtPort
            // 
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtPort.CaptionText = "";
            this.txtPort.data = 0D;
            this.txtPort.InputType = QUADATIA.UI.InputType.Number;
            this.txtPort.Max = double.MaxValue;
            this.txtPort.Min = -2147483648D;
            this.txtPort.Name = "txtPort";
            this.txtPort.Sign = true;
            this.txtPort.Tag = "";
            // 
            // txtIP
            // 
            resources.ApplyResources(this.txtIP, "txtIP");
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtIP.CaptionText = "";
            this.txtIP.data = 0D;
            this.txtIP.InputType = QUADATIA.UI.InputType.String;
            this.txtIP.Max = 0D;
            this.txtIP.Min = 0D;
            this.txtIP.Name = "txtIP";
            this.txtIP.Sign = true;
            this.txtIP.Tag = "";
            // 
            // txtCityPhone
            // 
            resources.ApplyResources(this.txtCityPhone, "txtCityPhone");
            this.txtCityPhone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCityPhone.CaptionText = "";
            this.txtCityPhone.data = 0D;
            this.txtCityPhone.InputType = QUADATIA.UI.InputType.Number;
            this.txtCityPhone.Max = double.MaxValue;
            this.txtCityPhone.Min = -2147483648D;
            this.txtCityPhone.Name = "txtCityPhone";
            this.txtCityPhone.Sign = true;
            this.txtCityPhone.Tag = "";
            // 
            // txtWorkGroup
            // 
            resources.ApplyResources(this.txtWorkGroup, "txtWorkGroup");
            this.txtWorkGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtWorkGroup.CaptionText = "";
            this.txtWorkGroup.data = 0D;
            this.txtWorkGroup.InputType = QUADATIA.UI.InputType.Number;
            this.txtWorkGroup.Max = double.MaxValue;
            this.txtWorkGroup.Min = -2147483648D;
            this.txtWorkGroup.Name = "txtWorkGroup";
            this.txtWorkGroup.Sign = true;
            this.txtWorkGroup.Tag = "";
            // 
            // lISP
            // 
            resources.ApplyResources(this.lISP, "lISP");
            this.lISP.Name = "lISP";
            // 
            // lIP
            // 
            resources.ApplyResources(this.lIP, "lIP");
            this.lIP.Name = "lIP";
            // 
            // lPort
            // 
            resources.ApplyResources(this.lPort, "lPort");
            this.lPort.Name = "lPort";
            // 
            // lMountName
            // 
            resources.ApplyResources(this.lMountName, "lMountName");
            this.lMountName.Name = "lMountName";
            // 
            // lUserName
            // 
            resources.ApplyResources(this.lUserName, "lUserName");
            this.lUserName.Name = "lUserName";
            // 
            // lWorkGroup
            // 
            resources.ApplyResources(this.lWorkGroup, "lWorkGroup");
            this.lWorkGroup.Name = "lWorkGroup";
            // 
            // lCityPhone
            // 
            resources.ApplyResources(this.lCityPhone, "lCityPhone");
            this.lCityPhone.Name = "lCityPhone";
            // 
            // lHint
            // 
            resources.ApplyResources(this.lHint, "lHint");
            this.lHint.Name = "lHint";
            // 
            // ctlBaseDataLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gpServer);
            this.Controls.Add(this.cbIODMode);
            this.Controls.Add(this.cboDataLinkMode);
            this.Controls.Add(this.gpIOD);
            this.Controls.Add(this.gpCallNumber);
            this.Controls.Add(this.gpRadio);
            this.Controls.Add(this.lDataLinkMode);
            this.Name = "ctlBaseDataLink";
            this.gpCallNumber.ResumeLayout(false);
            this.gpRadio.ResumeLayout(false);
            this.gpIOD.ResumeLayout(false);
            this.gpServer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container created first in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbIODMode;
        private System.Windows.Forms.Panel gpCallNumber;
        private System.Windows.Forms.Label lCallNum;
        private System.Windows.Forms.ComboBox cboDataLinkMode;
        private System.Windows.Forms.Label lDataLinkMode;
        private System.Windows.Forms.Panel gpRadio;
        private System.Windows.Forms.Label lRadioChannel;
        private System.Windows.Forms.Label lCallNumNote;
        private System.Windows.Forms.Panel gpIOD;
        private System.Windows.Forms.Label lIODInfo;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCallNum;
        private System.Windows.Forms.Button btnEnclosedNetworkSet;
        private System.Windows.Forms.Label lCallNumTip;
        private System.Windows.Forms.Panel gpServer;
        private QUADATIA.UI.Controls.QUADATIAButton btnServer;
        private QUADATIA.UI.Controls.QUADATIAButton btnCORSSet;
        private System.Windows.Forms.ComboBox cmbServer;
        private System.Windows.Forms.Label lServer;
        private QUADATIA.UI.Controls.QUADATIATextBox txtISP;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPort;
        private QUADATIA.UI.Controls.QUADATIATextBox txtIP;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCityPhone;
        private QUADATIA.UI.Controls.QUADATIATextBox txtWorkGroup;
        private System.Windows.Forms.Label lISP;
        private System.Windows.Forms.Label lIP;
        private System.Windows.Forms.Label lPort;
        private System.Windows.Forms.Label lMountName;
        private System.Windows.Forms.Label lUserName;
        private System.Windows.Forms.Label lWorkGroup;
        private System.Windows.Forms.Label lCityPhone;
        private System.Windows.Forms.Label lRadioPower;
        private System.Windows.Forms.Label lHint;
        private System.Windows.Forms.ComboBox cboRadioPower;
        private System.Windows.Forms.Label lRadioNote;
        /// <summary>
        /// Configured as an Integer input. Its data value, not its text, is what Initialize sets
        /// and GetViewData clamps to 0..99.
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIATextBox txtRadioChannel;
    }
}
