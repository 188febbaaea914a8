/*
 * A WinForms panel that edits the base-station differential settings in
 * Document.EnvironmentSet.OemBaseSet: the differential mode, the output reference type, the
 * elevation cut-off and GLONASS use. Initialize fills the reference list from the analyzer's
 * supported types and loads the saved values into the controls. GetViewData writes the control
 * values back, and Release calls it when the panel closes. The G key toggles the GLONASS box.
 */
namespace ElviTor
{
	public class ctlBaseDifference : QUADATIA.UI.Controls.UserControlEx, IGetViewData
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.ComboBox cbRefType;
		public System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label label4;
		public System.Windows.Forms.ComboBox cbBaseType;
		private System.Windows.Forms.CheckBox checkUsingGlonass;
		private System.Windows.Forms.ComboBox comboCutOff;
		private System.Windows.Forms.Label lblCutoff;
		public ctlBaseDifference()
		{
			InitializeComponent();
		}
		protected override void Initialize()
		{
			base.Initialize();
			// The box is enabled only when the receiver reports GLONASS.
			checkUsingGlonass.Enabled = checkUsingGlonass.Checked = Document.GpsMsg.GpsInformation.Data.Glonass;

			// Clearing first stops repeated Initialize calls from duplicating entries. The items
			// are display strings, which GetViewData converts back with Str2RefType.
			cbRefType.Items.Clear();
			foreach (QUADATIA.CommunicationLibrary.RefType refType in Document.Analyzer.SupportRefType)
			{
				cbRefType.Items.Add(QUADATIA.CommunicationLibrary.ProtocolGps.RefType2Str(refType));
			}

			// The cast assumes BaseType values 0, 1 and 2 follow the item order; GetViewData maps
			// them back in the same order.
			cbBaseType.SelectedIndex = (int)Document.EnvironmentSet.OemBaseSet.BaseType;
			
			{
				if (Document.GpsMsg is QUADATIA.CommunicationLibrary.MagellanData)
				{
					// For Magellan data the reference is forced to UserDefine whatever was saved.
					// If UserDefine is not offered, IndexOf gives -1 and no item is selected,
					// because this branch has no fallback.
					string baseRefName = QUADATIA.CommunicationLibrary.ProtocolGps.RefType2Str(QUADATIA.CommunicationLibrary.RefType.UserDefine);
					cbRefType.SelectedIndex = cbRefType.Items.IndexOf(baseRefName);

					//设置为麦哲伦的截至高度角
					comboCutOff.Text = "";
				}
				else
				{
					string baseRefName = QUADATIA.CommunicationLibrary.ProtocolGps.RefType2Str(Document.EnvironmentSet.OemBaseSet.RefType_Out);
					cbRefType.SelectedIndex = cbRefType.Items.IndexOf(baseRefName);
					// Falls back to the first supported type when the saved one is not offered.
					if (cbRefType.SelectedIndex == -1)
					{
						cbRefType.SelectedIndex = 0;
					}

					// The saved cut-off is shown as integer text, so the user can pick a preset
					// item or type a value.
					comboCutOff.Text = Document.EnvironmentSet.OemBaseSet.ecutoff.ToString();
				}
				// Overrides the check set above: it is ticked only if the saved setting asks for
				// GLONASS and the receiver reports it.
				checkUsingGlonass.Checked = Document.EnvironmentSet.OemBaseSet.IsUsingGlonassRef && Document.GpsMsg.GpsInformation.Data.Glonass;
			}
		}
		protected override void Release()
		{
			// Saving here commits the panel's values whenever it closes.
			GetViewData();
			base.Release();
		}
		private void OnKeyG(object obj, System.EventArgs ev)
		{
			checkUsingGlonass.Checked = !checkUsingGlonass.Checked;
		}
		protected override void RegistAccelerator()
		{
			// Binds the G key to the GLONASS box through OnKeyG.
			AddKey(checkUsingGlonass, System.Windows.Forms.Keys.G, new System.EventHandler(OnKeyG));
		}
		/// <summary>
		/// Always returns true. A BaseType index of -1 or one outside 0 to 2 matches no case, so
		/// the stored BaseType stays unchanged.
		/// </summary>
		public bool GetViewData()
		{
			//设置基站间差分模式
			switch (cbBaseType.SelectedIndex)
			{
				case 0: Document.EnvironmentSet.OemBaseSet.BaseType = QUADATIA.CommunicationLibrary.BaseType.NO; break;
				case 1: Document.EnvironmentSet.OemBaseSet.BaseType = QUADATIA.CommunicationLibrary.BaseType.RTD; break;
				case 2: Document.EnvironmentSet.OemBaseSet.BaseType = QUADATIA.CommunicationLibrary.BaseType.RTK; break;
			}

			Document.EnvironmentSet.OemBaseSet.RefType_Out = QUADATIA.CommunicationLibrary.ProtocolGps.Str2RefType(cbRefType.Text);
			// Empty text, as set for Magellan, and non-numeric text keep the stored cut-off.
			int cutOff;
			if (comboCutOff.Text.Length > 0 && int.TryParse(comboCutOff.Text, out cutOff))
			{
				Document.EnvironmentSet.OemBaseSet.ecutoff = cutOff;
			}
			// A disabled box, meaning the receiver lacks GLONASS, always saves false.
			Document.EnvironmentSet.OemBaseSet.IsUsingGlonassRef = checkUsingGlonass.Checked && checkUsingGlonass.Enabled;
			return true;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				// Only the designer's components container is released here; base.Dispose handles
				// the child controls.
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region 组件设计器生成的代码
		/// <summary>
		/// Labels, sizes and list items come from resources. The three cbBaseType items must keep
		/// the order NO, RTD, RTK, because Initialize and GetViewData map to and from them by
		/// index.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlBaseDifference));
			this.cbRefType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cbBaseType = new System.Windows.Forms.ComboBox();
			this.checkUsingGlonass = new System.Windows.Forms.CheckBox();
			this.comboCutOff = new System.Windows.Forms.ComboBox();
			this.lblCutoff = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cbRefType
			// 
			resources.ApplyResources(this.cbRefType, "cbRefType");
			this.cbRefType.Name = "cbRefType";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// cbBaseType
			// 
			this.cbBaseType.Items.Add(resources.GetString("cbBaseType.Items"));
			this.cbBaseType.Items.Add(resources.GetString("cbBaseType.Items1"));
			this.cbBaseType.Items.Add(resources.GetString("cbBaseType.Items2"));
			resources.ApplyResources(this.cbBaseType, "cbBaseType");
			this.cbBaseType.Name = "cbBaseType";
			// 
			// checkUsingGlonass
			// 
			resources.ApplyResources(this.checkUsingGlonass, "checkUsingGlonass");
			this.checkUsingGlonass.Name = "checkUsingGlonass";
			// 
			// comboCutOff
			// 
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items1"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items2"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items3"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items4"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items5"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items6"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items7"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items8"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items9"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items10"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items11"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items12"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items13"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items14"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items15"));
			this.comboCutOff.Items.Add(resources.GetString("comboCutOff.Items16"));
			resources.ApplyResources(this.comboCutOff, "comboCutOff");
			this.comboCutOff.Name = "comboCutOff";
			// 
			// lblCutoff
			// 
			resources.ApplyResources(this.lblCutoff, "lblCutoff");
			this.lblCutoff.Name = "lblCutoff";
			// 
			// ctlBaseDifference
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.cbBaseType);
			this.Controls.Add(this.comboCutOff);
			this.Controls.Add(this.lblCutoff);
			this.Controls.Add(this.checkUsingGlonass);
			this.Controls.Add(this.cbRefType);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Name = "ctlBaseDifference";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}
		#endregion
	}
}
