/*
 * Shows the values of a QUADATIASevenPar and the largest entry of each of two lists in read-out
 * boxes, and returns OK or Cancel to the caller through DialogResult. Enter and Escape act as the
 * OK and Cancel buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class frmCal7Result : FormEx
    {
        // Fields
        private IContainer components;
        private Label Label1;
        private Label Label2;
        private Label Label3;
        private Label Label4;
        private Label Label5;
        private Label Label6;
        private Label Label7;
        private QUADATIATextBox txeDx;
        private QUADATIATextBox txeRx;
        private QUADATIATextBox txeDy;
        private QUADATIATextBox txeDz;
        private QUADATIATextBox txeRy;
        private QUADATIATextBox txeRz;
        private QUADATIATextBox txeK;
        private QUADATIAButton cmdCancel;
        private QUADATIAButton cmdOK;
        private TextBox txtLine;
        private Label Label8;
        private Label Label11;
        private Label Label12;
        private QUADATIATextBox quadatiaHRMS;
        private QUADATIATextBox quadatiaPRMS;

        public frmCal7Result()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Both lists must hold at least one entry, since the first entry seeds each running
        /// maximum and indexing an empty List throws ArgumentOutOfRangeException. Only the largest
        /// value of each list is shown; for example, a PRMS of 0.02, 0.05, 0.03 displays 0.05.
        /// </summary>
        public frmCal7Result(QUADATIASevenPar SPs, List<double> PRMS, List<double> HRMS) : this()
        {
            this.txeDx.data = SPs.DX;
            this.txeDy.data = SPs.DY;
            this.txeDz.data = SPs.DZ;
            this.txeRx.data = SPs.sWX;
            this.txeRy.data = SPs.sWY;
            this.txeRz.data = SPs.sWZ;
            // K goes through Text with nine fixed decimals rather than through data, so 1.0000025
            // appears as 1.000002500.
            this.txeK.Text = SPs.K.ToString("F9");
            double num2 = PRMS[0];
            double num3 = HRMS[0];
            int index = 1;
            while (index < PRMS.Count)
            {
                if (PRMS[index] > num2)
                {
                    num2 = PRMS[index];
                }
                index++;
            }
            // Same scan as above, written with an inclusive upper bound; a single-entry list skips
            // the loop and keeps HRMS[0].
            int num4 = HRMS.Count - 1;
            for (index = 1; index <= num4; index++)
            {
                if (HRMS[index] > num3)
                {
                    num3 = HRMS[index];
                }
            }
            this.quadatiaPRMS.data = num2;
            this.quadatiaHRMS.data = num3;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and hands this value
            // back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(this.cmdOK, Keys.Return, new EventHandler(this.cmdOK_Click));
            base.AddKey(this.cmdCancel, Keys.Escape, new EventHandler(this.cmdCancel_Click));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCal7Result));
            this.Label1 = new Label();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.Label4 = new Label();
            this.Label5 = new Label();
            this.Label6 = new Label();
            this.Label7 = new Label();
            this.txeDx = new QUADATIATextBox();
            this.txeRx = new QUADATIATextBox();
            this.txeDy = new QUADATIATextBox();
            this.txeDz = new QUADATIATextBox();
            this.txeRy = new QUADATIATextBox();
            this.txeRz = new QUADATIATextBox();
            this.txeK = new QUADATIATextBox();
            this.cmdCancel = new QUADATIAButton(this.components);
            this.cmdOK = new QUADATIAButton(this.components);
            this.txtLine = new TextBox();
            this.Label8 = new Label();
            this.Label11 = new Label();
            this.Label12 = new Label();
            this.quadatiaHRMS = new QUADATIATextBox();
            this.quadatiaPRMS = new QUADATIATextBox();
            base.SuspendLayout();
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            resources.ApplyResources(this.Label2, "Label2");
            this.Label2.Name = "Label2";
            resources.ApplyResources(this.Label3, "Label3");
            this.Label3.Name = "Label3";
            resources.ApplyResources(this.Label4, "Label4");
            this.Label4.Name = "Label4";
            resources.ApplyResources(this.Label5, "Label5");
            this.Label5.Name = "Label5";
            resources.ApplyResources(this.Label6, "Label6");
            this.Label6.Name = "Label6";
            resources.ApplyResources(this.Label7, "Label7");
            this.Label7.Name = "Label7";
            resources.ApplyResources(this.txeDx, "txeDx");
            this.txeDx.BorderStyle = BorderStyle.Fixed3D;
            this.txeDx.CaptionText = null;
            this.txeDx.data = 0.0;
            this.txeDx.InputType = InputType.Double;
            this.txeDx.Name = "txeDx";
            this.txeDx.Tag = "0.0";
            resources.ApplyResources(this.txeRx, "txeRx");
            this.txeRx.BorderStyle = BorderStyle.Fixed3D;
            this.txeRx.CaptionText = null;
            this.txeRx.data = 0.0;
            this.txeRx.InputType = InputType.Double;
            this.txeRx.Name = "txeRx";
            this.txeRx.Tag = "0.0";
            resources.ApplyResources(this.txeDy, "txeDy");
            this.txeDy.BorderStyle = BorderStyle.Fixed3D;
            this.txeDy.CaptionText = null;
            this.txeDy.data = 0.0;
            this.txeDy.InputType = InputType.Double;
            this.txeDy.Name = "txeDy";
            this.txeDy.Tag = "0.0";
            resources.ApplyResources(this.txeDz, "txeDz");
            this.txeDz.BorderStyle = BorderStyle.Fixed3D;
            this.txeDz.CaptionText = null;
            this.txeDz.data = 0.0;
            this.txeDz.InputType = InputType.Double;
            this.txeDz.Name = "txeDz";
            this.txeDz.Tag = "0.0";
            resources.ApplyResources(this.txeRy, "txeRy");
            this.txeRy.BorderStyle = BorderStyle.Fixed3D;
            this.txeRy.CaptionText = null;
            this.txeRy.data = 0.0;
            this.txeRy.InputType = InputType.Double;
            this.txeRy.Name = "txeRy";
            this.txeRy.Tag = "0.0";
            resources.ApplyResources(this.txeRz, "txeRz");
            this.txeRz.BorderStyle = BorderStyle.Fixed3D;
            this.txeRz.CaptionText = null;
            this.txeRz.data = 0.0;
            this.txeRz.InputType = InputType.Double;
            this.txeRz.Name = "txeRz";
            this.txeRz.Tag = "0.0";
            resources.ApplyResources(this.txeK, "txeK");
            this.txeK.BorderStyle = BorderStyle.Fixed3D;
            this.txeK.CaptionText = null;
            this.txeK.data = 0.0;
            this.txeK.InputType = InputType.Double;
            this.txeK.Name = "txeK";
            this.txeK.Tag = "0.0";
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.AsSwitch = false;
            this.cmdCancel.ButtonBackground = null;
            this.cmdCancel.ButtonBorder = true;
            this.cmdCancel.ButtonBorderColor = Color.White;
            this.cmdCancel.ButtonBorderPressedColor = Color.Black;
            this.cmdCancel.ButtonBorderWidth = 1;
            this.cmdCancel.ButtonPressedColor = Color.LightBlue;
            this.cmdCancel.ButtonTransparanceBackground = true;
            this.cmdCancel.Checked = false;
            this.cmdCancel.DialogResult = DialogResult.None;
            this.cmdCancel.FlatApperance = false;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.AsSwitch = false;
            this.cmdOK.ButtonBackground = null;
            this.cmdOK.ButtonBorder = true;
            this.cmdOK.ButtonBorderColor = Color.White;
            this.cmdOK.ButtonBorderPressedColor = Color.Black;
            this.cmdOK.ButtonBorderWidth = 1;
            this.cmdOK.ButtonPressedColor = Color.LightBlue;
            this.cmdOK.ButtonTransparanceBackground = true;
            this.cmdOK.Checked = false;
            this.cmdOK.DialogResult = DialogResult.None;
            this.cmdOK.FlatApperance = false;
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            resources.ApplyResources(this.txtLine, "txtLine");
            this.txtLine.BackColor = Color.Black;
            this.txtLine.ForeColor = Color.Black;
            this.txtLine.Name = "txtLine";
            this.txtLine.TabStop = false;
            resources.ApplyResources(this.Label8, "Label8");
            this.Label8.Name = "Label8";
            resources.ApplyResources(this.Label11, "Label11");
            this.Label11.Name = "Label11";
            resources.ApplyResources(this.Label12, "Label12");
            this.Label12.Name = "Label12";
            resources.ApplyResources(this.quadatiaHRMS, "quadatiaHRMS");
            this.quadatiaHRMS.BorderStyle = BorderStyle.Fixed3D;
            this.quadatiaHRMS.CaptionText = null;
            this.quadatiaHRMS.data = 0.0;
            this.quadatiaHRMS.InputType = InputType.Double;
            this.quadatiaHRMS.Name = "quadatiaHRMS";
            this.quadatiaHRMS.Tag = "0.0";
            resources.ApplyResources(this.quadatiaPRMS, "quadatiaPRMS");
            this.quadatiaPRMS.BorderStyle = BorderStyle.Fixed3D;
            this.quadatiaPRMS.CaptionText = null;
            this.quadatiaPRMS.data = 0.0;
            this.quadatiaPRMS.InputType = InputType.Double;
            this.quadatiaPRMS.Name = "quadatiaPRMS";
            this.quadatiaPRMS.Tag = "0.0";
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            base.ControlBox = false;
            base.Controls.Add(this.quadatiaHRMS);
            base.Controls.Add(this.quadatiaPRMS);
            base.Controls.Add(this.Label11);
            base.Controls.Add(this.Label12);
            base.Controls.Add(this.txtLine);
            base.Controls.Add(this.Label8);
            base.Controls.Add(this.cmdCancel);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.txeK);
            base.Controls.Add(this.txeRz);
            base.Controls.Add(this.txeRy);
            base.Controls.Add(this.txeDz);
            base.Controls.Add(this.txeDy);
            base.Controls.Add(this.txeRx);
            base.Controls.Add(this.txeDx);
            base.Controls.Add(this.Label7);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.Label6);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.Label5);
            base.Controls.Add(this.Label1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = "frmCalDialog7Result";
            base.ResumeLayout(false);
        }
    }
}
