/*
 * Shows raw data from the GPS receive object of Document in a read-only text box, as ASCII text or
 * as hex bytes, can append the same bytes to a chosen file, and sends typed or menu-picked
 * commands through Document.Comm. Initialize subscribes OnData and builds the shortcut menu from a
 * text file, and Release unsubscribes. The IsData flag keeps AddData and RemoveData from
 * subscribing twice or removing a handler that was never added, and checkBoxAdd toggles them at
 * runtime. OnData may run off the UI thread, so it touches controls only inside Invoke.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using QUADATIA.UI.Controls;
using QUADATIA.CommunicationLibrary;

namespace ElviTor {

    /// <summary>
    /// GPS 串口数据 数据控制台。
    /// </summary>
    public class ctl_gps_Console : UserControlEx {

        #region Private fields

        /// <summary>
        /// 内容是否为十六进制格式显示。
        /// </summary>
        private bool IsHex = false;

        /// <summary>
        /// 是否存储数据。
        /// </summary>
        private bool IsSaveData = false;

        /// <summary>
        /// 是否已经注册数据事件。
        /// </summary>
        private bool IsData = false;

        /// <summary>
        /// 文件名。
        /// </summary>
        private string FileName = String.Empty;

        /// <summary>
        /// 用于显示会话的字符串构造器。
        /// </summary>
        private StringBuilder SessionMore = new StringBuilder(2048);

        #endregion


        /// <summary>
        /// 初始化。
        /// </summary>
        public ctl_gps_Console() {
            InitializeComponent();
        }

        /// <summary>
        /// 加载。
        /// </summary>
        protected override void Initialize() {
            base.Initialize();

            // Subscribing here matches checkBoxAdd, which the designer leaves checked; its change
            // handler is attached after Checked is set, so construction does not subscribe.
            AddData();

            // Each line of this file becomes one menu item whose text is a command; when the file
            // is missing the menu keeps its current items.
            string s = QUADATIA.QUADATIA_IO.CurrentPath + "\\DC交换\\gps_Console.cs";
            if (File.Exists(s)) {
                StreamReader reader = File.OpenText(s);
                myMenuShortcut.MenuItems.Clear();
                while (reader.Peek() != -1) {
                    MenuItem mi = new MenuItem();
                    mi.Text = reader.ReadLine();
                    mi.Click += new EventHandler(menuCmd_Click);
                    myMenuShortcut.MenuItems.Add(mi);
                }
                reader.Close();
            }
        }

        /// <summary>
        /// 释放。
        /// </summary>
        protected override void Release() {
            base.Release();
            RemoveData();
        }

        /// <summary>
        /// 增加数据事件。
        /// </summary>
        private void AddData() {
            if (IsData == false) {
                // A new delegate for the same instance method compares equal to the one added
                // here, which is why RemoveData can unsubscribe with a fresh delegate.
                Document.Gps.OnData += new Receive<ProtocolGps, GpsData>.DataDispatched(OnData);
                IsData = true;
            }
        }

        /// <summary>
        /// 减少数据事件。
        /// </summary>
        private void RemoveData() {
            if (IsData == true) {
                Document.Gps.OnData -= new Receive<ProtocolGps, GpsData>.DataDispatched(OnData);
                IsData = false;
            }
        }

        /// <summary>
        /// 十六进制。
        /// </summary>
        private void checkBoxHex_CheckedChanged(object sender, EventArgs e) {
            IsHex = checkBoxHex.Checked;
        }

        /// <summary>
        /// 收到GPS数据。
        /// </summary>
        private void checkBoxAdd_CheckStateChanged(object sender, EventArgs e) {
            if (checkBoxAdd.Checked == true) {
                AddData();
            } else {
                RemoveData();
            }
        }

        /// <summary>
        /// 保存数据。
        /// </summary>
        private void checkBoxSave_CheckStateChanged(object sender, EventArgs e) {
            IsSaveData = checkBoxSave.Checked;
            // If the dialog is not confirmed, IsSaveData stays true but FileName keeps its old
            // value, and OnData writes only while FileName is not empty.
            if (IsSaveData == true) {
                FileDialogResult fileDialogResult = new FileDialogResult();
                DialogResult result = Document.SelectFile(this, false, "文本文档 (*.TXT )|*.TXT|任意文件|*.*", "选择GPS数据存储文件", ref fileDialogResult);
                if (result == DialogResult.OK) {
                    FileName = fileDialogResult.SelectedFileFullPath;
                }
            } else {
                FileName = String.Empty;
            }
        }

        /// <summary>
        /// 发送命令。
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e) {
            // Commands are dropped without notice while the port is closed.
            if (!Document.Comm.IsOpen) {
                return;
            }

            if (checkBoxAddCRLF.Checked == true) {
                Document.Comm.WriteLine(textBoxCmd.Text);
            } else {
                Document.Comm.Write(textBoxCmd.Text);
            }
        }

        /// <summary>
        /// 常用命令。
        /// </summary>
        private void buttonCmd_Click(object sender, EventArgs e) {
            // The point is in this control's coordinates: x is 0 and y equals the button height.
            myMenuShortcut.Show(this, new Point(0, buttonCmd.Height));
        }

        /// <summary>
        /// 选择命令。
        /// </summary>
        private void menuCmd_Click(object sender, EventArgs e) {
            MenuItem item = sender as MenuItem;
            // Picking an item only fills the command box; buttonSend still has to be pressed.
            textBoxCmd.Text = item.Text;
        }

        /// <summary>
        /// 接受数据。
        /// </summary>
        private void OnData(GpsData comm, Byte[] buffer) {
            // The file is opened, moved to its end and closed for every buffer, so each buffer is
            // appended and no handle stays open between events; File.OpenWrite creates the file if
            // it is missing.
            if (IsSaveData == true && FileName != String.Empty) {
                try {
                    FileStream fs = File.OpenWrite(FileName);
                    fs.Seek(0, SeekOrigin.End);
                    fs.Write(buffer, 0, buffer.Length);
                    fs.Close();
                } catch {
                    // Any write failure turns saving off on the UI thread; clearing checkBoxSave
                    // raises its handler, which also sets IsSaveData to false. Invoke errors, such
                    // as after disposal, are ignored.
                    try {
                        this.Invoke(new EventHandler(delegate {
                            FileName = String.Empty;
                            checkBoxSave.Checked = false;
                        }));
                    } catch { }
                }
            }

            string bufferEncoding = String.Empty;
            if (IsHex) {
                // Each byte becomes two uppercase hex digits and a space, e.g. bytes 0x0D 0x0A
                // give "0D 0A "; SessionMore is reused and emptied after each buffer.
                foreach (Byte item in buffer) {
                    SessionMore.Append(item.ToString("X2") + " ");
                }
                bufferEncoding = SessionMore.ToString();
                SessionMore.Remove(0, SessionMore.Length);
            } else {
                // ASCII decoding turns bytes above 127 into '?'.
                bufferEncoding = System.Text.Encoding.ASCII.GetString(buffer, 0, buffer.Length);
            }

            try {
                this.Invoke(new EventHandler(delegate {
                    // Past 2048 characters the next buffer replaces the contents instead of being
                    // appended, e.g. at 2050 characters a 60-character buffer leaves 60; moving
                    // the caret to the end and scrolling keeps the newest data in view.
                    if (textBoxMmming.Text.Length > 2048) {
                        textBoxMmming.Text = bufferEncoding;
                    } else {
                        textBoxMmming.Text += bufferEncoding;
                    }
                    textBoxMmming.SelectionStart = textBoxMmming.Text.Length;
                    textBoxMmming.ScrollToCaret();
                }));
            } catch { }
        }

        #region Component Designer generated code

        private IContainer components = null;
        private TextBox textBoxCmd;
        private Button buttonSend;
        private Button buttonCmd;
        private CheckBox checkBoxAddCRLF;
        private CheckBox checkBoxAdd;
        private TextBox textBoxMmming;
        private PanelEx panelEx1;
        private CheckBox checkBoxSave;
        private CheckBox checkBoxHex;
        private ContextMenu myMenuShortcut;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Texts and positions come from the resource file; checkBoxAddCRLF and checkBoxAdd start
        /// checked, and checkBoxHex is wired through CheckStateChanged.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ctl_gps_Console));
            this.textBoxCmd = new TextBox();
            this.buttonSend = new Button();
            this.buttonCmd = new Button();
            this.checkBoxAddCRLF = new CheckBox();
            this.checkBoxAdd = new CheckBox();
            this.textBoxMmming = new TextBox();
            this.panelEx1 = new PanelEx(this.components);
            this.checkBoxSave = new CheckBox();
            this.checkBoxHex = new CheckBox();
            this.myMenuShortcut = new ContextMenu();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxCmd
            // 
            resources.ApplyResources(this.textBoxCmd, "textBoxCmd");
            this.textBoxCmd.Name = "textBoxCmd";
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            // 
            // buttonCmd
            // 
            resources.ApplyResources(this.buttonCmd, "buttonCmd");
            this.buttonCmd.Name = "buttonCmd";
            this.buttonCmd.Click += new EventHandler(this.buttonCmd_Click);
            // 
            // checkBoxAddCRLF
            // 
            this.checkBoxAddCRLF.Checked = true;
            this.checkBoxAddCRLF.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxAddCRLF, "checkBoxAddCRLF");
            this.checkBoxAddCRLF.Name = "checkBoxAddCRLF";
            // 
            // checkBoxAdd
            // 
            this.checkBoxAdd.Checked = true;
            this.checkBoxAdd.CheckState = CheckState.Checked;
            resources.ApplyResources(this.checkBoxAdd, "checkBoxAdd");
            this.checkBoxAdd.Name = "checkBoxAdd";
            this.checkBoxAdd.CheckStateChanged += new EventHandler(this.checkBoxAdd_CheckStateChanged);
            // 
            // textBoxMmming
            // 
            resources.ApplyResources(this.textBoxMmming, "textBoxMmming");
            this.textBoxMmming.Name = "textBoxMmming";
            this.textBoxMmming.ReadOnly = true;
            // 
            // panelEx1
            // 
            this.panelEx1.BoardColor = Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.checkBoxSave);
            this.panelEx1.Controls.Add(this.checkBoxAdd);
            this.panelEx1.Controls.Add(this.checkBoxHex);
            this.panelEx1.Controls.Add(this.checkBoxAddCRLF);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            // 
            // checkBoxSave
            // 
            resources.ApplyResources(this.checkBoxSave, "checkBoxSave");
            this.checkBoxSave.Name = "checkBoxSave";
            this.checkBoxSave.CheckStateChanged += new EventHandler(this.checkBoxSave_CheckStateChanged);
            // 
            // checkBoxHex
            // 
            resources.ApplyResources(this.checkBoxHex, "checkBoxHex");
            this.checkBoxHex.Name = "checkBoxHex";
            this.checkBoxHex.CheckStateChanged += new EventHandler(this.checkBoxHex_CheckedChanged);
            // 
            // ctl_gps_Console
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.textBoxMmming);
            this.Controls.Add(this.buttonCmd);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxCmd);
            resources.ApplyResources(this, "$this");
            this.Name = "ctl_gps_Console";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
