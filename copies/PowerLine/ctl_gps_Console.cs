/*
 * A receiver console that, while Receive is checked, shows each incoming GPS packet in a read-only
 * box as ASCII or hex. It can also append the raw bytes to a chosen file. Commands typed in, or
 * picked from a menu loaded from OftenCommand.txt, are written to the serial port with or without
 * a line ending. The dataSubscribed flag makes repeated subscribe and unsubscribe calls harmless,
 * and Release unsubscribes.
 */
namespace ElviTor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using QUADATIA.CommunicationLibrary;
    using QUADATIA.UI.Controls;

    public class ctl_gps_Console : UserControlEx
    {
        /// <summary>
        /// Mirrors chkHex; OnGpsData reads this field for every packet instead of the checkbox.
        /// </summary>
        private bool showHex;
        /// <summary>
        /// Guards the OnData subscription so the handler is never attached twice.
        /// </summary>
        private bool dataSubscribed;
        private bool saveToFile;
        private Button btnSend;
        private Button btnCommands;
        private CheckBox chkNewLine;
        private CheckBox chkReceive;
        private CheckBox chkHex;
        private CheckBox chkSaveToFile;
        private IContainer components;
        private PanelEx panelOptions;
        private string saveFilePath = string.Empty;
        /// <summary>
        /// Reused for each packet's hex text and emptied right after reading, so bytes never carry
        /// over between packets.
        /// </summary>
        private StringBuilder hexBuilder = new StringBuilder(0x800);
        private TextBox txtCommand;
        private TextBox txtOutput;
        private ContextMenu commandMenu;

        public ctl_gps_Console()
        {
            this.InitializeComponent();
        }

        private void SubscribeData()
        {
            if (!this.dataSubscribed)
            {
                Receive<ProtocolGps, GpsData> document = Document.Gps;
                document.OnData += new Receive<ProtocolGps, GpsData>.DataDispatched(this.OnGpsData);
                this.dataSubscribed = true;
            }
        }

        private void UnsubscribeData()
        {
            if (this.dataSubscribed)
            {
                Receive<ProtocolGps, GpsData> document = Document.Gps;
                document.OnData -= new Receive<ProtocolGps, GpsData>.DataDispatched(this.OnGpsData);
                this.dataSubscribed = false;
            }
        }

        private void OnHexChanged(object sender, EventArgs e)
        {
            this.showHex = this.chkHex.Checked;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ctl_gps_Console));
            this.txtCommand = new TextBox();
            this.btnSend = new Button();
            this.btnCommands = new Button();
            this.chkNewLine = new CheckBox();
            this.chkReceive = new CheckBox();
            this.txtOutput = new TextBox();
            this.panelOptions = new PanelEx(this.components);
            this.chkSaveToFile = new CheckBox();
            this.chkHex = new CheckBox();
            this.commandMenu = new ContextMenu();
            this.panelOptions.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.txtCommand, "textBox_0");
            this.txtCommand.Name = "textBox_0";
            manager.ApplyResources(this.btnSend, "button_0");
            this.btnSend.Name = "button_0";
            this.btnSend.Click += new EventHandler(this.OnSendClick);
            manager.ApplyResources(this.btnCommands, "button_1");
            this.btnCommands.Name = "button_1";
            this.btnCommands.Click += new EventHandler(this.OnCommandsClick);
            this.chkNewLine.Checked = true;
            this.chkNewLine.CheckState = CheckState.Checked;
            manager.ApplyResources(this.chkNewLine, "checkBox_0");
            this.chkNewLine.Name = "checkBox_0";
            this.chkReceive.Checked = true;
            this.chkReceive.CheckState = CheckState.Checked;
            manager.ApplyResources(this.chkReceive, "checkBox_1");
            this.chkReceive.Name = "checkBox_1";
            this.chkReceive.CheckStateChanged += new EventHandler(this.OnReceiveChanged);
            manager.ApplyResources(this.txtOutput, "textBox_1");
            this.txtOutput.Name = "textBox_1";
            this.txtOutput.ReadOnly = true;
            this.panelOptions.BoardColor = Color.Black;
            this.panelOptions.BoardLine = true;
            this.panelOptions.Controls.Add(this.chkSaveToFile);
            this.panelOptions.Controls.Add(this.chkReceive);
            this.panelOptions.Controls.Add(this.chkHex);
            this.panelOptions.Controls.Add(this.chkNewLine);
            manager.ApplyResources(this.panelOptions, "panelEx_0");
            this.panelOptions.Name = "panelEx_0";
            manager.ApplyResources(this.chkSaveToFile, "checkBox_3");
            this.chkSaveToFile.Name = "checkBox_3";
            this.chkSaveToFile.CheckStateChanged += new EventHandler(this.OnSaveToFileChanged);
            manager.ApplyResources(this.chkHex, "checkBox_2");
            this.chkHex.Name = "checkBox_2";
            this.chkHex.CheckStateChanged += new EventHandler(this.OnHexChanged);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.panelOptions);
            base.Controls.Add(this.txtOutput);
            base.Controls.Add(this.btnCommands);
            base.Controls.Add(this.btnSend);
            base.Controls.Add(this.txtCommand);
            manager.ApplyResources(this, "$this");
            base.Name = "ctl_gps_Console";
            this.panelOptions.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void Initialize()
        {
            base.Initialize();
            this.SubscribeData();
            // Each line of the file becomes a menu item whose click copies its text into the
            // command box. The menu is cleared first, so a second Initialize does not duplicate
            // items. If the file is missing, the menu stays as it was.
            string path = QUADATIA.QUADATIA_IO.CurrentPath + "\\OftenCommand.txt";
            if (File.Exists(path))
            {
                StreamReader reader = File.OpenText(path);
                this.commandMenu.MenuItems.Clear();
                while (reader.Peek() != -1)
                {
                    MenuItem item = new MenuItem {
                        Text = reader.ReadLine()
                    };
                    item.Click += new EventHandler(this.OnCommandItemClick);
                    this.commandMenu.MenuItems.Add(item);
                }
                reader.Close();
            }
        }

        private void OnGpsData(GpsData gpsData, byte[] data)
        {
            string text;
            if (this.showHex)
            {
                foreach (byte num in data)
                {
                    // Each byte becomes two uppercase hex digits and a space, for example
                    // {0x0D,0x0A} gives "0D 0A ".
                    this.hexBuilder.Append(num.ToString("X02") + " ");
                }
                text = this.hexBuilder.ToString();
                this.hexBuilder.Remove(0, this.hexBuilder.Length);
            }
            else
            {
                text = Encoding.ASCII.GetString(data, 0, data.Length);
            }
            // Writes only when saving is ticked and a path was chosen. A write failure calls
            // OnSaveFailed on the control's thread, and any exception from that Invoke is ignored.
            if (this.saveToFile && (this.saveFilePath != string.Empty))
            {
                try
                {
                    // OpenWrite does not truncate an existing file, so seeking to the end appends
                    // each packet's raw bytes.
                    FileStream stream = File.OpenWrite(this.saveFilePath);
                    stream.Seek(0L, SeekOrigin.End);
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
                catch
                {
                    EventHandler method = new EventHandler(this.OnSaveFailed);
                    try
                    {
                        base.Invoke(method);
                    }
                    catch
                    {
                    }
                }
            }
            try
            {
                EventHandler handler2 = delegate (object sender, EventArgs e) {
                    // Once the box holds more than 2048 characters, it is replaced with just the
                    // new chunk, which keeps its size bounded. Otherwise the chunk is appended.
                    // Either way the caret moves to the end and the box scrolls.
                    if (this.txtOutput.Text.Length > 0x800)
                    {
                        this.txtOutput.Text = text;
                    }
                    else
                    {
                        this.txtOutput.Text = this.txtOutput.Text + text;
                    }
                    this.txtOutput.SelectionStart = this.txtOutput.Text.Length;
                    this.txtOutput.ScrollToCaret();
                };
                // Marshals the update onto the control's thread. Exceptions, for example from
                // Invoke when the control's handle does not exist, are swallowed.
                base.Invoke(handler2);
            }
            catch
            {
            }
        }

        private void OnReceiveChanged(object sender, EventArgs e)
        {
            if (this.chkReceive.Checked)
            {
                this.SubscribeData();
            }
            else
            {
                this.UnsubscribeData();
            }
        }

        /// <summary>
        /// Ticking the box asks for a file. If the dialog is cancelled, saveToFile stays true but
        /// the path stays empty, so OnGpsData writes nothing. Unticking clears the path.
        /// </summary>
        private void OnSaveToFileChanged(object sender, EventArgs e)
        {
            this.saveToFile = this.chkSaveToFile.Checked;
            if (this.saveToFile)
            {
                FileDialogResult ret = new FileDialogResult();
                DialogResult result = Document.SelectFile(this, false, "Save received data", "All files (*.*)|*.*", ref ret);
                if (result == DialogResult.OK)
                {
                    this.saveFilePath = ret.SelectedFileFullPath;
                }
            }
            else
            {
                this.saveFilePath = string.Empty;
            }
        }

        private void OnSendClick(object sender, EventArgs e)
        {
            // Nothing is sent while the port is closed.
            if (Document.Comm.IsOpen)
            {
                if (this.chkNewLine.Checked)
                {
                    Document.Comm.WriteLine(this.txtCommand.Text);
                }
                else
                {
                    Document.Comm.Write(this.txtCommand.Text);
                }
            }
        }

        private void OnCommandItemClick(object sender, EventArgs e)
        {
            this.txtCommand.Text = (sender as MenuItem).Text;
        }

        private void OnCommandsClick(object sender, EventArgs e)
        {
            this.commandMenu.Show(this, new Point(0, this.btnCommands.Height));
        }

        private void OnSaveFailed(object sender, EventArgs e)
        {
            this.saveFilePath = string.Empty;
            // Unchecking raises CheckStateChanged, which runs OnSaveToFileChanged and turns
            // saveToFile off as well.
            this.chkSaveToFile.Checked = false;
        }

        protected override void Release()
        {
            base.Release();
            this.UnsubscribeData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
