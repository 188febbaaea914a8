/*
 * Lets the user edit a user name, password and CORS node string held in a WirelessSetting, fetch
 * the receiver's node list, and test a node while showing raw incoming data. Fetching and testing
 * each run on a worker thread. That thread switches the receiver into direct mode with
 * SetDirect(true), connects through Gprs, and reports back to the controls through Invoke.
 * btnStop_Click clears bTesting, stops Gprs and leaves direct mode, so a running test ends before
 * a new fetch or test begins. The list view mirrors Gprs.CorsNodes, which can also be exported to
 * or imported from a comma-separated text file.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmCORSSettings : FormEx
    {
        public frmCORSSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the values that Connect, GetSourceTable and TestNode read; user name and password
        /// are kept together as one "user:password" string.
        /// </summary>
        public WirelessSetting wirelesssettings = new WirelessSetting();

        protected override void Initialize()
        {
            base.Initialize();


            // Fetching and testing need a connected receiver, so both buttons start disabled when
            // there is none, or when its FirmwareVersion is below 1.3.
            var gps = Document.EnvironmentSet.Gps;
            if (gps.IsConnected)
            {
                if (gps.QuadatiaCmd.Setting.FirmwareVersion < 1.3)
                {
                    this.btnAdd.Enabled = false;
                    this.btnDelete.Enabled = false;
                }
            }
            else
            {
                //获取基站列表需要连接接收机
                this.btnAdd.Enabled = false;
                this.btnDelete.Enabled = false;
            }

            //获取历史的网络设置
            string userpsw = wirelesssettings.UserAndPassword;
            // "alice:pw" splits into user "alice" and password "pw"; with "a:b:c" the password box
            // gets only "b"; with no colon both boxes keep their designer text.
            string[] userpsws = userpsw.Split(':');
            if (userpsws.Length >= 2)
            {
                this.tbUserName.Text = userpsws[0];
                this.tbPassword.Text = userpsws[1];
            }

            this.tbCorsNode.Text = wirelesssettings.CorsNodeString;

            // Gprs status messages reach txtStatus through Document_OnStatus, which marshals them
            // onto the UI thread.
            Document.EnvironmentSet.Gps.Gprs.notify += new ProtocolGprs.NotifyHandler(Document_OnStatus);
        }

        /// <summary>
        /// bIsBusy is set once a fetch or test starts and tells Release whether Gprs needs
        /// stopping; bTesting keeps TestNode's polling loop running; testThread marks the newest
        /// test thread so an older one quits its loop.
        /// </summary>
        bool bIsBusy = false;
        bool bTesting = false;
        Thread testThread = null;
        protected override void Release()
        {
            // Teardown of the connection and the notify subscription happens only after a fetch or
            // test was started from this form.
            if (bIsBusy)
            {
                Document.EnvironmentSet.Gps.Gprs.Stop();
                Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                Document.EnvironmentSet.Gps.Gprs.notify -= new ProtocolGprs.NotifyHandler(Document_OnStatus);
            }
            base.Release();
        }



        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Stored in the same "user:password" form that Initialize splits apart.
                wirelesssettings.UserAndPassword = this.tbUserName.Text + ":" + this.tbPassword.Text;
                wirelesssettings.CorsNodeString = this.tbCorsNode.Text;
            }
            catch
            {
                MessageBox.Show(ElviTor.Properties.Resources.onlyCors());
                return;
            }
            finally
            {
                // The finally block also runs after the catch shows its message and returns, so
                // the dialog closes with OK in that case too.
                this.DialogResult = DialogResult.OK;
                Document.Gps.OnData -= new Receive<ProtocolGps, GpsData>.DataDispatched(Document_Data);//取消事件
            }
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            Document.EnvironmentSet.Gps.OnData -= new Receive<ProtocolGps, GpsData>.DataDispatched(Document_Data);//取消事件


            this.DialogResult = DialogResult.Cancel;
        }

        private void lvCORSNodeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //设置基站列表在Text中
            if (lvCORSNodeList.Items.Count > 0 && lvCORSNodeList.SelectedIndices.Count > 0)
            {
                // Only the first selected row counts; its name column becomes the node string that
                // btnSet_Click saves before testing.
                int idx = lvCORSNodeList.SelectedIndices[0];
                ListViewItem item = lvCORSNodeList.Items[idx];
                this.tbCorsNode.Text = item.SubItems[0].Text;
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Stopping first clears bTesting so a running TestNode loop exits before
            // GetSourceTable reuses the port; the worker re-enables the buttons through Invoke
            // when it finishes.
            bIsBusy = true;

            btnStop_Click(btnStop, e);

            this.btnAdd.Enabled = false;
            this.btnDelete.Enabled = false;
            btnStop.Enabled = true;
            this.lvCORSNodeList.Items.Clear();
            Thread threadAddNodeList = new Thread(new ThreadStart(GetSourceTable));
            threadAddNodeList.Start();
        }

        /// <summary>
        /// 检测网络新设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Runs from btnDelete's Click, as wired in InitializeComponent.
            bIsBusy = true;

            btnStop_Click(btnStop, e);

            // The settings must be written before the thread starts, because TestNode passes
            // wirelesssettings to Connect and TestNode.
            wirelesssettings.CorsNodeString = this.tbCorsNode.Text;
            wirelesssettings.UserAndPassword = this.tbUserName.Text + ":" + this.tbPassword.Text;
            this.btnAdd.Enabled = false;
            this.btnDelete.Enabled = false;
            btnStop.Enabled = true;
            bTesting = true;
            Thread threadTestNode = new Thread(new ThreadStart(TestNode));
            // testThread is assigned before Start, so the new thread's self == testThread check
            // passes while any older test thread sees a mismatch and leaves its loop.
            testThread = threadTestNode;
            threadTestNode.Start();
        }


        private void Document_Data(GpsData data, byte[] nmea)
        {
            this.tbrevdata.Text=nmea.ToString();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Clearing bTesting ends TestNode's outer loop and the UI-side wait loop at their next
            // check.
            bTesting = false;
            Document.EnvironmentSet.Gps.Gprs.Stop();
            Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
        }

        /// <summary>
        /// 获取连接源表
        /// </summary>
        private void GetSourceTable()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                bool setdirect = false;
                // SetDirect(true) is tried up to three times and the loop stops at the first
                // success.
                for (int i = 0; i < 3; i++)
                {
                    setdirect = Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(true);
                    if (setdirect)
                    {
                        break;
                    }
                }
                // If direct mode could not be entered, the status shows a message, the buttons
                // return to idle, and SetDirect(false) resets the receiver before returning.
                if (!setdirect)
                {
                    try
                    {
                        this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1) { this.txtStatus.Text = ElviTor.Properties.Resources.SetBestUpdateRate(); this.btnAdd.Enabled = true; this.btnDelete.Enabled = true; btnStop.Enabled = false; }));
                    }
                    catch { }
                    Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // Connect reports through Gprs.Result and Gprs.Status rather than a return value,
                // so the next lines read those properties.
                Document.EnvironmentSet.Gps.Gprs.Connect(this.wirelesssettings);

                if (!Document.EnvironmentSet.Gps.Gprs.Result)
                {
                    try
                    {
                        this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1) { txtStatus.Text = Document.EnvironmentSet.Gps.Gprs.Status; this.btnAdd.Enabled = true; this.btnDelete.Enabled = true; btnStop.Enabled = false; }));
                    }
                    catch { }
                    Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // The loop body runs once, so the source table gets a single attempt.
                for (int i = 0; i < 1; i++)
                {
                    Document.EnvironmentSet.Gps.Gprs.GetSourceTable(this.wirelesssettings);
                    if (Document.EnvironmentSet.Gps.Gprs.Result)
                    {
                        break;
                    }
                }

                if (!Document.EnvironmentSet.Gps.Gprs.Result)
                {
                    try
                    {
                        this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1) { txtStatus.Text = Document.EnvironmentSet.Gps.Gprs.Status; this.btnAdd.Enabled = true; this.btnDelete.Enabled = true; btnStop.Enabled = false; }));
                    }
                    catch { }
                    Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                    Cursor.Current = Cursors.Default;
                    return;
                }

                try
                {
                    // Each node becomes one row in column order: Name, RefTypeString, Description.
                    // btnExportNodeList_Click and Read use the same order.
                    this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1)
                    {
                        foreach (CorsNode node in Document.EnvironmentSet.Gps.Gprs.CorsNodes)
                        {
                            ListViewItem item = new ListViewItem(node.Name);
                            item.SubItems.Add(node.RefTypeString);
                            item.SubItems.Add(node.Description);
                            lvCORSNodeList.Items.Add(item);
                        }

                        this.btnAdd.Enabled = true;
                        this.btnDelete.Enabled = true;
                        btnStop.Enabled = false;
                    }));
                }
                catch { }
                // Direct mode is left on the success path as well as on each failure path above.
                Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                Cursor.Current = Cursors.Default;
            }
            catch { }
        }

        /// <summary>
        /// 测试某个基站的连接
        /// </summary>
        private void TestNode()
        {
            // The thread's identity is captured so the loops can tell whether a newer test has
            // replaced this one in testThread.
            Thread self = Thread.CurrentThread;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The results of SetDirect, Connect and TestNode are not checked, so the status
                // reports connected either way.
                Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(true);

                Document.EnvironmentSet.Gps.Gprs.Connect(this.wirelesssettings);
                Document.EnvironmentSet.Gps.Gprs.TestNode(this.wirelesssettings);
                try
                {
                    this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1)
                    {
                        this.btnAdd.Enabled = true;
                        this.btnDelete.Enabled = true;
                        btnStop.Enabled = true;
                        this.txtStatus.Text = ElviTor.Properties.Resources.Connected2Tscm();
                    }));
                }
                catch { }
                Cursor.Current = Cursors.Default;
                // In RAW mode the loop below reads incoming bytes directly from Comm with
                // ReadExisting.
                Document.Gps.CTS.Mode = CommTransStatus.RunMode.RAW;
                while (bTesting && self == testThread)
                {
                    // A line is sent about once per second, and whatever arrives in that window is
                    // appended to tbrevdata.
                    Document.EnvironmentSet.Gps.Comm.WriteLine(ElviTor.Properties.Resources.MN(""));
                    //直到延时结束或者停止指令被输入
                    int start = System.Environment.TickCount;
                    // The one-second window uses TickCount differences. Integer subtraction stays
                    // correct when TickCount wraps past int.MaxValue.
                    while (System.Environment.TickCount - start < 1000)
                    {
                        try
                        {

                            // The wait runs on the UI thread and calls DoEvents, so a click on
                            // Stop is handled and clears bTesting. The wait ends on timeout, stop,
                            // a newer test, or waiting bytes.
                            this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1)
                            {
                                //如果停止指令被输入则提前终止
                                while (System.Environment.TickCount - start < 1000 && bTesting && self == testThread && Document.EnvironmentSet.Gps.Comm.BytesToRead <= 0)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                if (System.Environment.TickCount - start < 1000 && bTesting && self == testThread && Document.EnvironmentSet.Gps.Comm.BytesToRead > 0)
                                {
                                    // Once the text grows past 2048 characters it is cut to its
                                    // first 100 characters before appending; a 2100-character text
                                    // becomes 100 characters plus the new data.
                                    if (this.tbrevdata.Text.Length > 2048)
                                    {
                                        this.tbrevdata.Text = this.tbrevdata.Text.Substring(0, 100);
                                    }
                                    this.tbrevdata.Text += Document.EnvironmentSet.Gps.Comm.ReadExisting();
                                }
                            }));
                        }
                        catch { }
                    }
                }
                // Restores protocol parsing before leaving direct mode. This only runs when the
                // loop ends normally, because an exception jumps to the outer catch instead, and
                // not when a newer test has taken over the port.
                if (self == testThread)
                {
                    Document.Gps.CTS.Mode = CommTransStatus.RunMode.Protocol;
                    Document.EnvironmentSet.Gps.QuadatiaCmd.SetDirect(false);
                }
            }
            catch { }
        }

        private void Document_OnStatus(string m, bool connected, bool fixed1)
        {
            try
            {
                // Gprs may raise notify from any thread, so the text is set through Invoke, and
                // exceptions from Invoke are swallowed.
                this.Invoke(new EventHandler(delegate(object sender1, EventArgs e1) { this.txtStatus.Text = m; }));
            }
            catch { }
        }



        protected override void RegistAccelerator()
        {
            // Enter acts as OK and Escape as Cancel.
            AddKey(btnOK, Keys.Enter, new EventHandler(ok_Click));
            AddKey(btnCancel, Keys.Escape, new EventHandler(cancel_Click));
        }

        private void btnExportNodeList_Click(object sender, EventArgs e)
        {

            FileDialogResult filedialogresult = new FileDialogResult();
            // The second argument is false here and true in the import handler; the returned path
            // is read from filedialogresult.
            DialogResult dres = Document.SelectFile(this, false, ElviTor.Properties.Resources.txtFile() + ElviTor.Properties.Resources.textFile(), ElviTor.Properties.Resources.SaveAs(), ref filedialogresult);
            if (dres != DialogResult.OK)
                return;

            // CreateText overwrites an existing file. The lines come from Gprs.CorsNodes, not from
            // the list view's rows.
            StreamWriter sw = File.CreateText(filedialogresult.SelectedFileFullPath);
            foreach (CorsNode node in Document.EnvironmentSet.Gps.Gprs.CorsNodes)
            {
                // Written as "Name,RefTypeString,Description", the layout Read expects; a
                // description containing commas would split into extra fields on import.
                sw.WriteLine(string.Format("{0},{1},{2}", node.Name, node.RefTypeString, node.Description));
            }
            sw.Flush();
            sw.Close();
            MessageBox.Show(ElviTor.Properties.Resources.exportFinished());
        }

        private void btnImportNodeList_Click(object sender, EventArgs e)
        {
            FileDialogResult filedialogresult = new FileDialogResult();
            DialogResult dres = Document.SelectFile(this, true, ElviTor.Properties.Resources.openTxtFile() + ElviTor.Properties.Resources.textFile(), ElviTor.Properties.Resources.Open(), ref filedialogresult);
            if (dres != DialogResult.OK)
                return;

            if (!File.Exists(filedialogresult.SelectedFileFullPath))
                return;

            List<CorsNode> nodes = new List<CorsNode>();
            // Read fills nodes only in memory, so a file that fails partway leaves the current
            // node list and list view untouched.
            bool result = Read(filedialogresult.SelectedFileFullPath, ref nodes);
            if (result)
            {
                // Gprs.CorsNodes is replaced in place; it is the same list that the export handler
                // and GetSourceTable's row filling read.
                Document.EnvironmentSet.Gps.Gprs.CorsNodes.Clear();
                Document.EnvironmentSet.Gps.Gprs.CorsNodes.AddRange(nodes);
                lvCORSNodeList.Items.Clear();
                foreach (CorsNode node in Document.EnvironmentSet.Gps.Gprs.CorsNodes)
                {
                    ListViewItem item = new ListViewItem(node.Name);
                    item.SubItems.Add(node.RefTypeString);
                    item.SubItems.Add(node.Description);
                    lvCORSNodeList.Items.Add(item);
                }
                this.btnAdd.Enabled = true;
                this.btnDelete.Enabled = true;
                btnStop.Enabled = false;
                MessageBox.Show(ElviTor.Properties.Resources.ImportFinished());
                return;
            }
            else
            {
                MessageBox.Show(ElviTor.Properties.Resources.CheckThisFile());
                return;
            }

        }

        private bool Read(string filename, ref List<CorsNode> nodes)
        {
            try
            {
                StreamReader sr = File.OpenText(filename);
                // Peek returns -1 at end of stream, so every remaining line is read, blank ones
                // included.
                while (sr.Peek() != -1)
                {
                    string line = sr.ReadLine();
                    // Each line needs at least three comma-separated fields. A blank or short line
                    // throws IndexOutOfRangeException, and the import fails as a whole. For
                    // "A,B,C,D" the Description is "C" and the fourth field is dropped.
                    string[] splits = line.Split(',');
                    CorsNode node = new CorsNode();
                    node.Name = splits[0];
                    node.RefTypeString = splits[1];
                    node.Description = splits[2];
                    nodes.Add(node);
                }
                sr.Close();
                return true;
            }
            catch
            {
                // Any exception, from opening or from parsing, is reported as false, and the
                // caller shows its check-file message.
                return false;
            }

        }

        private IContainer components;
        private Label lblUserName;
        private Label lblPassword;
        private QUADATIATextBox tbUserName;
        private QUADATIATextBox tbPassword;
        private QUADATIAButton btnCancel;
        private QUADATIAButton btnOK;
        private Label lblCorsNode;
        private QUADATIATextBox tbCorsNode;
        private ListView lvCORSNodeList;
        private ColumnHeader chName;
        private ColumnHeader chRefType;
        private QUADATIAButton btnAdd;
        private QUADATIAButton btnDelete;
        private Label txtStatus;
        private TextBox tbrevdata;
        private Label lblStatus;
        private Label lblReceivedData;
        private QUADATIAButton btnStop;
        private ColumnHeader chDescription;
        private ImageButton btnImportNodeList;
        private ImageButton btnExportNodeList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies their localized text and layout from the form's
        /// resources. Note that btnDelete's Click goes to btnSet_Click, which starts a node test.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCORSSettings));
            this.lblUserName = new Label();
            this.lblPassword = new Label();
            this.tbUserName = new QUADATIATextBox();
            this.tbPassword = new QUADATIATextBox();
            this.btnCancel = new QUADATIAButton(this.components);
            this.btnOK = new QUADATIAButton(this.components);
            this.lblCorsNode = new Label();
            this.tbCorsNode = new QUADATIATextBox();
            this.lvCORSNodeList = new ListView();
            this.chName = new ColumnHeader();
            this.chRefType = new ColumnHeader();
            this.chDescription = new ColumnHeader();
            this.btnAdd = new QUADATIAButton(this.components);
            this.btnDelete = new QUADATIAButton(this.components);
            this.txtStatus = new Label();
            this.tbrevdata = new TextBox();
            this.lblStatus = new Label();
            this.lblReceivedData = new Label();
            this.btnStop = new QUADATIAButton(this.components);
            this.btnImportNodeList = new ImageButton();
            this.btnExportNodeList = new ImageButton();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // tbUserName
            // 
            resources.ApplyResources(this.tbUserName, "tbUserName");
            this.tbUserName.BorderStyle = BorderStyle.Fixed3D;
            this.tbUserName.CaptionText = null;
            this.tbUserName.data = 0D;
            this.tbUserName.InputType = default(QUADATIA.UI.InputType);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Tag = "";
            // 
            // tbPassword
            // 
            resources.ApplyResources(this.tbPassword, "tbPassword");
            this.tbPassword.BorderStyle = BorderStyle.Fixed3D;
            this.tbPassword.CaptionText = null;
            this.tbPassword.data = 0D;
            this.tbPassword.InputType = default(QUADATIA.UI.InputType);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Tag = "";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = Color.Black;
            this.btnCancel.ButtonBorderPressedColor = Color.White;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = DialogResult.None;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "";
            this.btnCancel.Click += new EventHandler(this.cancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((Image)(resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = Color.Black;
            this.btnOK.ButtonBorderPressedColor = Color.White;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.FlatApperance = false;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "";
            this.btnOK.Click += new EventHandler(this.ok_Click);
            // 
            // lblCorsNode
            // 
            resources.ApplyResources(this.lblCorsNode, "lblCorsNode");
            this.lblCorsNode.Name = "lblCorsNode";
            // 
            // tbCorsNode
            // 
            resources.ApplyResources(this.tbCorsNode, "tbCorsNode");
            this.tbCorsNode.BorderStyle = BorderStyle.Fixed3D;
            this.tbCorsNode.CaptionText = null;
            this.tbCorsNode.data = 0D;
            this.tbCorsNode.InputType = default(QUADATIA.UI.InputType);
            this.tbCorsNode.Name = "tbCorsNode";
            this.tbCorsNode.Tag = "";
            // 
            // lvCORSNodeList
            // 
            resources.ApplyResources(this.lvCORSNodeList, "lvCORSNodeList");
            this.lvCORSNodeList.Columns.Add(this.chName);
            this.lvCORSNodeList.Columns.Add(this.chRefType);
            this.lvCORSNodeList.Columns.Add(this.chDescription);
            this.lvCORSNodeList.FullRowSelect = true;
            this.lvCORSNodeList.Name = "lvCORSNodeList";
            this.lvCORSNodeList.View = View.Details;
            this.lvCORSNodeList.SelectedIndexChanged += new EventHandler(this.lvCORSNodeList_SelectedIndexChanged);
            // 
            // chName
            // 
            resources.ApplyResources(this.chName, "chName");
            // 
            // chRefType
            // 
            resources.ApplyResources(this.chRefType, "chRefType");
            // 
            // chDescription
            // 
            resources.ApplyResources(this.chDescription, "chDescription");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.AsSwitch = false;
            this.btnAdd.ButtonBackground = null;
            this.btnAdd.ButtonBorder = true;
            this.btnAdd.ButtonBorderColor = Color.Black;
            this.btnAdd.ButtonBorderPressedColor = Color.White;
            this.btnAdd.ButtonBorderWidth = 1;
            this.btnAdd.ButtonPressedColor = Color.LightBlue;
            this.btnAdd.ButtonTransparanceBackground = false;
            this.btnAdd.Checked = false;
            this.btnAdd.DialogResult = DialogResult.None;
            this.btnAdd.FlatApperance = false;
            this.btnAdd.ForeColor = Color.Black;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.AsSwitch = false;
            this.btnDelete.ButtonBackground = null;
            this.btnDelete.ButtonBorder = true;
            this.btnDelete.ButtonBorderColor = Color.Black;
            this.btnDelete.ButtonBorderPressedColor = Color.White;
            this.btnDelete.ButtonBorderWidth = 1;
            this.btnDelete.ButtonPressedColor = Color.LightBlue;
            this.btnDelete.ButtonTransparanceBackground = false;
            this.btnDelete.Checked = false;
            this.btnDelete.DialogResult = DialogResult.None;
            this.btnDelete.FlatApperance = false;
            this.btnDelete.ForeColor = Color.Black;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new EventHandler(this.btnSet_Click);
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            // 
            // tbrevdata
            // 
            resources.ApplyResources(this.tbrevdata, "tbrevdata");
            this.tbrevdata.Name = "tbrevdata";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblReceivedData
            // 
            resources.ApplyResources(this.lblReceivedData, "lblReceivedData");
            this.lblReceivedData.Name = "lblReceivedData";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.AsSwitch = false;
            this.btnStop.ButtonBackground = ((Image)(resources.GetObject("btnStop.ButtonBackground")));
            this.btnStop.ButtonBorder = true;
            this.btnStop.ButtonBorderColor = Color.Black;
            this.btnStop.ButtonBorderPressedColor = Color.Black;
            this.btnStop.ButtonBorderWidth = 1;
            this.btnStop.ButtonPressedColor = Color.LightBlue;
            this.btnStop.ButtonTransparanceBackground = true;
            this.btnStop.Checked = false;
            this.btnStop.DialogResult = DialogResult.None;
            this.btnStop.FlatApperance = false;
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // btnImportNodeList
            // 
            resources.ApplyResources(this.btnImportNodeList, "btnImportNodeList");
            this.btnImportNodeList.BackColor = Color.White;
            this.btnImportNodeList.BorderColor = Color.Black;
            this.btnImportNodeList.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnImportNodeList.ButtonStyle = default(ImageButton.ButtonStyleType);
            this.btnImportNodeList.ChangeCheckWhenClick = true;
            this.btnImportNodeList.Checked = false;
            this.btnImportNodeList.DrawFocusLine = true;
            this.btnImportNodeList.ImageAlign = ImageButton.Align.Top;
            this.btnImportNodeList.ImageDisabled = ((Bitmap)(resources.GetObject("btnImportNodeList.ImageDisabled")));
            this.btnImportNodeList.ImageEnabled = ((Bitmap)(resources.GetObject("btnImportNodeList.ImageEnabled")));
            this.btnImportNodeList.ImageSize = new Size(0, 0);
            this.btnImportNodeList.IsCheckButton = false;
            this.btnImportNodeList.MoveText = true;
            this.btnImportNodeList.Name = "btnImportNodeList";
            this.btnImportNodeList.PressedColorForSingleBorder = Color.LightCyan;
            this.btnImportNodeList.Space = 2;
            this.btnImportNodeList.Tag = "";
            this.btnImportNodeList.TransparenceImage = true;
            this.btnImportNodeList.Click += new EventHandler(this.btnImportNodeList_Click);
            // 
            // btnExportNodeList
            // 
            resources.ApplyResources(this.btnExportNodeList, "btnExportNodeList");
            this.btnExportNodeList.BackColor = Color.White;
            this.btnExportNodeList.BorderColor = Color.Black;
            this.btnExportNodeList.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnExportNodeList.ButtonStyle = default(ImageButton.ButtonStyleType);
            this.btnExportNodeList.ChangeCheckWhenClick = true;
            this.btnExportNodeList.Checked = false;
            this.btnExportNodeList.DrawFocusLine = true;
            this.btnExportNodeList.ImageAlign = ImageButton.Align.Top;
            this.btnExportNodeList.ImageDisabled = ((Bitmap)(resources.GetObject("btnExportNodeList.ImageDisabled")));
            this.btnExportNodeList.ImageEnabled = ((Bitmap)(resources.GetObject("btnExportNodeList.ImageEnabled")));
            this.btnExportNodeList.ImageSize = new Size(0, 0);
            this.btnExportNodeList.IsCheckButton = false;
            this.btnExportNodeList.MoveText = true;
            this.btnExportNodeList.Name = "btnExportNodeList";
            this.btnExportNodeList.PressedColorForSingleBorder = Color.LightCyan;
            this.btnExportNodeList.Space = 2;
            this.btnExportNodeList.Tag = "";
            this.btnExportNodeList.TransparenceImage = true;
            this.btnExportNodeList.Click += new EventHandler(this.btnExportNodeList_Click);
            // 
            // frmCORSSettings
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnImportNodeList);
            this.Controls.Add(this.btnExportNodeList);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.tbrevdata);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvCORSNodeList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbCorsNode);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblCorsNode);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblReceivedData);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCORSSettings";
            this.ResumeLayout(false);
        }
    }
}
