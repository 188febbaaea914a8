/*
 * Sets up and starts or stops a static recording on a GPS receiver reached through
 * Document.Gps.QuadatiaCmd. When the control is initialized, it reads the receiver's current
 * static parameters and recording state into its text boxes and button. The same button then
 * starts or stops recording, depending on its Checked state. Checked changes only in code, after a
 * device call succeeds, so the button keeps showing what the receiver last reported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class ctlSetStatic : UserControlEx
    {
        public ctlSetStatic()
        {
            InitializeComponent();//初始化
        }
        /// <summary>
        /// Runs the base initialization first, then fills the inputs from the receiver so the form
        /// opens showing the device's current settings.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            int n = 0, angle = 0;
            //获取静态参数
            Document.Gps.QuadatiaCmd.Static_GetStatic(ref n, ref angle);
            txtN.data = n;
            txtAngle.data = angle;

            string path;
            DateTime Date;
            Date = new DateTime();
            path = "测试";
            uint StartEpoch = 0;
            uint StopEpoch = 0;
            bool recording = false;
            //录制状态
            Document.Gps.QuadatiaCmd.Static_RecordingState(ref path, ref Date, ref StartEpoch, ref StopEpoch, ref recording);
            txtPath.Text = path;
            imgRun.Checked = recording;

            // The caption names the next action: "stop" while recording, "start" otherwise.
            if (recording)
                imgRun.Text = Properties.Resources.imgRun_stop;
            else imgRun.Text = Properties.Resources.imgRun_start;

            // The name field always starts empty, so the user must enter it before each start.
            txtName.Text = "";
        }
        /// <summary>
        /// Starts recording when the button is unchecked and stops it when checked; the device
        /// calls decide whether the state flips.
        /// </summary>
        private void imgRun_Click(object sender, EventArgs e)
        {
            if (!imgRun.Checked)
            {
                // Any empty or non-positive value stops the start here, and no command is sent to
                // the receiver.
                if ((txtAngle.Text.Length == 0) || (txtAngle.data <= 0) ||
                    (txtN.Text.Length == 0) || (txtN.data <= 0) ||
                    (txtName.Text.Length == 0) || (txtName.data < 0))
                {
                    MessageBox.Show(Properties.Resources.Get_node_fail);
                }
                else
                {

                    // Static parameters must be written before Static_Start; if writing them
                    // fails, recording is not started.
                    if (Document.Gps.QuadatiaCmd.Static_SetStatic((int)txtN.data, (int)txtAngle.data))
                    {

                        int result;

                        // The name value is multiplied by 1000 and truncated to int, so 2 is sent
                        // as 2000 and 2.5 as 2500.
                        if (Document.Gps.QuadatiaCmd.Static_Start((int)(txtName.data * 1000), txtPath.Text, out result))
                        {
                            switch (result)
                            {
                                // Results 0 and 5 both count as a successful start; 1, 2 and 3 get
                                // their own messages; any other code shows the generic failure.
                                case 0:
                                case 5:
                                    imgRun.Checked = true;
                                    imgRun.Text = Properties.Resources.imgRun_stop;//开始录制
                                    break;
                                case 1:
                                    MessageBox.Show(Properties.Resources.NoStatusRecord);
                                    break;
                                case 2:
                                    MessageBox.Show(Properties.Resources.NoSatRecord);
                                    break;
                                case 3:
                                    MessageBox.Show(Properties.Resources.NoSpace);
                                    break;
                                default:
                                    MessageBox.Show(Properties.Resources.Set_fail);
                                    break;
                            }
                        }
                        else MessageBox.Show(Properties.Resources.Set_fail);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.Set_fail);
                    }

                }
            }
            else
            {
                // If stopping fails, the button stays checked and no message is shown.
                if (Document.Gps.QuadatiaCmd.Static_Stop())
                {
                    imgRun.Checked = false;
                    imgRun.Text = Properties.Resources.imgRun_start;//关闭录制
                }
            }

        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// imgRun has ChangeCheckWhenClick and IsCheckButton off, so clicking never toggles Checked
        /// by itself; only imgRun_Click changes it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSetStatic));
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtN = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtAngle = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.txtPath = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.imgRun = new QUADATIA.UI.Controls.ImageButton();
            this.txtName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtN
            // 
            resources.ApplyResources(this.txtN, "txtN");
            this.txtN.CaptionText = "";
            this.txtN.data = 0;
            this.txtN.InputType = QUADATIA.UI.InputType.UInt;
            this.txtN.Name = "txtN";
            // 
            // txtAngle
            // 
            resources.ApplyResources(this.txtAngle, "txtAngle");
            this.txtAngle.CaptionText = "";
            this.txtAngle.data = 0;
            this.txtAngle.InputType = QUADATIA.UI.InputType.UInt;
            this.txtAngle.Name = "txtAngle";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.CaptionText = "";
            this.txtPath.data = 0;
            this.txtPath.InputType = QUADATIA.UI.InputType.UInt;
            this.txtPath.Name = "txtPath";
            // 
            // imgRun
            // 
            resources.ApplyResources(this.imgRun, "imgRun");
            this.imgRun.BorderColor = System.Drawing.Color.Black;
            this.imgRun.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.OuterBorder3D;
            this.imgRun.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Normal;
            this.imgRun.ChangeCheckWhenClick = false;
            this.imgRun.Checked = false;
            this.imgRun.DrawFocusLine = true;
            this.imgRun.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Center;
            this.imgRun.ImageDisabled = null;
            this.imgRun.ImageEnabled = null;
            this.imgRun.ImageSize = new System.Drawing.Size(0, 0);
            this.imgRun.IsCheckButton = false;
            this.imgRun.MoveText = true;
            this.imgRun.Name = "imgRun";
            this.imgRun.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.imgRun.Space = 2;
            this.imgRun.TransparenceImage = false;
            this.imgRun.Click += new System.EventHandler(this.imgRun_Click);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.CaptionText = "";
            this.txtName.data = 0;
            this.txtName.InputType = QUADATIA.UI.InputType.UInt;
            this.txtName.Name = "txtName";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ctlSetStatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.imgRun);
            this.Controls.Add(this.txtAngle);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.txtN);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "ctlSetStatic";
            this.ResumeLayout(false);

        }

        private Label label1;
        private Label label3;
        private Label label6;
        private QUADATIATextBox txtN;
        private QUADATIATextBox txtAngle;
        private QUADATIATextBox txtPath;
        private ImageButton imgRun;
        private QUADATIATextBox txtName;
        private Label label7;
        #endregion
    }
}
