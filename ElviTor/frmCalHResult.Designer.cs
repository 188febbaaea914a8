using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
	/// <summary>
	/// 高程拟合参数结果对话框的设计代码。
	/// </summary>
	public partial class frmCalHResult : FormEx
	{
		/// <summary>
		/// 初始化窗体控件。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(ElviTor.frmCalHResult));
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			quadatiaTxtA = new QUADATIA.UI.Controls.QUADATIATextBox();
			quadatiaTxtB = new QUADATIA.UI.Controls.QUADATIATextBox();
			quadatiaTxtC = new QUADATIA.UI.Controls.QUADATIATextBox();
			quadatiaTxtD = new QUADATIA.UI.Controls.QUADATIATextBox();
			quadatiaTxtE = new QUADATIA.UI.Controls.QUADATIATextBox();
			quadatiaTxtF = new QUADATIA.UI.Controls.QUADATIATextBox();
			quadatiaBtnCancel = new QUADATIA.UI.Controls.QUADATIAButton(components);
			quadatiaBtnOK = new QUADATIA.UI.Controls.QUADATIAButton(components);
			tbBalance = new System.Windows.Forms.TextBox();
			lbNum = new System.Windows.Forms.Label();
			lbList = new System.Windows.Forms.Label();
			quadatiaTxtRMS = new QUADATIA.UI.Controls.QUADATIATextBox();
			base.SuspendLayout();
			manager.ApplyResources(label1, "label1");
			label1.Name = "label1";
			manager.ApplyResources(label2, "label2");
			label2.Name = "label2";
			manager.ApplyResources(label3, "label3");
			label3.Name = "label3";
			manager.ApplyResources(label4, "label4");
			label4.Name = "label4";
			manager.ApplyResources(label5, "label5");
			label5.Name = "label5";
			manager.ApplyResources(label6, "label6");
			label6.Name = "label6";
			quadatiaTxtA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtA.CaptionText = "";
			quadatiaTxtA.data = 0.0;
			manager.ApplyResources(quadatiaTxtA, "quadatiaTxtA");
			quadatiaTxtA.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtA.Name = "quadatiaTxtA";
			quadatiaTxtA.Tag = "2";
			quadatiaTxtB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtB.CaptionText = "";
			quadatiaTxtB.data = 0.0;
			manager.ApplyResources(quadatiaTxtB, "quadatiaTxtB");
			quadatiaTxtB.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtB.Name = "quadatiaTxtB";
			quadatiaTxtB.Tag = "2";
			quadatiaTxtD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtD.CaptionText = "";
			quadatiaTxtD.data = 0.0;
			manager.ApplyResources(quadatiaTxtD, "quadatiaTxtD");
			quadatiaTxtD.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtD.Name = "quadatiaTxtD";
			quadatiaTxtD.Tag = "2";
			quadatiaTxtC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtC.CaptionText = "";
			quadatiaTxtC.data = 0.0;
			manager.ApplyResources(quadatiaTxtC, "quadatiaTxtC");
			quadatiaTxtC.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtC.Name = "quadatiaTxtC";
			quadatiaTxtC.Tag = "2";
			quadatiaTxtF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtF.CaptionText = "";
			quadatiaTxtF.data = 0.0;
			manager.ApplyResources(quadatiaTxtF, "quadatiaTxtF");
			quadatiaTxtF.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtF.Name = "quadatiaTxtF";
			quadatiaTxtF.Tag = "2";
			quadatiaTxtE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtE.CaptionText = "";
			quadatiaTxtE.data = 0.0;
			manager.ApplyResources(quadatiaTxtE, "quadatiaTxtE");
			quadatiaTxtE.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtE.Name = "quadatiaTxtE";
			quadatiaTxtE.Tag = "2";
			quadatiaBtnCancel.AsSwitch = false;
			quadatiaBtnCancel.ButtonBackground = null;
			quadatiaBtnCancel.ButtonBorder = true;
			quadatiaBtnCancel.ButtonBorderColor = System.Drawing.Color.White;
			quadatiaBtnCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
			quadatiaBtnCancel.ButtonBorderWidth = 1;
			quadatiaBtnCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
			quadatiaBtnCancel.ButtonTransparanceBackground = true;
			quadatiaBtnCancel.Checked = false;
			quadatiaBtnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
			quadatiaBtnCancel.FlatApperance = false;
			manager.ApplyResources(quadatiaBtnCancel, "quadatiaBtnCancel");
			quadatiaBtnCancel.Name = "quadatiaBtnCancel";
			quadatiaBtnCancel.Click += new System.EventHandler(quadatiaBtnCancel_Click);
			quadatiaBtnOK.AsSwitch = false;
			quadatiaBtnOK.ButtonBackground = null;
			quadatiaBtnOK.ButtonBorder = true;
			quadatiaBtnOK.ButtonBorderColor = System.Drawing.Color.White;
			quadatiaBtnOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
			quadatiaBtnOK.ButtonBorderWidth = 1;
			quadatiaBtnOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
			quadatiaBtnOK.ButtonTransparanceBackground = true;
			quadatiaBtnOK.Checked = false;
			quadatiaBtnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			quadatiaBtnOK.FlatApperance = false;
			manager.ApplyResources(quadatiaBtnOK, "quadatiaBtnOK");
			quadatiaBtnOK.Name = "quadatiaBtnOK";
			quadatiaBtnOK.Click += new System.EventHandler(quadatiaBtnOK_Click);
			tbBalance.BackColor = System.Drawing.Color.Black;
			manager.ApplyResources(tbBalance, "tbBalance");
			tbBalance.ForeColor = System.Drawing.Color.Black;
			tbBalance.Name = "tbBalance";
			tbBalance.TabStop = false;
			manager.ApplyResources(lbNum, "lbNum");
			lbNum.Name = "lbNum";
			manager.ApplyResources(lbList, "lbList");
			lbList.Name = "lbList";
			quadatiaTxtRMS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			quadatiaTxtRMS.CaptionText = "";
			quadatiaTxtRMS.data = 0.0;
			manager.ApplyResources(quadatiaTxtRMS, "quadatiaTxtRMS");
			quadatiaTxtRMS.InputType = QUADATIA.UI.InputType.Double;
			quadatiaTxtRMS.Name = "quadatiaTxtRMS";
			quadatiaTxtRMS.Tag = "2";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			manager.ApplyResources(this, "$this");
			base.ControlBox = false;
			base.Controls.Add(quadatiaTxtRMS);
			base.Controls.Add(lbList);
			base.Controls.Add(tbBalance);
			base.Controls.Add(lbNum);
			base.Controls.Add(quadatiaBtnCancel);
			base.Controls.Add(quadatiaBtnOK);
			base.Controls.Add(quadatiaTxtD);
			base.Controls.Add(quadatiaTxtE);
			base.Controls.Add(quadatiaTxtB);
			base.Controls.Add(quadatiaTxtC);
			base.Controls.Add(quadatiaTxtF);
			base.Controls.Add(quadatiaTxtA);
			base.Controls.Add(label4);
			base.Controls.Add(label3);
			base.Controls.Add(label6);
			base.Controls.Add(label2);
			base.Controls.Add(label5);
			base.Controls.Add(label1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.MaximizeBox = false;
			base.Name = "frmCalHResult";
			base.ResumeLayout(false);
		}

		/// <summary>
		/// 释放资源时调用。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为真；否则为假。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
