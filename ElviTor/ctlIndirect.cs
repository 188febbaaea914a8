/*
 * Offers five pickers, each opening a modal form of its own type, and keeps the point the chosen
 * form returns. A click on a picture, or its digit key, runs the matching handler. That handler
 * passes this control to the form as Boss and copies the form's StpP into RtPoint only when the
 * form closes with OK. RtPoint is the state all five handlers share, so the last OK wins.
 */
using System;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using System.Resources;
using ElviTor.Properties;

using QUADATIA.Data;

namespace ElviTor
{
    public partial class ctlIndirect : UserControlEx
    {
        /// <summary>
        /// Backing field of RtPoint; the constructor sets it to a new HDPoint, so reads before any
        /// OK return that default.
        /// </summary>
        QUADATIA.Data.HDPoint pcoord;
        public ctlIndirect()
        {
            InitializeComponent();
            pcoord = new QUADATIA.Data.HDPoint();
       }

        public QUADATIA.Data.HDPoint RtPoint
        { get { return pcoord; } set { pcoord = value; } }

        private void ImgMethod1_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the form's construction and is reset before the dialog
            // shows, so the form opens with the normal cursor.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            frmIndirectA mm = new frmIndirectA();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            mm.Boss = this;
            if (mm.ShowDialog() == DialogResult.OK)
            {
                // On Cancel or any other result RtPoint keeps its previous value.
                RtPoint = mm.StpP;
            }
        }

        private void ImgMethod2_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
             frmIndirectB mm = new frmIndirectB();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Only this handler applies the current colour scheme to its form before showing it.
            ColorSchemes.CurrentScheme.ApplyToControl(mm);
            mm.Boss = this;
            if (mm.ShowDialog() == DialogResult.OK)
            {
                RtPoint = mm.StpP;
            }
        }

        private void ImgMethod3_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            frmIndirectC mm = new frmIndirectC();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            mm.Boss = this;
            if (mm.ShowDialog() == DialogResult.OK)
            {
                RtPoint = mm.StpP;
            }
        }

        private void ImgMethod4_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            frmIndirectD mm = new frmIndirectD();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
             mm.Boss = this;
            if (mm.ShowDialog() == DialogResult.OK)
            {
                RtPoint = mm.StpP;
            }
        }

        private void ImgMethod5_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
           frmIndirectE mm = new frmIndirectE();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
          mm.Boss = this;
            if (mm.ShowDialog() == DialogResult.OK)
            {
                RtPoint = mm.StpP;
            }
        }

        protected override void RegistAccelerator()
        {
            // Each picture gets the digit key for its position, and its prompt is the shared text
            // followed by that digit; for example, D3 runs ImgMethod3_Click with a prompt ending
            // in '3'.
            base.AddKey(ImgMethod1, Keys.D1, ImgMethod1_Click, Resources.StatusPromptMsg136 + '1');
            base.AddKey(ImgMethod2, Keys.D2, ImgMethod2_Click, Resources.StatusPromptMsg136 + '2');
            base.AddKey(ImgMethod3, Keys.D3, ImgMethod3_Click, Resources.StatusPromptMsg136 + '3');
            base.AddKey(ImgMethod4, Keys.D4, ImgMethod4_Click, Resources.StatusPromptMsg136 + '4');
            base.AddKey(ImgMethod5, Keys.D5, ImgMethod5_Click, Resources.StatusPromptMsg136 + '5');
        }
    }
}
