/*
 * Measures the angle at the current point between the directions to two other points, each
 * captured from the live GPS position. The current point is passed to the constructor and stored
 * in slot 0. Each capture button converts the GPS position's Blh84 value to plane coordinates and
 * stores it in slot 1 or 2. The compute button, or OK or Enter, turns the two azimuths into an
 * angle in degrees, stores it in Angel and closes with OK. Cancel or Escape closes with Cancel,
 * leaving Angel as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Data;
using RoadAlgorithm;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
/// <summary>
/// 计算检核夹角
/// </summary>
namespace ElviTor
{
    public class frmGetAngle : FormEx
    {
        /// <summary>
        /// 计算的夹角度数
        /// </summary>
        double angel = 0;
        /// <summary>
        /// Holds the last computed angle in degrees, rounded to one decimal. It stays 0 unless a
        /// computation ran or a caller set it.
        /// </summary>
        public double Angel
        {
            set
            {
                angel = value;
            }
            get
            {
                return angel;
            }
        }

        /// <summary>
        /// These flags gate the computation. Only the two capture buttons set them and nothing
        /// clears them, so clicking a button again simply overwrites that point.
        /// </summary>
        bool handrodSelected = false, firstSelected = false;//记录“表示1点”和“第1点”是否选择了

        /// <summary>
        ///0- 当前点   1- 表示1点    2- 表示2点   
        /// </summary>
        XYH[] xyh = new XYH[4];

        /// <summary>
        /// 构造
        /// </summary>
        public frmGetAngle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 重载构造
        /// </summary>
        /// <param name="current">当前点数据</param>
        public frmGetAngle(XYH current):this()
        {
            // Only this constructor fills slot 0; the parameterless one leaves the current point
            // unset.
            xyh[0] = current;
        }
        /// <summary>
        /// 确定热键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Enter goes through the OK handler, so the keyboard path gets the same check that
            // both points were captured.
            AddKey(btOK, Keys.Enter, new EventHandler(btOK_Click));
            AddKey(btCancel, Keys.Escape, new EventHandler(btCancel_Click));
        }
        private void cbHandrod_Click(object sender, EventArgs e)
        {
            XYH point = new XYH();
            // The position is read when the button is pressed, so the point is wherever the
            // receiver is at that moment. Checked is set in code here because the button is
            // configured not to change its check state on click.
            Document.BLH2XYh(Document.Gps.DataAnalyzer.Msg.Position.Data.Blh84, ref point);
            xyh[1] = point;
            cbHandrod.Checked = true;
            handrodSelected = true;
        }
        private void cbFist_Click(object sender, EventArgs e)
        {
            XYH point = new XYH();
            Document.BLH2XYh(Document.Gps.DataAnalyzer.Msg.Position.Data.Blh84, ref point);
            xyh[2] = point;
            cbFist.Checked = true;
            firstSelected = true;
        }
        private void quadatiaButton1_Click(object sender, EventArgs e)
        {
            // If either point is missing, a message is shown and the dialog stays open.
            if (handrodSelected && firstSelected)
            {
                double azimuthA = RoadSection.GetAzimuth(xyh[0].x, xyh[0].y,
                    xyh[1].x, xyh[1].y);
                double azimuthB = RoadSection.GetAzimuth(xyh[0].x, xyh[0].y,
                    xyh[2].x, xyh[2].y);
                // Azimuths are in radians. Their absolute difference is taken and folded into
                // 0 to PI, so the order of the two points does not matter. Example: 0.5 and 0.2
                // give 0.3 rad, which is 17.188° and rounds to 17.2.
                double diff = Math.Abs(azimuthA - azimuthB);
                if (diff > Math.PI)
                    diff = 2 * Math.PI - diff;
                angel = Math.Round(diff * 180 / Math.PI, 1);
                // Setting DialogResult closes the modal dialog, and the caller can then read
                // Angel.
                DialogResult = DialogResult.OK;
            }
            else
                MessageBox.Show(Resources.GivenFaceNotSelect);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // OK does no work of its own; it reuses the compute handler so the same validation and
            // result apply.
            quadatiaButton1_Click(this, e);
        }
        #region 窗体代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetAngle));
            this.comboBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.btCancel = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.quadatiaButton1 = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cbHandrod = new QUADATIA.UI.Controls.ImageButton();
            this.cbFist = new QUADATIA.UI.Controls.ImageButton();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.ForeColor = System.Drawing.Color.Black;
            this.comboBox1.Name = "comboBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btOK
            // 
            this.btOK.AsSwitch = false;
            this.btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btOK.ButtonBackground")));
            this.btOK.ButtonBorder = true;
            this.btOK.ButtonBorderColor = System.Drawing.Color.Black;
            this.btOK.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btOK.ButtonBorderWidth = 1;
            this.btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btOK.ButtonTransparanceBackground = true;
            this.btOK.Checked = false;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btOK.FlatApperance = false;
            resources.ApplyResources(this.btOK, "btOK");
            this.btOK.ForeColor = System.Drawing.Color.White;
            this.btOK.Name = "btOK";
            this.btOK.Tag = "enDis";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("btCancel.ButtonBackground")));
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.White;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCancel.FlatApperance = false;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.ForeColor = System.Drawing.Color.White;
            this.btCancel.Name = "btCancel";
            this.btCancel.Tag = "";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // quadatiaButton1
            // 
            this.quadatiaButton1.AsSwitch = false;
            this.quadatiaButton1.ButtonBackground = null;
            this.quadatiaButton1.ButtonBorder = true;
            this.quadatiaButton1.ButtonBorderColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.quadatiaButton1.ButtonBorderWidth = 1;
            this.quadatiaButton1.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.quadatiaButton1.ButtonTransparanceBackground = true;
            this.quadatiaButton1.Checked = false;
            this.quadatiaButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.quadatiaButton1.FlatApperance = false;
            resources.ApplyResources(this.quadatiaButton1, "quadatiaButton1");
            this.quadatiaButton1.Name = "quadatiaButton1";
            this.quadatiaButton1.Click += new System.EventHandler(this.quadatiaButton1_Click);
            // 
            // cbHandrod
            // 
            this.cbHandrod.BorderColor = System.Drawing.Color.Black;
            this.cbHandrod.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Auto;
            this.cbHandrod.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Default;
            this.cbHandrod.ChangeCheckWhenClick = false;
            this.cbHandrod.Checked = false;
            this.cbHandrod.DrawFocusLine = false;
            this.cbHandrod.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.cbHandrod.ImageDisabled = null;
            this.cbHandrod.ImageEnabled = null;
            this.cbHandrod.ImageSize = new System.Drawing.Size(0, 0);
            this.cbHandrod.IsCheckButton = true;
            resources.ApplyResources(this.cbHandrod, "cbHandrod");
            this.cbHandrod.MoveText = true;
            this.cbHandrod.Name = "cbHandrod";
            this.cbHandrod.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.cbHandrod.Space = 2;
            this.cbHandrod.TransparenceImage = false;
            this.cbHandrod.Click += new System.EventHandler(this.cbHandrod_Click);
            // 
            // cbFist
            // 
            this.cbFist.BorderColor = System.Drawing.Color.Black;
            this.cbFist.BorderStyle = QUADATIA.UI.Controls.ImageButton.BorderStyleType.Auto;
            this.cbFist.ButtonStyle = QUADATIA.UI.Controls.ImageButton.ButtonStyleType.Default;
            this.cbFist.ChangeCheckWhenClick = false;
            this.cbFist.Checked = false;
            this.cbFist.DrawFocusLine = false;
            this.cbFist.ImageAlign = QUADATIA.UI.Controls.ImageButton.Align.Left;
            this.cbFist.ImageDisabled = null;
            this.cbFist.ImageEnabled = null;
            this.cbFist.ImageSize = new System.Drawing.Size(0, 0);
            this.cbFist.IsCheckButton = true;
            resources.ApplyResources(this.cbFist, "cbFist");
            this.cbFist.MoveText = true;
            this.cbFist.Name = "cbFist";
            this.cbFist.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.cbFist.Space = 2;
            this.cbFist.TransparenceImage = false;
            this.cbFist.Click += new System.EventHandler(this.cbFist_Click);
            // 
            // frmGetAngle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.cbFist);
            this.Controls.Add(this.cbHandrod);
            this.Controls.Add(this.quadatiaButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmGetAngle";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox comboBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// These two buttons are public, so code outside the form can reach them.
        /// </summary>
        public QUADATIA.UI.Controls.QUADATIAButton btOK;
        public QUADATIA.UI.Controls.QUADATIAButton btCancel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private QUADATIAButton quadatiaButton1;
        private ImageButton cbHandrod;
        private ImageButton cbFist;
    }
}
