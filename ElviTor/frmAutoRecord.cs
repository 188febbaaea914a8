/*
 * Edits the auto-record settings held in Document.SurveySet. The constructor copies mode, pace,
 * point family name, ID and description into the controls. OK validates the inputs and writes them
 * back before closing with OK, while Cancel or Escape closes without writing anything.
 */
using System;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
using QUADATIA.UI;
using QUADATIA.Data;

namespace ElviTor
{
    public partial class frmAutoRecord : FormEx
    {
        public frmAutoRecord()
        {
            InitializeComponent();

            #region 载入信息
            // Modes 0, 1 and 2 check the matching radio button; any other value leaves the
            // designer's default, rbtnAbs, checked.
            switch(Document.SurveySet.AutoMode)
            {
                case 0:
                    rbtnAbs.Checked = true;
                    break;
                case 1:
                    rbtnTime.Checked = true;
                    break;
                case 2:
                    rbtnDist.Checked = true;
                    break;
            }
            txtPace.Text = Document.SurveySet.AutoRecordPace.ToString();
            txtFamilyName.Text = Document.SurveySet.PointFamilyName;
            txtID.Text = Document.SurveySet.PointID.ToString();
            txtPointDesc.Text = Document.SurveySet.PointDescription;
            #endregion
        }

        private void OnOK(object sender, EventArgs e)
        {
            try
            {
                // An empty ID, pace or family name, or a pace of zero or less, shows the warning
                // and keeps the form open; the description may be empty.
                if (txtID.Text == "" || txtPace.Text == "" || txtFamilyName.Text == "" || txtPace.data <= 0)
                {
                    MessageBox.Show(Resources.WarnPromptMsg1);
                    return;
                }

                if (rbtnAbs.Checked)
                    Document.SurveySet.AutoMode = 0;
                if (rbtnTime.Checked)
                    Document.SurveySet.AutoMode = 1;
                if (rbtnDist.Checked)
                    Document.SurveySet.AutoMode = 2;
                // The fields are written in order, so if a parse below throws, the values set
                // before it stay changed; for example, ID "3.5" fails int.Parse after mode, pace
                // and family name are stored.
                Document.SurveySet.AutoRecordPace = double.Parse(txtPace.Text);
                Document.SurveySet.PointFamilyName =txtFamilyName.Text;
                Document.SurveySet.PointID = int.Parse(txtID.Text);
                Document.SurveySet.PointDescription = txtPointDesc.Text;

                // Setting DialogResult here is what closes the modal form, since the button's own
                // DialogResult is None.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show(Resources.WarnPromptMsg1);
                return;
            }
        }

        private void OnCancel(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void RegistAccelerator()
        {
            base.AddKey(btnOK, Keys.Return, OnOK);
            base.AddKey(btnCancel, Keys.Escape, OnCancel);
        }
    }
}
