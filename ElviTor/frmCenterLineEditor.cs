/*
 * Dialog that edits one named point, with its X and Y coordinates and its S, R, L1 and L2 values,
 * all kept as text. The seven-string constructor copies its arguments into the public fields and
 * the text boxes. openButton can replace the name, X and Y with a point picked from the shared
 * point list. OK copies the boxes back into the fields and closes only when every required box is
 * filled, while Cancel closes without copying.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace ElviTor
{
    public class frmCenterLineEditor : QUADATIA.UI.Controls.FormEx
    {
        /// <summary> 必需的设计器变量。 </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private QUADATIA.UI.Controls.QUADATIATextBox nameText;
        private QUADATIA.UI.Controls.QUADATIATextBox xText;
        private QUADATIA.UI.Controls.QUADATIATextBox yText;
        private QUADATIA.UI.Controls.QUADATIATextBox sText;
        private QUADATIA.UI.Controls.QUADATIATextBox rText;
        private QUADATIA.UI.Controls.QUADATIATextBox l1Text;
        private QUADATIA.UI.Controls.QUADATIATextBox l2Text;
        private QUADATIA.UI.Controls.QUADATIAButton okButton;
        private QUADATIA.UI.Controls.QUADATIAButton cancelButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private QUADATIA.UI.Controls.QUADATIAButton openButton;

        /// <summary>
        /// These fields hold the values passed to the seven-string constructor and, once OK
        /// succeeds, the edited text; they stay strings and are never parsed as numbers here.
        /// </summary>
        public string pointName;
        public string X;
        public string Y;
        public string S;
        public string R;
        public string L1;
        public string L2;

        //===============初始化 and 退出 and 构造窗体===============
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCenterLineEditor));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nameText = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.xText = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.yText = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.sText = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.rText = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.l1Text = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.l2Text = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.okButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.cancelButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.openButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // nameText
            // 
            resources.ApplyResources(this.nameText, "nameText");
            this.nameText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.nameText.CaptionText = "";
            this.nameText.data = 0;
            this.nameText.InputType = QUADATIA.UI.InputType.Text;
            this.nameText.Name = "nameText";
            this.nameText.Tag = "0";
            // 
            // xText
            // 
            resources.ApplyResources(this.xText, "xText");
            this.xText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.xText.CaptionText = "";
            this.xText.data = 0;
            this.xText.InputType = QUADATIA.UI.InputType.Real;
            this.xText.Name = "xText";
            this.xText.Tag = "4";
            // 
            // yText
            // 
            resources.ApplyResources(this.yText, "yText");
            this.yText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.yText.CaptionText = "";
            this.yText.data = 0;
            this.yText.InputType = QUADATIA.UI.InputType.Real;
            this.yText.Name = "yText";
            this.yText.Tag = "4";
            // 
            // sText
            // 
            resources.ApplyResources(this.sText, "sText");
            this.sText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sText.CaptionText = "";
            this.sText.data = 0;
            this.sText.InputType = QUADATIA.UI.InputType.Real;
            this.sText.Name = "sText";
            this.sText.Tag = "4";
            // 
            // rText
            // 
            resources.ApplyResources(this.rText, "rText");
            this.rText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rText.CaptionText = "";
            this.rText.data = 0;
            this.rText.InputType = QUADATIA.UI.InputType.Real;
            this.rText.Name = "rText";
            this.rText.Tag = "4";
            // 
            // l1Text
            // 
            resources.ApplyResources(this.l1Text, "l1Text");
            this.l1Text.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l1Text.CaptionText = "";
            this.l1Text.data = 0;
            this.l1Text.InputType = QUADATIA.UI.InputType.Real;
            this.l1Text.Name = "l1Text";
            this.l1Text.Tag = "4";
            // 
            // l2Text
            // 
            resources.ApplyResources(this.l2Text, "l2Text");
            this.l2Text.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.l2Text.CaptionText = "";
            this.l2Text.data = 0;
            this.l2Text.InputType = QUADATIA.UI.InputType.Real;
            this.l2Text.Name = "l2Text";
            this.l2Text.Tag = "4";
            // 
            // okButton
            // 
            this.okButton.AsSwitch = false;
            this.okButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("okButton.ButtonBackground")));
            this.okButton.ButtonBorder = true;
            this.okButton.ButtonBorderColor = System.Drawing.Color.White;
            this.okButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.okButton.ButtonBorderWidth = 1;
            this.okButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.okButton.ButtonTransparanceBackground = true;
            this.okButton.Checked = false;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.okButton.FlatApperance = false;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Name = "okButton";
            this.okButton.Tag = "1";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AsSwitch = false;
            this.cancelButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("cancelButton.ButtonBackground")));
            this.cancelButton.ButtonBorder = true;
            this.cancelButton.ButtonBorderColor = System.Drawing.Color.White;
            this.cancelButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.cancelButton.ButtonBorderWidth = 1;
            this.cancelButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.cancelButton.ButtonTransparanceBackground = true;
            this.cancelButton.Checked = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cancelButton.FlatApperance = false;
            this.cancelButton.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Tag = "1";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // openButton
            // 
            this.openButton.AsSwitch = false;
            resources.ApplyResources(this.openButton, "openButton");
            this.openButton.BackColor = System.Drawing.Color.White;
            this.openButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("openButton.ButtonBackground")));
            this.openButton.ButtonBorder = true;
            this.openButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.openButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.openButton.ButtonBorderWidth = 1;
            this.openButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.openButton.ButtonTransparanceBackground = false;
            this.openButton.Checked = false;
            this.openButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.openButton.FlatApperance = false;
            this.openButton.Name = "openButton";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // frmCenterLineEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.l2Text);
            this.Controls.Add(this.l1Text);
            this.Controls.Add(this.rText);
            this.Controls.Add(this.sText);
            this.Controls.Add(this.yText);
            this.Controls.Add(this.xText);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmCenterLineEditor";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// sText is editable only when jdid &lt;= 1, so 1 enables it and 2 disables it.
        /// </summary>
        public frmCenterLineEditor(int jdid)
        {
            InitializeComponent();

            if (jdid <= 1)
                this.sText.Enabled = true;
            else
                this.sText.Enabled = false;

        }

        /// <summary>
        /// Chains to the jdid constructor with 0 first, so the controls exist and sText is enabled
        /// before any field is copied.
        /// </summary>
        public frmCenterLineEditor(string iName, string iX, string iY, string iS, string iR, string iL1, string iL2)
            : this(0)
        {
            this.pointName = iName;
            this.X = iX;
            this.Y = iY;
            this.S = iS;
            this.R = iR;
            this.L1 = iL1;
            this.L2 = iL2;

            // Each text box's Tag holds its InputType as a number ("0" for the name, "4" for the
            // real-number fields), so every QUADATIATextBox must carry a numeric Tag or int.Parse
            // throws.
            foreach (Control c in this.Controls)
            {
                if (c is QUADATIA.UI.Controls.QUADATIATextBox)
                    (c as QUADATIA.UI.Controls.QUADATIATextBox).InputType = (QUADATIA.UI.InputType)(byte)int.Parse(c.Tag.ToString());
            }

            nameText.Text = pointName;
            xText.Text = X;
            yText.Text = Y;
            sText.Text = S;
            rText.Text = R;
            l1Text.Text = L1;
            l2Text.Text = L2;
        }

        //===============窗口事件===============
        private void okButton_Click(object sender, EventArgs e)
        {
            pointName = nameText.Text;
            X = xText.Text;
            Y = yText.Text;
            // An empty S becomes "0" both in the box and in the S field, so S never blocks OK,
            // unlike the other six fields.
            if (sText.Text == "")
                sText.Text = "0";
            S = this.sText.Text;
            R = rText.Text;
            L1 = l1Text.Text;
            L2 = l2Text.Text;

            // Only emptiness is checked, so any non-empty text passes, numeric or not.
            if (pointName.Length == 0 ||
                X.Length == 0 ||
                Y.Length == 0 ||
                R.Length == 0 ||
                L1.Length == 0 ||
                L2.Length == 0)
            {
                MessageBox.Show(Properties.Resources.msgQueryLcText, Properties.Resources.msgHint);
                // Returning without setting DialogResult keeps the modal form open so the user can
                // fill the missing box.
                return;
            }

            // Assigning DialogResult closes a form shown with ShowDialog; the designer leaves
            // okButton's own DialogResult as None, so this line is the only way the form closes
            // with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 初始化相关
        protected override void RegistAccelerator()
        {
            // Enter and Escape run the same handlers as the buttons, so the keyboard path gets the
            // same empty-field check.
            this.AddKey(okButton, Keys.Enter, new EventHandler(okButton_Click));
            this.AddKey(cancelButton, Keys.Escape, new EventHandler(cancelButton_Click));
        }
        #endregion

        private void openButton_Click(object sender, EventArgs e)
        {
            // The point list form is one shared instance, so IsShowBLH stays false for whoever
            // opens it next until someone sets it again.
            frmPointFromList.Instance.IsShowBLH = false;   //只显示平面坐标
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                QUADATIA.Data.HDPoint pt = frmPointFromList.Instance.ReturnPt;
                nameText.Text = pt.PointName;
                // F4 keeps four decimals, so 3512.123456 becomes "3512.1235"; S, R, L1 and L2 are
                // left untouched.
                xText.Text = pt.Xyh.x.ToString("F4");
                yText.Text = pt.Xyh.y.ToString("F4");
            }
        }
    }
}
