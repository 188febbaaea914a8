/*
 * A WinForms user control that switches between two rover setup panels and sends rover settings to
 * the connected GPS receiver. Each mode button swaps its panel in as the control's IGetViewData
 * child and sets both buttons' check states; the constructor starts in data-link mode. The set
 * button needs a connection, then asks the child panel for its data, calls SetRover with the
 * settings held in Document.EnvironmentSet, and requests a fixed group of logs if still connected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using ElviTor.Properties;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public class ctlSetRover : UserControlEx
    {
        /// <summary>
        /// Each panel field is created on first use by its getter and then reused, so switching
        /// back re-adds the same instance.
        /// </summary>
        RoverDifference roverDifference;      // 差分模式
        RoverDataLink roverDataLink;       // 电台模式
        private System.ComponentModel.IContainer components;
        private QUADATIAButton buttonSetRover;
        private PanelEx panelEx1;
        private ImageButton rdoIndependentNode;
        private ImageButton rdoDataLink;

        /// <summary>
        /// 独立节点
        /// </summary>
        private RoverDifference GetRoverDifference()
        {
            if (roverDifference == null)
            {
                roverDifference = new RoverDifference();
            }
            return roverDifference;
        }

        /// <summary>
        /// 链路节点
        /// </summary>
        private RoverDataLink GetRoverDataLink()
        {
            if (roverDataLink == null)
            {
                roverDataLink = new RoverDataLink();
            }
            return roverDataLink;
        }

        public ctlSetRover()
        {
            InitializeComponent();
            // Calling the handler directly puts the data-link panel in place from the start,
            // matching rdoDataLink being checked in the designer.
            rdoDataLink_CheckedChanged(rdoDataLink, new EventArgs());

        }

        public void buttonSetRover_Click(object sender, EventArgs e)
        {
            // With no connection the click does nothing and shows no message.
            if (!Document.Gps.IsConnected) return;
            if (!PreSetRover())
            {
                MessageBox.Show(Resources.RoverSetError);
                return;
            }

            if (Document.Gps.SetRover(Document.EnvironmentSet.OemRoverSet, Document.EnvironmentSet.QuadatiaRoverSet))
            {
                // Passing a null sender suppresses the success and failure boxes, but a failed
                // PreSetRover still shows its error box.
                if (sender != null)
                {
                    MessageBox.Show(Resources.SetRoverSuccess);
                }
            }

            else
            {
                if (sender != null)
                {
                    MessageBox.Show(Resources.SetRoverFail0,Resources.Hint,MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }

            // Connection is checked again after SetRover before asking the analyzer for logs.
            if (Document.Gps.IsConnected)
            {
                Document.Analyzer.MixLog(new RequestLog[]{
                    new RequestLog(LogData.PSRPOS,LogType.Minor,1),
                    new RequestLog(LogData.RECTIME,LogType.Minor),
                    new RequestLog(LogData.BESTSATS,LogType.Minor),
                    new RequestLog(LogData.BESTPOS,LogType.Short),
                    new RequestLog(LogData.GPGGA,LogType.Short,5)
                });
            }


           
            
        }

        private void rdoIndependentNode_CheckedChanged(object sender, EventArgs e)
        {
            SetChild(GetRoverDifference());
            // ChangeCheckWhenClick is false on both buttons, so each handler sets both check
            // states itself to keep exactly one checked.
            rdoDataLink.Checked = false;
            rdoIndependentNode.Checked = true;
        }

        private void rdoDataLink_CheckedChanged(object sender, EventArgs e)
        {
            SetChild(GetRoverDataLink());
            rdoDataLink.Checked = true;
            rdoIndependentNode.Checked = false;
        }

        private void SetChild(Control control)
        {
            // Selecting the mode already shown leaves the controls untouched.
            if (this.Controls.Contains(control))
                return;
            // Only the first IGetViewData child is removed; the break also stops the foreach from
            // continuing over the collection it just changed.
            foreach (Control c in this.Controls)
            {
                if (c is IGetViewData)
                {
                    this.Controls.Remove(c);
                    break;
                }
            }
            ColorSchemes.CurrentScheme.ApplyToControl(control);
            control.Visible = true;
            control.Location = new System.Drawing.Point(0, 0);
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);

        }

        private bool PreSetRover()
        {
            foreach (Control c in this.Controls)
            {
                IGetViewData i = c as IGetViewData;
                // Children that do not implement IGetViewData are skipped; the first panel
                // returning false stops the loop, and no such child yields true.
                if (i != null && !i.GetViewData()) return false;
            }
            return true;
        }

        protected override void RegistAccelerator()
        {
            this.AddKey(rdoDataLink, Keys.D, rdoDataLink_CheckedChanged);
            this.AddKey(rdoIndependentNode, Keys.E, rdoIndependentNode_CheckedChanged);
            this.AddKey(buttonSetRover, Keys.Enter, buttonSetRover_Click);
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlSetRover));
            this.buttonSetRover = new QUADATIAButton(this.components);
            this.panelEx1 = new PanelEx(this.components);
            this.rdoIndependentNode = new ImageButton();
            this.rdoDataLink = new ImageButton();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSetRover
            // 
            resources.ApplyResources(this.buttonSetRover, "buttonSetRover");
            this.buttonSetRover.AsSwitch = false;
            this.buttonSetRover.ButtonBackground = null;
            this.buttonSetRover.ButtonBorder = true;
            this.buttonSetRover.ButtonBorderColor = System.Drawing.Color.Black;
            this.buttonSetRover.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.buttonSetRover.ButtonBorderWidth = 1;
            this.buttonSetRover.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.buttonSetRover.ButtonTransparanceBackground = true;
            this.buttonSetRover.Checked = false;
            this.buttonSetRover.DialogResult = DialogResult.None;
            this.buttonSetRover.FlatApperance = false;
            this.buttonSetRover.Name = "buttonSetRover";
            this.buttonSetRover.Click += new EventHandler(this.buttonSetRover_Click);
            // 
            // panelEx1
            // 
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.BoardColor = System.Drawing.Color.Black;
            this.panelEx1.BoardLine = true;
            this.panelEx1.Controls.Add(this.rdoIndependentNode);
            this.panelEx1.Controls.Add(this.rdoDataLink);
            this.panelEx1.Controls.Add(this.buttonSetRover);
            this.panelEx1.Name = "panelEx1";
            // 
            // rdoIndependentNode
            // 
            resources.ApplyResources(this.rdoIndependentNode, "rdoIndependentNode");
            this.rdoIndependentNode.BorderColor = System.Drawing.Color.Black;
            this.rdoIndependentNode.BorderStyle = ImageButton.BorderStyleType.Single;
            this.rdoIndependentNode.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            this.rdoIndependentNode.ChangeCheckWhenClick = false;
            this.rdoIndependentNode.Checked = false;
            this.rdoIndependentNode.DrawFocusLine = false;
            this.rdoIndependentNode.ImageAlign = ImageButton.Align.Left;
            this.rdoIndependentNode.ImageDisabled = null;
            this.rdoIndependentNode.ImageEnabled = null;
            this.rdoIndependentNode.ImageSize = new System.Drawing.Size(0, 0);
            this.rdoIndependentNode.IsCheckButton = true;
            this.rdoIndependentNode.MoveText = true;
            this.rdoIndependentNode.Name = "rdoIndependentNode";
            this.rdoIndependentNode.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.rdoIndependentNode.Space = 2;
            this.rdoIndependentNode.TransparenceImage = false;
            this.rdoIndependentNode.Click += new EventHandler(this.rdoIndependentNode_CheckedChanged);
            // 
            // rdoDataLink
            // 
            resources.ApplyResources(this.rdoDataLink, "rdoDataLink");
            this.rdoDataLink.BorderColor = System.Drawing.Color.Black;
            this.rdoDataLink.BorderStyle = ImageButton.BorderStyleType.Single;
            this.rdoDataLink.ButtonStyle = ImageButton.ButtonStyleType.Rectangle;
            this.rdoDataLink.ChangeCheckWhenClick = false;
            this.rdoDataLink.Checked = true;
            this.rdoDataLink.DrawFocusLine = false;
            this.rdoDataLink.ImageAlign = ImageButton.Align.Left;
            this.rdoDataLink.ImageDisabled = null;
            this.rdoDataLink.ImageEnabled = null;
            this.rdoDataLink.ImageSize = new System.Drawing.Size(0, 0);
            this.rdoDataLink.IsCheckButton = true;
            this.rdoDataLink.MoveText = true;
            this.rdoDataLink.Name = "rdoDataLink";
            this.rdoDataLink.PressedColorForSingleBorder = System.Drawing.Color.LightCyan;
            this.rdoDataLink.Space = 2;
            this.rdoDataLink.TransparenceImage = false;
            this.rdoDataLink.Click += new EventHandler(this.rdoDataLink_CheckedChanged);
            // 
            // ctlSetRover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelEx1);
            this.Name = "ctlSetRover";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
