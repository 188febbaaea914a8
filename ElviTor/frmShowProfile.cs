/*
 * Dialog that draws a road profile on a MapCE control and reports the profile's height at a typed
 * chainage. The caller assigns roadProfile before the form loads. The Load handler then hooks the
 * profile's Draw to the map's paint event and sets the map's conversion from the first profile
 * point and the current survey scale. Buttons and keys zoom, pan, query and close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI.Controls;
using RoadAlgorithm;
using System.Resources;

namespace ElviTor
{
	public class frmShowProfile : QUADATIA.UI.Controls.FormEx
	{
        private System.ComponentModel.IContainer components;
        private QUADATIA.UI.Controls.MapCE mapCE1;
        private QUADATIA.UI.Controls.QUADATIAButton QueryButton;
        private QUADATIA.UI.Controls.QUADATIAButton OutButton;
        private QUADATIA.UI.Controls.QUADATIAButton InButton;
        private QUADATIA.UI.Controls.QUADATIAButton CloseButton;
        private QUADATIA.UI.Controls.QUADATIATextBox queryLcText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Starts as an empty RoadProfile; the setter also accepts null, which the Load handler
        /// checks for.
        /// </summary>
        private RoadProfile profile = new RoadProfile();

        public RoadProfile roadProfile
        {
            get { return profile; }
            set { profile = value; }
        }

		public frmShowProfile()
		{			
			InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Closing always reports OK, since nothing on this form is edited.
            this.DialogResult = DialogResult.OK;
        }

        private void OutButton_Click(object sender, EventArgs e)
        {
            mapCE1.ZoomOut();
        }

        private void InButton_Click(object sender, EventArgs e)
        {
            mapCE1.ZoomIn();
        }

        /// <summary>
        /// A parse failure or any exception from GetHeightAtL lands in the catch and shows the same
        /// prompt as an empty box.
        /// </summary>
        private void QueryButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (queryLcText.Text != "")
                {
                    // double.Parse follows the current culture, so the typed decimal separator
                    // must match it.
                    double l = double.Parse(queryLcText.Text);
                    // h starts at 0 and is overwritten through ref by GetHeightAtL; typing 1250.5
                    // where the height is 37.12345 shows 37.123 after F3 rounding.
                    double h = 0;
                    roadProfile.GetHeightAtL(l, ref h);
                    MessageBox.Show(Properties.Resources.LcCaption + l.ToString() + "处纵面高程：" + Properties.Resources.ProfileHeightCaption + h.ToString("F3"));
                }
                else
                    MessageBox.Show(Properties.Resources.msgQueryLcText);
            }
            catch
            {
                MessageBox.Show(Properties.Resources.msgQueryLcText);
            }
        }
		//===============窗体初始化 and 关闭==============
		private void frmShowProfile_Load(object sender, System.EventArgs e)
		{
            // A null profile skips the hooking and setup below, leaving the map without a profile
            // drawing.
            if (roadProfile != null)
            {
                // Draw is subscribed once per load, so the map redraws the profile on every
                // PaintMapCE.
                this.mapCE1.PaintMapCE += roadProfile.Draw;
                // This reads ProfData[0], so the profile needs at least one point or Load throws
                // here.
                this.mapCE1.UpdateConvert(roadProfile.ProfData[0].H, roadProfile.ProfData[0].S, Document.SurveySet.CurrentScaleFactor);
                this.mapCE1.ScaleIndex = Document.SurveySet.CurrentScaleIndex;
            }
		}

        #region 初始化窗体
        protected override void RegistAccelerator()
        {
            //注册快捷键
            this.AddKey(QueryButton, Keys.C, new EventHandler(QueryButton_Click));
            // Ctrl+Up and Ctrl+Down zoom, which leaves the bare arrow keys below free for panning
            // the view.
            this.AddKey(InButton, Keys.Up | Keys.Control, new EventHandler(InButton_Click), Properties.Resources.ToolTip_Zoomin1);
            this.AddKey(OutButton, Keys.Down | Keys.Control, new EventHandler(OutButton_Click), Properties.Resources.ToolTip_Zoomout1);
            this.AddKey(CloseButton, Keys.Enter, new EventHandler(CloseButton_Click));

            this.AddKey(mapCE1, Keys.Left, new EventHandler(mapCE1.ViewLeft), Properties.Resources.Desk_Key_Left);
            this.AddKey(mapCE1, Keys.Right, new EventHandler(mapCE1.ViewRight), Properties.Resources.Desk_Key_Right);
            this.AddKey(mapCE1, Keys.Up, new EventHandler(mapCE1.ViewUp), Properties.Resources.Desk_Key_Up);
            this.AddKey(mapCE1, Keys.Down, new EventHandler(mapCE1.ViewDown), Properties.Resources.Desk_Key_Down);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowProfile));
            this.mapCE1 = new QUADATIA.UI.Controls.MapCE();
            this.QueryButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.OutButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.InButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.CloseButton = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.queryLcText = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mapCE1
            // 
            this.mapCE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.mapCE1, "mapCE1");
            this.mapCE1.Name = "mapCE1";
            // 
            // QueryButton
            // 
            this.QueryButton.AsSwitch = false;
            this.QueryButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("QueryButton.ButtonBackground")));
            this.QueryButton.ButtonBorder = true;
            this.QueryButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.QueryButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.QueryButton.ButtonBorderWidth = 1;
            this.QueryButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.QueryButton.ButtonTransparanceBackground = true;
            this.QueryButton.Checked = false;
            this.QueryButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.QueryButton.FlatApperance = false;
            resources.ApplyResources(this.QueryButton, "QueryButton");
            this.QueryButton.Name = "QueryButton";
            this.QueryButton.Click += new System.EventHandler(this.QueryButton_Click);
            // 
            // OutButton
            // 
            this.OutButton.AsSwitch = false;
            this.OutButton.BackColor = System.Drawing.Color.White;
            this.OutButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("OutButton.ButtonBackground")));
            this.OutButton.ButtonBorder = true;
            this.OutButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.OutButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.OutButton.ButtonBorderWidth = 1;
            this.OutButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.OutButton.ButtonTransparanceBackground = false;
            this.OutButton.Checked = false;
            this.OutButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.OutButton.FlatApperance = false;
            resources.ApplyResources(this.OutButton, "OutButton");
            this.OutButton.Name = "OutButton";
            this.OutButton.Click += new System.EventHandler(this.OutButton_Click);
            // 
            // InButton
            // 
            this.InButton.AsSwitch = false;
            this.InButton.BackColor = System.Drawing.Color.White;
            this.InButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("InButton.ButtonBackground")));
            this.InButton.ButtonBorder = true;
            this.InButton.ButtonBorderColor = System.Drawing.Color.Black;
            this.InButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.InButton.ButtonBorderWidth = 1;
            this.InButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.InButton.ButtonTransparanceBackground = false;
            this.InButton.Checked = false;
            this.InButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.InButton.FlatApperance = false;
            resources.ApplyResources(this.InButton, "InButton");
            this.InButton.Name = "InButton";
            this.InButton.Click += new System.EventHandler(this.InButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.AsSwitch = false;
            this.CloseButton.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("CloseButton.ButtonBackground")));
            this.CloseButton.ButtonBorder = true;
            this.CloseButton.ButtonBorderColor = System.Drawing.Color.White;
            this.CloseButton.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.CloseButton.ButtonBorderWidth = 1;
            this.CloseButton.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.CloseButton.ButtonTransparanceBackground = true;
            this.CloseButton.Checked = false;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.CloseButton.FlatApperance = false;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.ForeColor = System.Drawing.Color.White;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Tag = "1";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // queryLcText
            // 
            this.queryLcText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.queryLcText.CaptionText = "";
            this.queryLcText.data = 0;
            this.queryLcText.InputType = QUADATIA.UI.InputType.Real;
            resources.ApplyResources(this.queryLcText, "queryLcText");
            this.queryLcText.Name = "queryLcText";
            this.queryLcText.Tag = "4";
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
            // frmShowProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.queryLcText);
            this.Controls.Add(this.QueryButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.mapCE1);
            this.Controls.Add(this.OutButton);
            this.Controls.Add(this.InButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShowProfile";
            this.Load += new System.EventHandler(this.frmShowProfile_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
