/*
 * Edits a list of server entries (number, APN, IP, port) kept in ServerAddress.ini and hands the
 * chosen APN, IP and port back through public fields. The constructor fills the text boxes from
 * its arguments and then loads the file into the list view through ReadSet. Add, Amend and Delete
 * change only the list view, and selecting a row copies its four columns into the text boxes. Save
 * (OK button or Return) checks the fields, copies them into the public fields, rewrites the file
 * from the list through WriteSet and closes with OK. Cancel closes without writing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 服务器编辑
    /// </summary>
    public class frmServerAddressEditor : QUADATIA.UI.Controls.FormEx
    {
        /// <summary>
        /// Container passed to each QUADATIAButton constructor and disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.Label label2;
        private QUADATIA.UI.Controls.QUADATIATextBox txtServerIP;
        private QUADATIA.UI.Controls.QUADATIATextBox txtServerPort;
        private QUADATIA.UI.Controls.QUADATIAButton btnCancel;
        private QUADATIA.UI.Controls.QUADATIAButton btnOK;
        private System.Windows.Forms.ListView listViewServerAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderNum;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label3;
        private QUADATIA.UI.Controls.QUADATIAButton btnSeverDelete;
        private QUADATIA.UI.Controls.QUADATIAButton btnSeverAmend;
        private System.Windows.Forms.Label label4;
        private QUADATIA.UI.Controls.QUADATIATextBox txtNum;
        private QUADATIA.UI.Controls.QUADATIAButton btnSeverAdd;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label5;
        private QUADATIA.UI.Controls.QUADATIATextBox txtAPN;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// The caller reads these three after the dialog closes. They hold the constructor
        /// arguments until Save replaces them with the text box values, so after Cancel they are
        /// unchanged.
        /// </summary>
        public string APN = "";
        public string ServerIP = "";
        public string ServerPort = "";

        /// <summary>
        /// 服务器地址界面构造函数
        /// </summary>
        /// <param name="iAPN"></param>
        /// <param name="iServerIP"></param>
        /// <param name="iServerPort"></param>
        public frmServerAddressEditor(string iAPN, string iServerIP, string iServerPort)
        {
            InitializeComponent();
            APN = iAPN;
            ServerIP = iServerIP;
            ServerPort = iServerPort;

            // ReadSet only fills the list, so these values stay in the boxes until the user
            // selects a row.
            txtAPN.Text = APN;
            txtServerIP.Text = ServerIP;
            txtServerPort.Text = ServerPort;
            // ReadSet logs its errors instead of throwing, so the dialog still opens when the file
            // is missing or malformed.
            ReadSet();
        }

        /// <summary>
        /// 保存服务器地址信息到全局变量
        /// </summary>
        void Save(object sender, System.EventArgs e)
        {
            //触发ok按钮
            if (txtServerIP.Text == "" || txtServerPort.Text == "" || txtAPN.Text == "")
            {
                // The number box is not required here, because OK returns only the APN, IP and
                // port.
                System.Windows.Forms.MessageBox.Show(Properties.Resources.strInformationIntegrity,
                   Properties.Resources.strInfomationTip, System.Windows.Forms.MessageBoxButtons.OK,
                   System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }
            APN = txtAPN.Text;
            ServerIP = txtServerIP.Text;
            ServerPort = txtServerPort.Text;
            // WriteSet saves the list view rows, not the text boxes. Values typed but never added
            // are returned to the caller but are not stored in the file.
            WriteSet();
            // Setting DialogResult on a modal form closes it. This runs even if WriteSet failed,
            // because WriteSet catches its own exceptions.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        //取消按钮
        void btncancel_click(object sender, System.EventArgs e)
        {
            // No WriteSet here, so any Add, Amend or Delete made in this session is discarded.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAdd_click(object sender, System.EventArgs e)
        {
            // Unlike Save, all four fields are required. Duplicate numbers are not checked.
            if (txtNum.Text == "" || txtAPN.Text == "" || txtServerIP.Text == "" || txtServerPort.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.strInformationIntegrity,
                    Properties.Resources.strInfomationTip, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem(txtNum.Text);
            item1.SubItems.Add(txtAPN.Text);
            item1.SubItems.Add(txtServerIP.Text);
            item1.SubItems.Add(txtServerPort.Text);
            // New rows go to the top. The display order is the order WriteSet writes to the file.
            listViewServerAddress.Items.Insert(0, item1);
        }

        /// <summary>
        /// 列表框改变，文本框也随着改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listServer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, so this guard skips
            // that case.
            if (listViewServerAddress.Items.Count > 0 && listViewServerAddress.SelectedIndices.Count > 0)
            {

                int index = listViewServerAddress.SelectedIndices[0];
                System.Windows.Forms.ListViewItem item = listViewServerAddress.Items[index];

                // Sub-item order is number, APN, IP, port, matching ReadSet, WriteSet and the four
                // columns added in InitializeComponent.
                txtNum.Text = item.SubItems[0].Text;
                txtAPN.Text = item.SubItems[1].Text;
                txtServerIP.Text = item.SubItems[2].Text;
                txtServerPort.Text = item.SubItems[3].Text;

            }

        }

        /// <summary>
        /// 读取服务器地址
        /// </summary>
        void ReadSet()
        {
            try
            {
                // The list is cleared first so that reloading does not duplicate rows.
                listViewServerAddress.Items.Clear();
                string filename = Document.EnvironmentSet.ApplicationPath + @"\SysData\Config\设置\固定站设置\ServerAddress.ini";

                // Removes a space that comes before a backslash. For example, an ApplicationPath
                // of "C:\App " becomes "C:\App\SysData\...".
                filename = filename.Replace(@" \", @"\");

                // If the file is missing, the list stays empty.
                if (System.IO.File.Exists(filename))
                {

                    using System.IO.StreamReader sr = new System.IO.StreamReader(filename, System.Text.Encoding.Unicode);
                    string str;
                    string[] strArray;
                    while (!sr.EndOfStream)
                    {
                        str = sr.ReadLine();
                        // Each line is split on ':' into at least five fields; a line with fewer
                        // throws, the reader is closed, and the catch below abandons the rest of
                        // the file, keeping only the rows already added.
                        strArray = str.Split(':');
                        System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();

                        if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "zh-CN")
                        {
                            item.Text = strArray[0];
                        }
                        else
                        {
                            item.Text = strArray[1];
                        }
                        item.SubItems.Add(strArray[2]);
                        item.SubItems.Add(strArray[3]);
                        item.SubItems.Add(strArray[4]);

                        // Lines with an empty number field are skipped, for example blank lines
                        // that still split into enough fields.
                        if (item.Text != string.Empty)
                            listViewServerAddress.Items.Add(item);

                    }
                    sr.Close();

                }

            }
            catch (System.Exception ex)
            {
                // Rows already added stay in the list. The error only goes to the log.
                Document.EnvironmentSet.AppendLog(ex);
            }

        }

        /// <summary>
        /// 写入服务器文件
        /// </summary>
        void WriteSet()
        {
            try
            {
                // With an empty list nothing is written, so the file keeps its previous contents.
                if (listViewServerAddress.Items.Count > 0)
                {
                    string filename = Document.EnvironmentSet.ApplicationPath + @"\SysData\Config\设置\固定站设置\ServerAddress.ini";
                    filename = filename.Replace(@" \", @"\");

                    // false overwrites the whole file. Unicode matches the encoding ReadSet uses
                    // to read it back.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.Unicode);
                    for (int i = 0, doubleNumSum = listViewServerAddress.Items.Count; i < doubleNumSum; i++)
                    {
                        System.Windows.Forms.ListViewItem item = listViewServerAddress.Items[i];

                        // The culture check must match ReadSet. Otherwise the number and the
                        // fields after it are read from the wrong positions.
                        if (System.Globalization.CultureInfo.CurrentCulture.ToString() == "zh-CN")
                            sw.WriteLine(item.SubItems[0].Text + "::" + item.SubItems[1].Text + ":"
                                 + item.SubItems[2].Text + ":" + item.SubItems[3].Text);
                        else
                            sw.WriteLine("FixedServerNo.:" + item.SubItems[0].Text + ":" + item.SubItems[1].Text + ":"
                                 + item.SubItems[2].Text + ":" + item.SubItems[3].Text);
                        
                    }
                    sw.Close();


                }

            }
            catch (System.Exception ex)
            {
                // Errors are logged only, and Save still closes the dialog with OK.
                Document.EnvironmentSet.AppendLog(ex);
            }

        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnDelete_click(object sender, System.EventArgs e)
        {
            if (listViewServerAddress.SelectedIndices.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.strDeleteConfigMessage, Properties.Resources.strInfomationTip,
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1)
                    == System.Windows.Forms.DialogResult.Yes)
                {

                    // Only the first selected row is removed.
                    int index = listViewServerAddress.SelectedIndices[0];
                    listViewServerAddress.Items.RemoveAt(index);
                    // After removing the last row the old index equals Count, so it is clamped to
                    // the new last row. For example, with 3 rows, deleting index 2 leaves Count 2
                    // and selects index 1. When the list becomes empty the index is -1 and nothing
                    // is selected.
                    if (index >= listViewServerAddress.Items.Count)
                    {
                        index = listViewServerAddress.Items.Count - 1;
                    }
                    if (index >= 0)
                    {
                        listViewServerAddress.Items[index].Focused = true;
                        // Selecting fires SelectedIndexChanged, which fills the text boxes. The
                        // clearing below runs afterwards, so the boxes end up empty while a row is
                        // still selected.
                        listViewServerAddress.Items[index].Selected = true;
                    }
                    txtNum.Text = "";
                    txtAPN.Text = "";
                    txtServerIP.Text = "";
                    txtServerPort.Text = "";
                    listViewServerAddress.Focus();

                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.strOperateMessage, Properties.Resources.strInfomationTip,
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                   System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnAmend_click(object sender, System.EventArgs e)
        {

            // The four fields are validated before the selection is checked, so empty fields are
            // reported even when no row is selected.
            if (txtNum.Text == "" || txtServerIP.Text == "" || txtServerPort.Text == "" || txtAPN.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.strInformationIntegrity,
                    Properties.Resources.strInfomationTip, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }

            if (listViewServerAddress.SelectedIndices.Count > 0)
            {
                if (System.Windows.Forms.MessageBox.Show(Properties.Resources.strAmendConfigMessage, Properties.Resources.strInfomationTip,
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1)
                    == System.Windows.Forms.DialogResult.Yes)
                {
                    int index = listViewServerAddress.SelectedIndices[0];
                    System.Windows.Forms.ListViewItem item = listViewServerAddress.Items[index];
                    // Remove-then-insert at the same index replaces the row in place and keeps its
                    // position. The new item is not selected afterwards.
                    listViewServerAddress.Items.RemoveAt(index);
                    System.Windows.Forms.ListViewItem item1 = new System.Windows.Forms.ListViewItem(txtNum.Text);
                    item1.SubItems.Add(txtAPN.Text);
                    item1.SubItems.Add(txtServerIP.Text);
                    item1.SubItems.Add(txtServerPort.Text);
                    listViewServerAddress.Items.Insert(index, item1);
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.strOperateMessage, Properties.Resources.strInfomationTip,
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                   System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

        }


        /// <summary>
        /// 注册加速键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // FormEx hook that registers each key with its button and handler. Amend uses U, and
            // Delete has two keys.
            AddKey(btnSeverAdd, System.Windows.Forms.Keys.A, new System.EventHandler(btnAdd_click));

            AddKey(btnSeverAmend, System.Windows.Forms.Keys.U, new System.EventHandler(btnAmend_click));

            AddKey(btnSeverDelete, System.Windows.Forms.Keys.D, new System.EventHandler(btnDelete_click));
            // Both D and Delete are registered with the same delete handler.
            AddKey(btnSeverDelete, System.Windows.Forms.Keys.Delete, new System.EventHandler(btnDelete_click));

            // Return runs Save, the same handler as the OK button's Click.
            AddKey(btnOK, System.Windows.Forms.Keys.Return, new System.EventHandler(Save));

            AddKey(btnCancel, System.Windows.Forms.Keys.Escape, new System.EventHandler(btncancel_click));
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the buttons created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Text, sizes and positions come from the form's resources. The Tag
        /// values set here are not read anywhere in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerAddressEditor));
            this.label3 = new System.Windows.Forms.Label();
            this.txtAPN = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtServerPort = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.listViewServerAddress = new System.Windows.Forms.ListView();
            this.columnHeaderNum = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSeverDelete = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btnSeverAmend = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txtNum = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.btnSeverAdd = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.txtServerIP = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtAPN
            // 
            resources.ApplyResources(this.txtAPN, "txtAPN");
            this.txtAPN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAPN.CaptionText = null;
            this.txtAPN.data = 0D;
            this.txtAPN.InputType = QUADATIA.UI.InputType.None;
            this.txtAPN.Name = "txtAPN";
            this.txtAPN.Tag = "CenterLongitude";
            // 
            // txtServerPort
            // 
            resources.ApplyResources(this.txtServerPort, "txtServerPort");
            this.txtServerPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtServerPort.CaptionText = null;
            this.txtServerPort.data = 0D;
            this.txtServerPort.InputType = QUADATIA.UI.InputType.None;
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Tag = "Decimals";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnCancel.ButtonBackground")));
            this.btnCancel.ButtonBorder = true;
            this.btnCancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnCancel.ButtonBorderWidth = 1;
            this.btnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnCancel.ButtonTransparanceBackground = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.FlatApperance = false;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btncancel_click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AsSwitch = false;
            this.btnOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btnOK.ButtonBackground")));
            this.btnOK.ButtonBorder = true;
            this.btnOK.ButtonBorderColor = System.Drawing.Color.White;
            this.btnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnOK.ButtonBorderWidth = 1;
            this.btnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnOK.ButtonTransparanceBackground = true;
            this.btnOK.Checked = false;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.FlatApperance = false;
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.Name = "btnOK";
            this.btnOK.Tag = "OK";
            this.btnOK.Click += new System.EventHandler(this.Save);
            // 
            // listViewServerAddress
            // 
            resources.ApplyResources(this.listViewServerAddress, "listViewServerAddress");
            this.listViewServerAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNum,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewServerAddress.FullRowSelect = true;
            this.listViewServerAddress.Name = "listViewServerAddress";
            this.listViewServerAddress.View = System.Windows.Forms.View.Details;
            this.listViewServerAddress.SelectedIndexChanged += new System.EventHandler(this.listServer_SelectedIndexChanged);
            // 
            // columnHeaderNum
            // 
            resources.ApplyResources(this.columnHeaderNum, "columnHeaderNum");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSeverDelete
            // 
            resources.ApplyResources(this.btnSeverDelete, "btnSeverDelete");
            this.btnSeverDelete.AsSwitch = false;
            this.btnSeverDelete.ButtonBackground = null;
            this.btnSeverDelete.ButtonBorder = true;
            this.btnSeverDelete.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSeverDelete.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSeverDelete.ButtonBorderWidth = 1;
            this.btnSeverDelete.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSeverDelete.ButtonTransparanceBackground = true;
            this.btnSeverDelete.Checked = false;
            this.btnSeverDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSeverDelete.FlatApperance = false;
            this.btnSeverDelete.ForeColor = System.Drawing.Color.Black;
            this.btnSeverDelete.Name = "btnSeverDelete";
            this.btnSeverDelete.Click += new System.EventHandler(this.btnDelete_click);
            // 
            // btnSeverAmend
            // 
            resources.ApplyResources(this.btnSeverAmend, "btnSeverAmend");
            this.btnSeverAmend.AsSwitch = false;
            this.btnSeverAmend.ButtonBackground = null;
            this.btnSeverAmend.ButtonBorder = true;
            this.btnSeverAmend.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSeverAmend.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSeverAmend.ButtonBorderWidth = 1;
            this.btnSeverAmend.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSeverAmend.ButtonTransparanceBackground = true;
            this.btnSeverAmend.Checked = false;
            this.btnSeverAmend.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSeverAmend.FlatApperance = false;
            this.btnSeverAmend.ForeColor = System.Drawing.Color.Black;
            this.btnSeverAmend.Name = "btnSeverAmend";
            this.btnSeverAmend.Click += new System.EventHandler(this.btnAmend_click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtNum
            // 
            resources.ApplyResources(this.txtNum, "txtNum");
            this.txtNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtNum.CaptionText = null;
            this.txtNum.data = 0D;
            this.txtNum.InputType = QUADATIA.UI.InputType.None;
            this.txtNum.Name = "txtNum";
            this.txtNum.Tag = "RoverAntennaModel";
            // 
            // btnSeverAdd
            // 
            resources.ApplyResources(this.btnSeverAdd, "btnSeverAdd");
            this.btnSeverAdd.AsSwitch = false;
            this.btnSeverAdd.ButtonBackground = null;
            this.btnSeverAdd.ButtonBorder = true;
            this.btnSeverAdd.ButtonBorderColor = System.Drawing.Color.Black;
            this.btnSeverAdd.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btnSeverAdd.ButtonBorderWidth = 1;
            this.btnSeverAdd.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btnSeverAdd.ButtonTransparanceBackground = true;
            this.btnSeverAdd.Checked = false;
            this.btnSeverAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSeverAdd.FlatApperance = false;
            this.btnSeverAdd.ForeColor = System.Drawing.Color.Black;
            this.btnSeverAdd.Name = "btnSeverAdd";
            this.btnSeverAdd.Click += new System.EventHandler(this.btnAdd_click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtServerIP
            // 
            resources.ApplyResources(this.txtServerIP, "txtServerIP");
            this.txtServerIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtServerIP.CaptionText = null;
            this.txtServerIP.data = 0D;
            this.txtServerIP.InputType = QUADATIA.UI.InputType.None;
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Tag = "CenterLatitude";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // frmServerAddressEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnSeverDelete);
            this.Controls.Add(this.btnSeverAdd);
            this.Controls.Add(this.btnSeverAmend);
            this.Controls.Add(this.listViewServerAddress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtServerPort);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.txtAPN);
            this.Controls.Add(this.txtServerIP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmServerAddressEditor";
            this.ResumeLayout(false);

        }
    }
}
