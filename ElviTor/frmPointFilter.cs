/*
 * Lets the user drop points from a caller-supplied list using optional x, y and h bounds and a
 * name substring, and removes them from that list in place when OK is pressed. Each of seven
 * checkbox and text box pairs turns on one rule. The fc and fs arrays hold their checked states
 * and texts: Initialize copies them into the controls and OK copies the controls back, so reusing
 * the same arrays reopens the dialog with the earlier settings. Cancel changes neither the list
 * nor the arrays.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ElviTor.Properties;
using QUADATIA.Data;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class frmPointFilter : FormEx
    {
        /// <summary>
        /// This is the caller's own list, not a copy, so OK removes entries from it directly.
        /// </summary>
        private IList mFilterPointList;

        public frmPointFilter(IList filterPointList)
        {
            this.InitializeComponent();
            this.mFilterPointList = filterPointList;
            this.textBoxX7.CaptionText = Resources.Message_GiveUp;
        }

        protected override void Initialize()
        {
            base.Initialize();

            // Index i of fc and fs matches index i of both arrays: 0 is the name rule and 1 to 6
            // are the bounds. Each text box is paired with the checkbox whose handler enables it,
            // which is why textBoxX2 and textBoxX3 appear swapped.
            CheckBox[] checkBoxs = new[] { checkBoxX7, checkBoxX6, checkBoxX5, checkBoxX4, checkBoxX3, checkBoxX2, checkBoxX1 };
            QUADATIATextBox[] textBoxs = new[] { textBoxX7, textBoxX6, textBoxX5, textBoxX4, textBoxX2, textBoxX3, textBoxX1 };
            for (int i = 0; i < checkBoxs.Length; i++)
            {
                // A text box is enabled only when its rule is checked, which mirrors the
                // CheckStateChanged handlers.
                checkBoxs[i].Checked = textBoxs[i].Enabled = fc[i];
                textBoxs[i].Text = fs[i];
            }
        }

        protected override void RegistAccelerator()
        {
            // Enter and Escape run the same handlers as clicking the buttons.
            base.AddKey(this.btOK, Keys.Return, new EventHandler(this.btnOK_Click));
            base.AddKey(this.btnCancel, Keys.Escape, new EventHandler(this.btnCancel_Click));
        }

        private void chkStartNorth_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX3.Enabled = this.checkBoxX2.Checked;
        }

        private void chkEarlyEast_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX2.Enabled = this.checkBoxX3.Checked;
        }

        private void chkEndNorth_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX4.Enabled = this.checkBoxX4.Checked;
        }

        private void chkEndWest_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX5.Enabled = this.checkBoxX5.Checked;
        }

        private void chkLaterNorth_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX1.Enabled = this.checkBoxX1.Checked;
        }

        private void chkStartWest_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX6.Enabled = this.checkBoxX6.Checked;
        }

        private void chkInclude_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxX7.Enabled = this.checkBoxX7.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < mFilterPointList.Count; i++)
            {
                HDPoint item = mFilterPointList[i] as HDPoint;
                // The bounds are strict comparisons, so a point lying exactly on a bound is kept.
                // The else-if chain removes a point at its first failing rule and skips the rest.
                if (this.checkBoxX6.Checked && item.Xyh.x < this.textBoxX6.data)
                {
                    this.mFilterPointList.Remove(item);
                }
                else if (this.checkBoxX5.Checked && item.Xyh.x > this.textBoxX5.data)
                {
                    this.mFilterPointList.Remove(item);
                }
                else if (this.checkBoxX4.Checked && item.Xyh.y < this.textBoxX4.data)
                {
                    this.mFilterPointList.Remove(item);
                }
                else if (this.checkBoxX3.Checked && item.Xyh.y > this.textBoxX2.data)
                {
                    this.mFilterPointList.Remove(item);
                }
                else if (this.checkBoxX2.Checked && item.Xyh.h < this.textBoxX3.data)
                {
                    this.mFilterPointList.Remove(item);
                }
                else if (this.checkBoxX1.Checked && item.Xyh.h > this.textBoxX1.data)
                {
                    this.mFilterPointList.Remove(item);
                }
                else if (this.checkBoxX7.Checked && item.PointName.IndexOf(this.textBoxX7.Text, StringComparison.OrdinalIgnoreCase) == -1)
                {
                    this.mFilterPointList.Remove(item);
                }
                else
                {
                    // The point is kept, so the decrement below is skipped.
                    continue;
                }
                // After a removal the next point has shifted into index i, so stepping back makes
                // the loop test it. For example, removing A from [A, B, C] at i = 0 gives i = -1,
                // then 0, which is B.
                i--;
            }

            CheckBox[] checkBoxs = new[] { checkBoxX7, checkBoxX6, checkBoxX5, checkBoxX4, checkBoxX3, checkBoxX2, checkBoxX1 };
            QUADATIATextBox[] textBoxs = new[] { textBoxX7, textBoxX6, textBoxX5, textBoxX4, textBoxX2, textBoxX3, textBoxX1 };
            for (int i = 0; i < checkBoxs.Length; i++)
            {
                // These are saved only on OK, so the next Initialize restores these settings.
                fc[i] = checkBoxs[i].Checked;
                fs[i] = textBoxs[i].Text;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the list, fc or fs.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
