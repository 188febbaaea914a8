/*
 * Provides a settings panel for a rover's correction data link. The user picks a link mode (radio
 * channel, network data or extension radio) and, for network data, a wireless type and a server
 * type; the matching panels are then shown or hidden. Initialize copies the stored rover settings
 * from Document.EnvironmentSet into the controls, GetViewData validates the controls and writes
 * them back, and Release calls GetViewData so edits are saved when the view closes. The combo box
 * handlers and updateView control visibility, two dialog buttons edit the server address and node
 * details, and btnLogin saves the settings and then sends them through
 * Document.Gps.QuadatiaCmd.SetDataLink.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using QUADATIA.CommunicationLibrary;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// Implements IGetViewData through GetViewData, which Release and the button handlers all use
    /// to push control values into the shared settings object before acting on them.
    /// </summary>
    public class RoverDataLink : UserControlEx,IGetViewData
    {
        #region Designer Code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cboWirelessType;
        /// <summary>
        /// Despite its name this is a plain Panel; it holds the radio channel box and the base
        /// resource combo and is shown only in link mode 0.
        /// </summary>
        private System.Windows.Forms.Panel tableLayoutPanel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cboDataLinkMode;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Holds the server type combo, the APN/IP/port boxes, the city code and workgroup boxes,
        /// the node and login boxes, and the three buttons; updateView shows it for wireless types
        /// 0 and 2.
        /// </summary>
        private System.Windows.Forms.Panel panQUADATIARadio;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// Holds only the telephone number box and its labels; updateView shows it for wireless
        /// type 1.
        /// </summary>
        private System.Windows.Forms.Panel panInternet;
        private System.Windows.Forms.Label label19;
        private QUADATIA.UI.Controls.QUADATIATextBox txtChannel;
        private QUADATIA.UI.Controls.QUADATIATextBox txtCityCode;
        private QUADATIA.UI.Controls.QUADATIATextBox txtWorkgroup;
        private QUADATIA.UI.Controls.QUADATIATextBox txtISP;
        private QUADATIA.UI.Controls.QUADATIATextBox txtTelphone;
        private System.Windows.Forms.ComboBox cboServerType;
        private System.Windows.Forms.Label label27;
        private QUADATIAButton btnSCList;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label1;
        private QUADATIAButton btnInternet;
        private QUADATIATextBox txtCorsNode;
        private System.Windows.Forms.Label labelInternet;
        private System.Windows.Forms.Label labelPortI;
        private System.Windows.Forms.Button btnLogin;
        private QUADATIATextBox txtPassword;
        private QUADATIATextBox txtUser;
        private QUADATIATextBox txtBasePort;
        private QUADATIATextBox txtBaseIP;
        private System.Windows.Forms.ComboBox cboBaseResource;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblPHS;
        /// <summary>
        /// Contains a single label and no inputs, so link mode 2 collects no extra values from this
        /// panel.
        /// </summary>
        private System.Windows.Forms.Panel panExtensionRadio;
        private System.Windows.Forms.Label lbl433Model;
        #endregion

        public RoverDataLink()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoverDataLink));
			this.cboWirelessType = new System.Windows.Forms.ComboBox();
			this.panInternet = new System.Windows.Forms.Panel();
			this.lblPHS = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtTelphone = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.cboDataLinkMode = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.txtChannel = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.cboBaseResource = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.panQUADATIARadio = new System.Windows.Forms.Panel();
			this.txtPassword = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtUser = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtCorsNode = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.labelInternet = new System.Windows.Forms.Label();
			this.btnLogin = new System.Windows.Forms.Button();
			this.btnSCList = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.btnInternet = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
			this.cboServerType = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtISP = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtBasePort = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtBaseIP = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtCityCode = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.txtWorkgroup = new QUADATIA.UI.Controls.QUADATIATextBox();
			this.labelPortI = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.panExtensionRadio = new System.Windows.Forms.Panel();
			this.lbl433Model = new System.Windows.Forms.Label();
			this.panInternet.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panQUADATIARadio.SuspendLayout();
			this.panExtensionRadio.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboWirelessType
			// 
			resources.ApplyResources(this.cboWirelessType, "cboWirelessType");
			this.cboWirelessType.Items.AddRange(new object[] {
            resources.GetString("cboWirelessType.Items"),
            resources.GetString("cboWirelessType.Items1"),
            resources.GetString("cboWirelessType.Items2")});
			this.cboWirelessType.Name = "cboWirelessType";
			this.cboWirelessType.SelectedIndexChanged += new System.EventHandler(this.cboWirelessType_SelectedIndexChanged);
			// 
			// panInternet
			// 
			resources.ApplyResources(this.panInternet, "panInternet");
			this.panInternet.Controls.Add(this.lblPHS);
			this.panInternet.Controls.Add(this.label5);
			this.panInternet.Controls.Add(this.txtTelphone);
			this.panInternet.Name = "panInternet";
			// 
			// lblPHS
			// 
			resources.ApplyResources(this.lblPHS, "lblPHS");
			this.lblPHS.Name = "lblPHS";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// txtTelphone
			// 
			resources.ApplyResources(this.txtTelphone, "txtTelphone");
			this.txtTelphone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtTelphone.CaptionText = "";
			this.txtTelphone.data = 0D;
			this.txtTelphone.InputType = QUADATIA.UI.InputType.Double;
			this.txtTelphone.Max = 1.7976931348623157E+308D;
			this.txtTelphone.Min = -2147483648D;
			this.txtTelphone.Name = "txtTelphone";
			this.txtTelphone.Sign = true;
			this.txtTelphone.Tag = "0";
			// 
			// cboDataLinkMode
			// 
			resources.ApplyResources(this.cboDataLinkMode, "cboDataLinkMode");
			this.cboDataLinkMode.Items.AddRange(new object[] {
            resources.GetString("cboDataLinkMode.Items"),
            resources.GetString("cboDataLinkMode.Items1"),
            resources.GetString("cboDataLinkMode.Items2")});
			this.cboDataLinkMode.Name = "cboDataLinkMode";
			this.cboDataLinkMode.SelectedIndexChanged += new System.EventHandler(this.cboDataLinkMode_SelectedIndexChanged);
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.label3);
			this.tableLayoutPanel2.Controls.Add(this.txtChannel);
			this.tableLayoutPanel2.Controls.Add(this.cboBaseResource);
			this.tableLayoutPanel2.Controls.Add(this.label2);
			this.tableLayoutPanel2.Controls.Add(this.label9);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// txtChannel
			// 
			resources.ApplyResources(this.txtChannel, "txtChannel");
			this.txtChannel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtChannel.CaptionText = "";
			this.txtChannel.data = 0D;
			this.txtChannel.InputType = QUADATIA.UI.InputType.Int;
			this.txtChannel.Max = 2147483647D;
			this.txtChannel.Min = -2147483648D;
			this.txtChannel.Name = "txtChannel";
			this.txtChannel.Sign = true;
			this.txtChannel.Tag = "0";
			// 
			// cboBaseResource
			// 
			resources.ApplyResources(this.cboBaseResource, "cboBaseResource");
			this.cboBaseResource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.cboBaseResource.Items.AddRange(new object[] {
            resources.GetString("cboBaseResource.Items"),
            resources.GetString("cboBaseResource.Items1"),
            resources.GetString("cboBaseResource.Items2")});
			this.cboBaseResource.Name = "cboBaseResource";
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
			// panQUADATIARadio
			// 
			resources.ApplyResources(this.panQUADATIARadio, "panQUADATIARadio");
			this.panQUADATIARadio.Controls.Add(this.txtPassword);
			this.panQUADATIARadio.Controls.Add(this.txtUser);
			this.panQUADATIARadio.Controls.Add(this.txtCorsNode);
			this.panQUADATIARadio.Controls.Add(this.labelInternet);
			this.panQUADATIARadio.Controls.Add(this.btnLogin);
			this.panQUADATIARadio.Controls.Add(this.btnSCList);
			this.panQUADATIARadio.Controls.Add(this.btnInternet);
			this.panQUADATIARadio.Controls.Add(this.cboServerType);
			this.panQUADATIARadio.Controls.Add(this.label27);
			this.panQUADATIARadio.Controls.Add(this.txtISP);
			this.panQUADATIARadio.Controls.Add(this.txtBasePort);
			this.panQUADATIARadio.Controls.Add(this.txtBaseIP);
			this.panQUADATIARadio.Controls.Add(this.txtCityCode);
			this.panQUADATIARadio.Controls.Add(this.txtWorkgroup);
			this.panQUADATIARadio.Controls.Add(this.labelPortI);
			this.panQUADATIARadio.Controls.Add(this.label14);
			this.panQUADATIARadio.Controls.Add(this.label11);
			this.panQUADATIARadio.Controls.Add(this.label1);
			this.panQUADATIARadio.Controls.Add(this.label18);
			this.panQUADATIARadio.Controls.Add(this.label16);
			this.panQUADATIARadio.Controls.Add(this.label28);
			this.panQUADATIARadio.Name = "panQUADATIARadio";
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtPassword.CaptionText = "";
			this.txtPassword.data = 0D;
			this.txtPassword.InputType = QUADATIA.UI.InputType.String;
			this.txtPassword.Max = 0D;
			this.txtPassword.Min = 0D;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Sign = true;
			// 
			// txtUser
			// 
			resources.ApplyResources(this.txtUser, "txtUser");
			this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtUser.CaptionText = "";
			this.txtUser.data = 0D;
			this.txtUser.InputType = QUADATIA.UI.InputType.String;
			this.txtUser.Max = 0D;
			this.txtUser.Min = 0D;
			this.txtUser.Name = "txtUser";
			this.txtUser.Sign = true;
			// 
			// txtCorsNode
			// 
			resources.ApplyResources(this.txtCorsNode, "txtCorsNode");
			this.txtCorsNode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCorsNode.CaptionText = "";
			this.txtCorsNode.data = 0D;
			this.txtCorsNode.InputType = QUADATIA.UI.InputType.String;
			this.txtCorsNode.Max = 0D;
			this.txtCorsNode.Min = 0D;
			this.txtCorsNode.Name = "txtCorsNode";
			this.txtCorsNode.Sign = true;
			// 
			// labelInternet
			// 
			resources.ApplyResources(this.labelInternet, "labelInternet");
			this.labelInternet.Name = "labelInternet";
			// 
			// btnLogin
			// 
			resources.ApplyResources(this.btnLogin, "btnLogin");
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// btnSCList
			// 
			resources.ApplyResources(this.btnSCList, "btnSCList");
			this.btnSCList.AsSwitch = false;
			this.btnSCList.ButtonBackground = null;
			this.btnSCList.ButtonBorder = true;
			this.btnSCList.ButtonBorderColor = System.Drawing.Color.White;
			this.btnSCList.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnSCList.ButtonBorderWidth = 1;
			this.btnSCList.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnSCList.ButtonTransparanceBackground = false;
			this.btnSCList.Checked = false;
			this.btnSCList.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSCList.FlatApperance = false;
			this.btnSCList.ForeColor = System.Drawing.Color.Black;
			this.btnSCList.Name = "btnSCList";
			this.btnSCList.Click += new System.EventHandler(this.btnSCList_Click);
			// 
			// btnInternet
			// 
			resources.ApplyResources(this.btnInternet, "btnInternet");
			this.btnInternet.AsSwitch = false;
			this.btnInternet.ButtonBackground = null;
			this.btnInternet.ButtonBorder = true;
			this.btnInternet.ButtonBorderColor = System.Drawing.Color.White;
			this.btnInternet.ButtonBorderPressedColor = System.Drawing.Color.Black;
			this.btnInternet.ButtonBorderWidth = 1;
			this.btnInternet.ButtonPressedColor = System.Drawing.Color.LightBlue;
			this.btnInternet.ButtonTransparanceBackground = false;
			this.btnInternet.Checked = false;
			this.btnInternet.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnInternet.FlatApperance = false;
			this.btnInternet.ForeColor = System.Drawing.Color.Black;
			this.btnInternet.Name = "btnInternet";
			this.btnInternet.Click += new System.EventHandler(this.btnInternet_Click);
			// 
			// cboServerType
			// 
			resources.ApplyResources(this.cboServerType, "cboServerType");
			this.cboServerType.Items.AddRange(new object[] {
            resources.GetString("cboServerType.Items"),
            resources.GetString("cboServerType.Items1")});
			this.cboServerType.Name = "cboServerType";
			this.cboServerType.SelectedIndexChanged += new System.EventHandler(this.cboServerType_SelectedIndexChanged);
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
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
			this.txtISP.Tag = "0";
			// 
			// txtBasePort
			// 
			resources.ApplyResources(this.txtBasePort, "txtBasePort");
			this.txtBasePort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBasePort.CaptionText = "";
			this.txtBasePort.data = 0D;
			this.txtBasePort.InputType = QUADATIA.UI.InputType.Double;
			this.txtBasePort.Max = 1.7976931348623157E+308D;
			this.txtBasePort.Min = -2147483648D;
			this.txtBasePort.Name = "txtBasePort";
			this.txtBasePort.Sign = true;
			this.txtBasePort.Tag = "0";
			// 
			// txtBaseIP
			// 
			resources.ApplyResources(this.txtBaseIP, "txtBaseIP");
			this.txtBaseIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBaseIP.CaptionText = "";
			this.txtBaseIP.data = 0D;
			this.txtBaseIP.InputType = QUADATIA.UI.InputType.String;
			this.txtBaseIP.Max = 0D;
			this.txtBaseIP.Min = 0D;
			this.txtBaseIP.Name = "txtBaseIP";
			this.txtBaseIP.Sign = true;
			this.txtBaseIP.Tag = "0";
			// 
			// txtCityCode
			// 
			resources.ApplyResources(this.txtCityCode, "txtCityCode");
			this.txtCityCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCityCode.CaptionText = "";
			this.txtCityCode.data = 0D;
			this.txtCityCode.InputType = QUADATIA.UI.InputType.Double;
			this.txtCityCode.Max = 1.7976931348623157E+308D;
			this.txtCityCode.Min = -2147483648D;
			this.txtCityCode.Name = "txtCityCode";
			this.txtCityCode.Sign = true;
			this.txtCityCode.Tag = "0";
			// 
			// txtWorkgroup
			// 
			resources.ApplyResources(this.txtWorkgroup, "txtWorkgroup");
			this.txtWorkgroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtWorkgroup.CaptionText = "";
			this.txtWorkgroup.data = 0D;
			this.txtWorkgroup.InputType = QUADATIA.UI.InputType.Double;
			this.txtWorkgroup.Max = 1.7976931348623157E+308D;
			this.txtWorkgroup.Min = -2147483648D;
			this.txtWorkgroup.Name = "txtWorkgroup";
			this.txtWorkgroup.Sign = true;
			this.txtWorkgroup.Tag = "0";
			// 
			// labelPortI
			// 
			resources.ApplyResources(this.labelPortI, "labelPortI");
			this.labelPortI.Name = "labelPortI";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.Name = "label28";
			// 
			// panExtensionRadio
			// 
			resources.ApplyResources(this.panExtensionRadio, "panExtensionRadio");
			this.panExtensionRadio.Controls.Add(this.lbl433Model);
			this.panExtensionRadio.Name = "panExtensionRadio";
			// 
			// lbl433Model
			// 
			resources.ApplyResources(this.lbl433Model, "lbl433Model");
			this.lbl433Model.Name = "lbl433Model";
			// 
			// RoverDataLink
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cboWirelessType);
			this.Controls.Add(this.cboDataLinkMode);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.panQUADATIARadio);
			this.Controls.Add(this.panExtensionRadio);
			this.Controls.Add(this.panInternet);
			this.Controls.Add(this.tableLayoutPanel2);
			this.Name = "RoverDataLink";
			this.panInternet.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panQUADATIARadio.ResumeLayout(false);
			this.panExtensionRadio.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        protected override void Initialize()
        {
            base.Initialize();
            // The Tag value is set before the text is loaded; the numbers 0 and 4 are passed on to
            // the text box unchanged.
            this.txtBaseIP.Tag = Document.GpsQuadatiaMsg.IsUsingSC ? 0 : 4;
            // Setting SelectedIndex fires cboDataLinkMode_SelectedIndexChanged, which in mode 1
            // forces the wireless type to 0; the next line then restores the stored wireless type
            // and fires updateView again.
            cboDataLinkMode.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode;
            cboWirelessType.SelectedIndex = (int)Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Wireless;

            txtChannel.data = Document.EnvironmentSet.QuadatiaRoverSet.Channel;
            txtTelphone.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CallNumberString;

            // The ISP text is loaded after both combo boxes are set, because updateView overwrites
            // txtISP with a preset string for wireless types 0 and 2; loading it earlier would
            // lose the stored value.
            txtISP.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.ISP;
            txtBaseIP.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.IPString;
            txtBasePort.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Port.ToString();
            txtCityCode.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CityNumberString;
            txtWorkgroup.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.WorkGroup.ToString();

            // Setting the index fires cboServerType_SelectedIndexChanged to switch the visible
            // fields. For any other server value the index stays unchanged, so that handler does
            // not run and the designer's visibility is kept.
            switch (Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server)
            {
                case WirelessSetting.ServerType.CORS:
                    cboServerType.SelectedIndex = 0;
                    break;
                case WirelessSetting.ServerType.Network:
                    cboServerType.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
            //corsnode 网络节点
            txtCorsNode.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString;
            //从账号密码中拆离出账户和密码
            string tempStr = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserAndPassword;
            // The stored value is "user:password". Input with no colon yields one element, and the
            // user and password boxes keep their current text.
            string[] strs = tempStr.Split(new char[] { ':' });
            if (strs.Length >= 2)
            {
                txtUser.Text = strs[0];
                txtPassword.Text = strs[1];
            }
        }

        /// <summary>
        /// GetViewData's result is not checked, so the view is released even when validation fails
        /// and shows a message.
        /// </summary>
        protected override void Release()
        {
            GetViewData();
            base.Release();
        }

        /// <summary>
        /// Shows the panels for the chosen link mode. Mode 1 leaves the two wireless panels to
        /// updateView.
        /// </summary>
        private void cboDataLinkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboDataLinkMode.SelectedIndex)
            {
                case 0:
                    cboWirelessType.Visible = false;
                    panQUADATIARadio.Visible = false;
                    panInternet.Visible = false;
                    panExtensionRadio.Visible = false;
                    tableLayoutPanel2.Visible = true;
                    break;
                case 1:
                    cboWirelessType.Visible = true;
                    tableLayoutPanel2.Visible = false;
                    panExtensionRadio.Visible = false;

                    // Assigning 0 when the index is already 0 raises no SelectedIndexChanged
                    // event, so the explicit updateView call below is what sets up the wireless
                    // panels in that case.
                    cboWirelessType.SelectedIndex = 0;
                    break;
                case 2:
                    cboWirelessType.Visible = false;
                    panExtensionRadio.Visible = true;
                    tableLayoutPanel2.Visible = false;
                    panQUADATIARadio.Visible = false;
                    panInternet.Visible = false;
                    break;
                default:
                    cboWirelessType.Visible = false;
                    tableLayoutPanel2.Visible = false;
                    panQUADATIARadio.Visible = false;
                    panInternet.Visible = false;
                    break;
            }
            
            updateView();
        }

        private void cboWirelessType_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateView();
        }

        /// <summary>
        /// Index 0 shows the city code and workgroup fields. Any other index, including -1, shows
        /// the node, user and password fields and the node dialog button, and reloads those fields
        /// from the stored settings, discarding unsaved edits in them.
        /// </summary>
        private void cboServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboServerType.SelectedIndex == 0)//cors
            {
                btnInternet.Visible = false;
                label28.Visible=true;
                label16.Visible = true;
                txtCityCode.Visible = true;
                txtWorkgroup.Visible = true;
                label1.Visible = false;
                label18.Visible = false;
                labelInternet.Visible = false;
                txtCorsNode.Visible = false;
                txtUser.Visible = false;
                txtPassword.Visible = false;
            }else
            {
                btnInternet.Visible = true;
                label28.Visible = false;
                label16.Visible = false;
                txtCityCode.Visible = false;
                txtWorkgroup.Visible = false;
                label1.Visible = true;
                label18.Visible = true;
                labelInternet.Visible = true;
                txtCorsNode.Visible = true;
                txtUser.Visible = true;
                txtPassword.Visible = true;
                txtCorsNode.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString;
                string tempStr = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserAndPassword;
                string[] strs = tempStr.Split(new char[] { ':' });
                if (strs.Length >= 2)
                {
                    txtUser.Text = strs[0];
                    txtPassword.Text = strs[1];
                }
            }
        }

        /// <summary>
        /// Requires non-empty ISP, IP and port, then saves the current controls so the dialog
        /// receives the latest WirelessSetting object. On OK the node and credentials are read back
        /// from that stored object. GetViewData's own result is not checked here.
        /// </summary>
        private void btnInternet_Click(object sender, EventArgs e)
        {
            if (txtISP.Text == "" || txtBaseIP.Text == "" || txtBasePort.Text == "")
            {//"连接参数设置不正确！"
                MessageBox.Show(Properties.Resources.S7heXYjX);
                return;
            }
            GetViewData();
            frmCORSSettings f = new frmCORSSettings();
            f.wirelesssettings = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting;
            f.Boss = this;
            DialogResult a = f.ShowDialog();
            if (a == DialogResult.OK)
            {
                txtCorsNode.Text = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString;
                string tempStr = Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserAndPassword;
                string[] strs = tempStr.Split(new char[] { ':' });
                if (strs.Length >= 2)
                {
                    txtUser.Text = strs[0];
                    txtPassword.Text = strs[1];
                }
            }
        }

        /// <summary>
        /// The wait cursor covers only the editor's construction, which receives the current APN,
        /// IP and port. On OK the three returned values are copied back, and a failure during the
        /// copy shows the parameter message.
        /// </summary>
        private void btnSCList_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmServerAddressEditor f = new frmServerAddressEditor(txtISP.Text, txtBaseIP.Text, txtBasePort.Text);
            Cursor.Current = Cursors.Default;
            ColorSchemes.CurrentScheme.ApplyToControl(f);
            f.Boss = this;
            DialogResult a = f.ShowDialog();
            if (a == DialogResult.OK)
            {
                try
                {
                    txtISP.Text = f.APN;
                    txtBaseIP.Text = f.ServerIP;
                    txtBasePort.Text = f.ServerPort;
                }
                catch 
                { //"连接参数设置不正确！"
                    MessageBox.Show(Properties.Resources.S7heXYjX);
                }
                
            }
        }

        /// <summary>
        /// Nothing is sent unless GetViewData validates and stores every field. Only then is the
        /// whole WirelessSetting passed to SetDataLink, and its boolean result chooses between the
        /// error and success messages.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (GetViewData())
            {
                if (!Document.Gps.QuadatiaCmd.SetDataLink(Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting))
                {
                    MessageBox.Show("设置差分链路信息时错误！");
                    return;
                }
                MessageBox.Show("设置差分链路信息成功！");
                
            }
        }

        /// <summary>
        /// Acts only in link mode 1 (network data). Wireless types 0 and 2 show the server panel
        /// and preset txtISP, replacing anything typed there. Type 1 shows the telephone panel.
        /// Other indexes change nothing.
        /// </summary>
        private void updateView()
        {
            if (cboDataLinkMode.SelectedIndex != 1)
                return;
                switch (cboWirelessType.SelectedIndex)
                {
                    case 0:
                        cboWirelessType.Visible = true;
                        panQUADATIARadio.Visible = true;
                        tableLayoutPanel2.Visible = false;
                        panInternet.Visible = false;
                        txtISP.Text = "cmnet";
                        break;
                    case 1:
                        cboWirelessType.Visible = true;
                        panQUADATIARadio.Visible = false;
                        tableLayoutPanel2.Visible = false;
                        panInternet.Visible = true;
                        break;
                    case 2:
                        cboWirelessType.Visible = true;
                        panQUADATIARadio.Visible = true;
                        tableLayoutPanel2.Visible = false;
                        panInternet.Visible = false;
                        txtISP.Text = "HiwowsLAN";
                        break;
                    default:
                        break;
                }
        }


        /// <summary>
        /// Binds the F and N keys to the same handlers as the server list and node buttons.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(btnSCList, Keys.F, new EventHandler(btnSCList_Click));
            base.AddKey(btnInternet, Keys.N, new EventHandler(btnInternet_Click));
        }

        #region IGetViewData 成员

        /// <summary>
        /// Returns false when validation fails or any step inside the try throws; returns true once
        /// every value for the current mode is stored. The link mode and wireless type are written
        /// first, because the checks further down read them back from the settings object.
        /// </summary>
        public bool GetViewData()
        {
            switch (cboDataLinkMode.SelectedIndex)
            {
                case 0://微功率电台
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = DataLinKMode.Radio;
                    break;
                case 1://网络数据
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = DataLinKMode.Telemetry;
                    break;
                case 2://433拓展电台
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = DataLinKMode.Extension_Radio;
                    break;
                default:
                    break;
            }
            // The index is cast through byte to the WirelessType enum, so the enum's numeric
            // values must follow the combo box order.
            Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Wireless = (WirelessSetting.WirelessType)(byte)cboWirelessType.SelectedIndex;

            switch (cboServerType.SelectedIndex)
            {
                case 0:
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server = WirelessSetting.ServerType.CORS;
                    break;
                case 1:
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server = WirelessSetting.ServerType.Network;
                    //账户和密码
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UserAndPassword = txtUser.Text+":"+txtPassword.Text;
                    //需要连接的网络节点
                    Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CorsNodeString = txtCorsNode.Text;
                    //如果需要输出
                    if (Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode == DataLinKMode.Telemetry && !Document.EnvironmentSet.OemRoverSet.GgaNeed)
                    {
                        Document.EnvironmentSet.OemRoverSet.GgaNeed = true;
                        Document.EnvironmentSet.OemRoverSet.GgaInterval = 5;
                    }
                    break;
                default:
                    break;
            }

            try
            {
                if (Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode == DataLinKMode.Radio)
                {//电台 0~99 获取电台数据设置
                    txtChannel.Text = txtChannel.Text;//Down更新了，Value未更新,txtBoxControl有区域 区分 强制转换
                    // Out-of-range channels fall back to 0: an entry of 150 is stored as 0, while
                    // 42 is stored as 42.
                    if (txtChannel.data < 0 || txtChannel.data > 99)
                        txtChannel.data = 0;
                    Document.EnvironmentSet.QuadatiaRoverSet.Channel = (int)txtChannel.data;
                }
                else//网络数据
                {
                    if (Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Wireless == WirelessSetting.WirelessType.Radio)
                    {
                        //获取电台的手机号
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CallNumberString = txtTelphone.Text;
                    }
                    else//非电台
                    {//验证是否输入URL
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.ISP = txtISP.Text;
                        try//获取Ip地址
                        {
                            // IPAddress.Parse throws on text that is not a literal address, such
                            // as a host name. Without IsUsingSC that ends the save with a message;
                            // with it, the text is still stored as IPString below.
                            System.Net.IPAddress a = System.Net.IPAddress.Parse(txtBaseIP.Text);
                            Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.UseUrl = false;
                        }
                        catch
                        {
                            if (!Document.EnvironmentSet.Gps.QuadatiaCmd.Setting.IsUsingSC)
                            {
                                MessageBox.Show(Properties.Resources.HYAkOyJpGZ);
                                return false;
                            }
                        }
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.IPString = txtBaseIP.Text;
                        // The port box holds a double, and the cast truncates it, so 2101.7
                        // becomes 2101.
                        Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Port = (int)txtBasePort.data;
                        if (Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.Server == WirelessSetting.ServerType.CORS)
                        {
                            // The city code must be exactly seven characters; "1234567" passes,
                            // while "123456" shows the message and stops the save.
                            if (txtCityCode.Text.Length != 7)
                            {//"连接参数设置不正确！"
                                MessageBox.Show(Properties.Resources.S7heXYjX);
                                return false;
                            }
                            Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.CityNumberString = txtCityCode.Text;
                            // int.Parse throws on a non-numeric workgroup. The outer catch then
                            // returns false without a message, and the city code above has already
                            // been stored.
                            Document.EnvironmentSet.QuadatiaRoverSet.WirelessSetting.WorkGroup = int.Parse(txtWorkgroup.Text);
                        }
                    }
                }

            }
            catch 
            {
                return false;
            }
            return true;
        }

        #endregion

    }
}
