/*
 * Shows six fitted parameters A to F and the largest RMS value in a borderless dialog that closes
 * with OK or Cancel. The parameterized constructor first runs the designer setup, then copies the
 * parameters into the text boxes. It then clears the ones the chosen mode leaves unused and puts
 * the maximum of the RMS list in its own box. The Enter and Escape keys call the same handlers as
 * the two buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
	/// <summary>
	/// 高程拟合参数结果对话框。
	/// </summary>
	public partial class frmCalHResult : FormEx
	{
		private IContainer components;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private QUADATIATextBox quadatiaTxtA;

		private QUADATIATextBox quadatiaTxtB;

		private QUADATIATextBox quadatiaTxtD;

		private QUADATIATextBox quadatiaTxtC;

		private QUADATIATextBox quadatiaTxtF;

		private QUADATIATextBox quadatiaTxtE;

		private QUADATIAButton quadatiaBtnCancel;

		private QUADATIAButton quadatiaBtnOK;

		private TextBox tbBalance;

		private Label lbNum;

		private Label lbList;

		private QUADATIATextBox quadatiaTxtRMS;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public frmCalHResult()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 构造函数。
		/// </summary>
		public frmCalHResult(ZHDHFixPar HFs, List<double> HRMS, int nMode)
			: this()
		{
			this.quadatiaTxtA.data = HFs.A;
			this.quadatiaTxtB.data = HFs.B;
			this.quadatiaTxtC.data = HFs.C;
			this.quadatiaTxtD.data = HFs.D;
			this.quadatiaTxtE.data = HFs.E;
			this.quadatiaTxtF.data = HFs.F;
			// Mode 1 keeps only A, mode 2 keeps A, B and C, and any other mode shows all six as
			// given.
			switch (nMode)
			{
			case 1:
				this.quadatiaTxtB.data = 0.0;
				this.quadatiaTxtC.data = 0.0;
				this.quadatiaTxtD.data = 0.0;
				this.quadatiaTxtE.data = 0.0;
				this.quadatiaTxtF.data = 0.0;
				break;
			case 2:
				this.quadatiaTxtD.data = 0.0;
				this.quadatiaTxtE.data = 0.0;
				this.quadatiaTxtF.data = 0.0;
				break;
			}
			// HRMS needs at least one value, because index 0 is read first; for {0.02, 0.05, 0.03}
			// the box shows 0.05.
			double num = HRMS[0];
			for (int i = 1; i < HRMS.Count; i++)
			{
				if (HRMS[i] > num)
				{
					num = HRMS[i];
				}
			}
			this.quadatiaTxtRMS.data = num;
		}

		private void quadatiaBtnOK_Click(object sender, EventArgs e)
		{
			// When the form is shown with ShowDialog, setting DialogResult closes it and returns
			// this value.
			base.DialogResult = DialogResult.OK;
		}

		private void quadatiaBtnCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		protected override void RegistAccelerator()
		{
			base.AddKey(this.quadatiaBtnOK, Keys.Return, quadatiaBtnOK_Click);
			base.AddKey(this.quadatiaBtnCancel, Keys.Escape, quadatiaBtnCancel_Click);
		}
	}
}
