using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class frmPointFilter
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmPointFilter));
            this.checkBoxX1 = new CheckBox();
            this.checkBoxX2 = new CheckBox();
            this.checkBoxX3 = new CheckBox();
            this.textBoxX1 = new QUADATIATextBox();
            this.checkBoxX4 = new CheckBox();
            this.textBoxX2 = new QUADATIATextBox();
            this.textBoxX3 = new QUADATIATextBox();
            this.checkBoxX5 = new CheckBox();
            this.textBoxX4 = new QUADATIATextBox();
            this.checkBoxX6 = new CheckBox();
            this.textBoxX5 = new QUADATIATextBox();
            this.textBoxX6 = new QUADATIATextBox();
            this.textBoxX7 = new QUADATIATextBox();
            this.checkBoxX7 = new CheckBox();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.btOK = new QUADATIAButton(components);
            this.btnCancel = new QUADATIAButton(components);
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.checkBoxX1, "checkBoxX1");
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.CheckStateChanged += new EventHandler(this.chkLaterNorth_CheckedChanged);
            componentResourceManager.ApplyResources(this.checkBoxX2, "checkBoxX2");
            this.checkBoxX2.Name = "checkBoxX2";
            this.checkBoxX2.CheckStateChanged += new EventHandler(this.chkStartNorth_CheckedChanged);
            componentResourceManager.ApplyResources(this.checkBoxX3, "checkBoxX3");
            this.checkBoxX3.Name = "checkBoxX3";
            this.checkBoxX3.CheckStateChanged += new EventHandler(this.chkEarlyEast_CheckedChanged);
            componentResourceManager.ApplyResources(this.textBoxX1, "textBoxX1");
            this.textBoxX1.CaptionText = "Y";
            this.textBoxX1.data = 0.0;
            this.textBoxX1.InputType = InputType.Coord;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Tag = "-a";
            componentResourceManager.ApplyResources(this.checkBoxX4, "checkBoxX4");
            this.checkBoxX4.Name = "checkBoxX4";
            this.checkBoxX4.CheckStateChanged += new EventHandler(this.chkEndNorth_CheckedChanged);
            componentResourceManager.ApplyResources(this.textBoxX2, "textBoxX2");
            this.textBoxX2.CaptionText = "Y";
            this.textBoxX2.data = 0.0;
            this.textBoxX2.InputType = InputType.Coord;
            this.textBoxX2.Name = "textBoxX2";
            this.textBoxX2.Tag = "-a";
            componentResourceManager.ApplyResources(this.textBoxX3, "textBoxX3");
            this.textBoxX3.CaptionText = "X";
            this.textBoxX3.data = 0.0;
            this.textBoxX3.InputType = InputType.Coord;
            this.textBoxX3.Name = "textBoxX3";
            this.textBoxX3.Tag = "-a";
            componentResourceManager.ApplyResources(this.checkBoxX5, "checkBoxX5");
            this.checkBoxX5.Name = "checkBoxX5";
            this.checkBoxX5.CheckStateChanged += new EventHandler(this.chkEndWest_CheckedChanged);
            componentResourceManager.ApplyResources(this.textBoxX4, "textBoxX4");
            this.textBoxX4.CaptionText = "X";
            this.textBoxX4.data = 0.0;
            this.textBoxX4.InputType = InputType.Coord;
            this.textBoxX4.Name = "textBoxX4";
            this.textBoxX4.Tag = "-a";
            componentResourceManager.ApplyResources(this.checkBoxX6, "checkBoxX6");
            this.checkBoxX6.Name = "checkBoxX6";
            this.checkBoxX6.CheckStateChanged += new EventHandler(this.chkStartWest_CheckedChanged);
            componentResourceManager.ApplyResources(this.textBoxX5, "textBoxX5");
            this.textBoxX5.CaptionText = "H";
            this.textBoxX5.data = 0.0;
            this.textBoxX5.InputType = InputType.Coord;
            this.textBoxX5.Name = "textBoxX5";
            this.textBoxX5.Tag = "-a";
            componentResourceManager.ApplyResources(this.textBoxX6, "textBoxX6");
            this.textBoxX6.CaptionText = "H";
            this.textBoxX6.data = 0.0;
            this.textBoxX6.InputType = InputType.Coord;
            this.textBoxX6.Name = "textBoxX6";
            this.textBoxX6.Tag = "-a";
            componentResourceManager.ApplyResources(this.textBoxX7, "textBoxX7");
            this.textBoxX7.CaptionText = "";
            this.textBoxX7.data = 0.0;
            this.textBoxX7.InputType = InputType.Text;
            this.textBoxX7.Name = "textBoxX7";
            this.textBoxX7.Tag = "-a";
            componentResourceManager.ApplyResources(this.checkBoxX7, "checkBoxX7");
            this.checkBoxX7.Name = "checkBoxX7";
            this.checkBoxX7.CheckStateChanged += new EventHandler(this.chkInclude_CheckedChanged);
            componentResourceManager.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.BackColor = Color.Black;
            this.textBox1.ForeColor = Color.Black;
            this.textBox1.Name = "textBox1";
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            componentResourceManager.ApplyResources(this.btOK, "btOK");
            this.btOK.AsSwitch = false;
            this.btOK.ButtonBackground = (Image)componentResourceManager.GetObject("btOK.ButtonBackground");
            this.btOK.ButtonBorder = true;
            this.btOK.ButtonBorderColor = Color.Black;
            this.btOK.ButtonBorderPressedColor = Color.White;
            this.btOK.ButtonBorderWidth = 1;
            this.btOK.ButtonPressedColor = Color.LightBlue;
            this.btOK.ButtonTransparanceBackground = true;
            this.btOK.Checked = false;
            this.btOK.DialogResult = DialogResult.OK;
            this.btOK.FlatApperance = false;
            this.btOK.ForeColor = Color.White;
            this.btOK.Name = "btOK";
            this.btOK.Tag = "-i,-f,确定";
            this.btOK.Click += new EventHandler(this.btnOK_Click);
            componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AsSwitch = false;
            this.btnCancel.ButtonBackground = (Image)componentResourceManager.GetObject("btnCancel.ButtonBackground");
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
            this.btnCancel.Tag = "-i,-f,取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            componentResourceManager.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.checkBoxX1);
            base.Controls.Add(this.textBox1);
            base.Controls.Add(this.checkBoxX2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.checkBoxX3);
            base.Controls.Add(this.btOK);
            base.Controls.Add(this.textBoxX1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.checkBoxX4);
            base.Controls.Add(this.textBoxX2);
            base.Controls.Add(this.checkBoxX7);
            base.Controls.Add(this.textBoxX3);
            base.Controls.Add(this.textBoxX7);
            base.Controls.Add(this.checkBoxX5);
            base.Controls.Add(this.textBoxX6);
            base.Controls.Add(this.textBoxX4);
            base.Controls.Add(this.textBoxX5);
            base.Controls.Add(this.checkBoxX6);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmPointFilter";
            base.ResumeLayout(false);
        }

        private CheckBox checkBoxX1;
        private CheckBox checkBoxX2;
        private CheckBox checkBoxX3;
        private QUADATIATextBox textBoxX1;
        private CheckBox checkBoxX4;
        private QUADATIATextBox textBoxX2;
        private QUADATIATextBox textBoxX3;
        private CheckBox checkBoxX5;
        private QUADATIATextBox textBoxX4;
        private CheckBox checkBoxX6;
        private QUADATIATextBox textBoxX5;
        private QUADATIATextBox textBoxX6;
        private QUADATIATextBox textBoxX7;
        private CheckBox checkBoxX7;
        private TextBox textBox1;
        private Label label1;
        public QUADATIAButton btOK;
        public QUADATIAButton btnCancel;
        public bool[] fc = new bool[7];
        public string[] fs = new string[7];
    }
}
