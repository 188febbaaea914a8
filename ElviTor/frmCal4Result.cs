using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.CoordLib;
using QUADATIA.UI;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    /// <summary>
    /// 四参数加高程拟合的计算结果：在 frmCal4ResultOnly（四参数与最大平面残差）之下再显示最大高程残差。
    /// 返回 OK 表示采用这组参数。
    /// </summary>
    public class frmCal4Result : frmCal4ResultOnly
    {
        private Label lblHeightRes;
        private QUADATIATextBox txtHeightRes;

        /// <param name="FPs">四参数</param>
        /// <param name="PRMS">各参与计算点的平面残差，至少一个</param>
        /// <param name="HRMS">各参与计算点的高程残差</param>
        public frmCal4Result(QUADATIAFourPar FPs, List<double> PRMS, List<double> HRMS)
            : base(FPs, PRMS)
        {
            AddHeightResidualRow();
            this.txtHeightRes.data = MaxAbs(HRMS);
        }

        /// <summary>绝对值最大的残差（带符号返回）；空表为 0。</summary>
        public static double MaxAbs(List<double> values)
        {
            double result = 0;
            if (values == null)
            {
                return result;
            }
            foreach (double v in values)
            {
                if (Math.Abs(v) > Math.Abs(result))
                {
                    result = v;
                }
            }
            return result;
        }

        /// <summary>
        /// 在平面残差框（txtVres）下面插入一行，其下的控件和窗体随之下移。
        /// </summary>
        private void AddHeightResidualRow()
        {
            Control vres = this.Controls["txtVres"];
            int rowHeight = 26;
            int top = vres != null ? vres.Bottom + 4 : this.ClientSize.Height;
            int left = vres != null ? vres.Left : 100;
            int width = vres != null ? vres.Width : 120;
            this.SuspendLayout();
            foreach (Control c in this.Controls)
            {
                if (c.Top >= top)
                {
                    c.Top += rowHeight;
                }
            }
            this.lblHeightRes = new Label();
            this.lblHeightRes.Text = "高程残差";
            this.lblHeightRes.Location = new Point(4, top + 2);
            this.lblHeightRes.Size = new Size(Math.Max(left - 8, 60), 18);
            this.txtHeightRes = new QUADATIATextBox();
            this.txtHeightRes.Name = "txtHeightRes";
            this.txtHeightRes.InputType = InputType.Double;
            this.txtHeightRes.ReadOnly = true;
            this.txtHeightRes.Location = new Point(left, top);
            this.txtHeightRes.Size = new Size(width, 21);
            this.Controls.Add(this.lblHeightRes);
            this.Controls.Add(this.txtHeightRes);
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + rowHeight);
            this.ResumeLayout(false);
        }
    }
}
