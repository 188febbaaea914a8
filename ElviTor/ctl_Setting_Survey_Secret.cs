/*
 * Lets the user choose an encryption file, view device details, enter and activate a code, and
 * toggle whether encryption is in use. Every handler reads and writes the one context at
 * Document.ProjectData.PosConvert.EC, so this control keeps only the cached path in _EcLoad.
 * Initialize reloads the stored file when needed, sets which inputs are enabled, then calls EcInit
 * to copy the context into the controls. Loading a file or activating a code changes which buttons
 * are enabled, and CloseCheck writes the parameter back and saves the configuration.
 */
using ElviTor.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.UI.Controls;

namespace ElviTor
{
    public partial class ctl_Setting_Survey_Secret : UserControlEx, IClosecheckable
    {
        /// <summary>
        /// Path of the encryption file taken from the context in Initialize; it is used only there,
        /// to decide whether to reload the file and whether to enable tbxCode.
        /// </summary>
        private string _EcLoad = string.Empty;

        public ctl_Setting_Survey_Secret()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            _EcLoad = Document.ProjectData.PosConvert.EC.FilePath;
            // The file is reloaded only when the path exists on disk and Next is Nothing, so a
            // context in any other Next state is left as it is.
            if (File.Exists(_EcLoad))
            {
                if (Document.ProjectData.PosConvert.EC.Next == EncryptContext.NextStatus.Nothing)
                    Document.ProjectData.PosConvert.EC.Load(_EcLoad);
            }

            tbxCode.Enabled = File.Exists(_EcLoad);
            cboType.Enabled = Document.ProjectData.PosConvert.EC.EncryptWith == EncryptContext.EncryptType.QUADATIA;

            tbxParameter.Enabled = true;
            btnActive.Enabled = true;
            // btnUsing starts disabled here; EcInit then enables it only if the context is already
            // in use.
            btnUsing.Enabled = false;

            if (Document.ProjectData.PosConvert.EC.EncryptWith == EncryptContext.EncryptType.QUADATIA)
            {
                cboType.Enabled = true;
                tbxParameter.Enabled = true;
            }
            else
            {
                cboType.Enabled = false;
                tbxParameter.Enabled = false;
            }

            // Must run after the settings above, because EcInit overwrites btnActive.Enabled (off
            // when Next is Load) and btnUsing.Enabled (on only when IsUsing is true).
            this.EcInit(Document.ProjectData.PosConvert.EC);
        }

        public bool CloseCheck()
        {
            if (Document.ProjectData.PosConvert.EC.EncryptWith == EncryptContext.EncryptType.QUADATIA)
            {
                // Only the QUADATIA type takes a parameter; for other types quadatia_L0 keeps its stored
                // value.
                Document.ProjectData.PosConvert.EC.quadatia_L0 = tbxParameter.data;
            }
            // The configuration is saved on every close, and true is always returned, so closing
            // is never blocked.
            Document.EnvironmentSet.SaveConfig();
            return true;
        }

        private void btnUsing_OnClick(object sender, EventArgs e)
        {
            // Flips IsUsing on the context and copies the new value into Checked in one
            // assignment; for example, IsUsing false becomes true with Checked true, and
            // SetButtonStyle then shows the 禁 止 caption.
            btnUsing.Checked = Document.ProjectData.PosConvert.EC.IsUsing = !Document.ProjectData.PosConvert.EC.IsUsing;
            this.SetButtonStyle();
        }

        private void SetButtonStyle()
        {
            // The images follow the context's IsUsing, while the caption follows btnUsing.Checked,
            // so callers set Checked to IsUsing first to keep them in step.
            this.btnUsing.ImageEnabled = Document.ProjectData.PosConvert.EC.IsUsing ? Resources.ico_close : Resources.ico_ok;
            this.btnUsing.ImageDisabled = Document.ProjectData.PosConvert.EC.IsUsing ? Resources.ico_close1 : Resources.ico_ok1;
            this.btnUsing.Text = this.btnUsing.Checked ? "禁 止" : "启 用";
        }

        private void EcInit(EncryptContext cx)
        {
            this.tbxCode.Text = cx.ActiveCode;
            this.tbxParameter.data = cx.quadatia_L0;

            switch (cx.EncryptWith)
            {
                case EncryptContext.EncryptType.QUADATIA:
                    this.lblActive.Text = "中海达";
                    break;
                case EncryptContext.EncryptType.SOUTH:
                    this.lblActive.Text = "南方(高精度服务器)";
                    break;
                case EncryptContext.EncryptType.NONE:
                default:
                    this.lblActive.Text = "自定义";
                    break;
            }

            // The text is empty unless Gps.HpcName equals "CM100", and btnActive_Click later
            // passes this text to Active.
            this.lblTypeNum.Text = this.GetTest();

            this.lblDate.Text = Document.GpsQuadatiaMsg.Id;

            this.label6.Text = Document.GpsMsg.Time.Data.ToString("yyyy-MM-dd");

            this.label1.Text = cx.Datetime_End.ToString("yyyy-MM-dd");

            // An empty FilePath shows the prompt text instead of a blank box.
            this.tbxFilePath.Text = (cx.FilePath == string.Empty) ? "请选择加密文件" : cx.FilePath;

            this.btnUsing.Checked = cx.IsUsing;
            this.SetButtonStyle();

            Document.ProjectData.PosConvert.EC.FilePath = cx.FilePath;
            this.btnActive.Enabled = !(Document.ProjectData.PosConvert.EC.Next == EncryptContext.NextStatus.Load);
            this.btnUsing.Enabled = Document.ProjectData.PosConvert.EC.IsUsing;
        }

        private bool IsConnectToGauss => (Document.Gps.HpcName == "CM100");

        private string GetTest()
        {
            if (IsConnectToGauss)
            {
                var s = "";
                // TestQ5 fills s through the ref argument, so the result is whatever it writes,
                // starting from an empty string.
                BTSerial.TestQ5(ref s);
                return s;
            }
            else
                return "";
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            FileDialogResult Result = new FileDialogResult();
            var Dr = Document.SelectFile(this, true, "*.json", "加密文件", ref Result);
            // Returns early when the dialog is not confirmed or the chosen file no longer exists,
            // leaving the context and controls unchanged.
            if (Dr != DialogResult.OK) return;
            if (!File.Exists(Result.SelectedFileFullPath)) return;

            this.tbxFilePath.Text = Result.SelectedFileFullPath;
            // Unlike Initialize, this loads the file whatever the context's Next status is.
            Document.ProjectData.PosConvert.EC.Load(Result.SelectedFileFullPath);

            tbxCode.Enabled = true;
            cboType.Enabled = true;
            tbxParameter.Enabled = true;
            btnActive.Enabled = true;
            // Use stays disabled after a new file is loaded until an activation succeeds.
            btnUsing.Enabled = false;

            if (Document.ProjectData.PosConvert.EC.EncryptWith == EncryptContext.EncryptType.QUADATIA)
            {
                cboType.Enabled = true;
                tbxParameter.Enabled = true;
            }
            else
            {
                cboType.Enabled = false;
                tbxParameter.Enabled = false;
            }
        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            // Only exactly 24 characters are accepted; shorter and longer codes both get the same
            // message.
            if (tbxCode.Text.Length != 24)
            {
                MessageBox.Show("激活码长度不足24！");
                return;
            }

            // The three ref values start at zero, and Active writes the end date through them.
            int year = 0, month = 0, day = 0;
            var b = Document.ProjectData.PosConvert.EC.Active(
                this.lblDate.Text,
                this.lblTypeNum.Text,
                this.tbxCode.Text,
                Document.GpsMsg.Time.Data.Year,
                Document.GpsMsg.Time.Data.Month,
                Document.GpsMsg.Time.Data.Day,
                ref year, ref month, ref day);
            try
            {
                // If Active leaves a value invalid, such as 0, 0, 0, the DateTime constructor
                // throws and the end date falls back to DateTime.MinValue.
                Document.ProjectData.PosConvert.EC.Datetime_End = new DateTime(year, month, day);
            }
            catch
            {
                Document.ProjectData.PosConvert.EC.Datetime_End = DateTime.MinValue;
            }

            // The type list is refilled on every activation attempt, whether or not Active
            // returned true.
            if (Document.ProjectData.PosConvert.EC.EncryptWith == EncryptContext.EncryptType.QUADATIA)
            {
                cboType.Items.Clear();
                foreach (var item in Document.ProjectData.PosConvert.EC.QuadatiaTypeList)
                {
                    cboType.Items.Add(item);
                }
                // Assumes QuadatiaTypeList is not empty; with no items, setting index 0 throws.
                cboType.SelectedIndex = 0;
            }

            // Only a true result enables btnUsing; after a failed activation it keeps its previous
            // state.
            if (b)
            {
                btnUsing.Enabled = true;
            }

        }

        private void quadatiaButton2_Click(object sender, EventArgs e)
        {
        }
    }
}
