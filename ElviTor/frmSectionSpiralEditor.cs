/*
 * Edits a spiral staking section through one shared dialog instance. Initialize fills the inputs
 * from the first section of Document.SurveySet when a stake line is defined, turning stored
 * curvatures into radii, and resets them when no stake line exists. The point list button supplies
 * the origin name and its X/Y as text, which btnOK_Click parses back into the survey set. On OK
 * the entries are copied into public string fields, with radii turned back into curvatures, and
 * the dialog ends with DialogResult.OK. Each check box locks its radius to "inf", which stands for
 * zero curvature.
 */
namespace ElviTor
{
    #region 命名空间

    using System;
    using System.Windows.Forms;
    using QUADATIA.UI.Controls;
    using QUADATIA.UI;
    using ElviTor.Properties;
    #endregion
    public partial class frmSectionSpiralEditor : FormEx
    {
        #region 窗口实例
        /// <summary>
        /// Set by btnOK_Click: "-1" for the first combo item and "1" otherwise, the same mapping
        /// Initialize uses for Section.Direction.
        /// </summary>
        public string Direct="";
       /// <summary>
       /// 单件窗口实例
       /// </summary>
        public static frmSectionSpiralEditor Instance
        {
            get
            {
                // Created on first access and reused afterwards, so a box that Initialize does not
                // overwrite keeps the value from the previous showing.
                if (s_frmSectionSpiralEditor == null)
                    s_frmSectionSpiralEditor = new frmSectionSpiralEditor();
                return s_frmSectionSpiralEditor;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        private frmSectionSpiralEditor()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }
        #endregion
        #region 重载、重写
        /// <summary>
        /// X and Y are filled by Initialize or btnList_Click and parsed in btnOK_Click; the other
        /// fields are only written by btnOK_Click.
        /// </summary>
        public string X;
        public string Y;
        public string S;
        public string A;
        public string K1;
        public string K2;
        public string LS;
        /// <summary>
        /// 显示窗口前，初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // Each text box's Tag holds its InputType number as text (for example "4" on txtS and
            // txtLs), and it is applied again every time the form is shown.
            foreach (Control cont in this.Controls)
            {
                if(cont is QUADATIATextBox)
                {
                    (cont as QUADATIATextBox).InputType = (InputType)(byte)int.Parse(cont.Tag.ToString());
                }
            }
            // The direction defaults to the first item, and the spiral branch below may replace
            // it.
            comboBox1.SelectedIndex = 0;
            if (Document.SurveySet.IsStakeLineDefined)
            {
                if (Document.SurveySet.StakingSection.Sections != null)
                {
                    // Only a section whose two curvatures differ is loaded as a spiral; when they
                    // are equal, only the sampling interval is shown.
                    if (Document.SurveySet.StakingSection.Sections[0].KA != Document.SurveySet.StakingSection.Sections[0].KB)
                    {
                        txtA.data = Document.SurveySet.StakingSection.Sections[0].aA;
                        txtS.Text = Document.SurveySet.StakingSection.Sections[0].L0.ToString();
                        txtLs.Text = Document.SurveySet.StakingSection.Sections[0].Length.ToString();
                        //偏移量方向
                        if (Document.SurveySet.StakingSection.Sections[0].Direction == -1)
                        {
                            comboBox1.SelectedIndex = 0;
                        }
                        else
                        {
                            comboBox1.SelectedIndex = 1;
                        }
                        //第一缓和曲率半径
                        if (Document.SurveySet.StakingSection.Sections[0].KA == 0)
                        {
                            txtK1.Text = "inf";
                            cb1.Checked = true;
                        }
                        else
                        {
                            // The curvature is shown as a radius, for example KA = 0.002 gives 1 /
                            // 0.002 = 500.
                            double tempr = Document.SurveySet.StakingSection.Sections[0].KA;
                            tempr = 1 / tempr;
                            txtK1.Text = tempr.ToString();
                        }
                        //第二缓和曲率半径
                        if (Document.SurveySet.StakingSection.Sections[0].KB == 0)
                        {
                            txtK2.Text = "inf";
                            cb2.Checked = true;
                        }
                        else
                        {
                            double tempr = Document.SurveySet.StakingSection.Sections[0].KB;
                            tempr = 1 / tempr;
                            txtK2.Text = tempr.ToString();
                        }
                        //原点点名
                        txtPtName.Text = Document.SurveySet.StakingSection_Pt1Name;
                        X = Document.SurveySet.StakingSection_Pt1X.ToString();
                        Y = Document.SurveySet.StakingSection_Pt1Y.ToString();
                    }
                    else
                    {
                        //路基桩放样间隔
                        txtS.Text = Document.SurveySet.RoadStakePtSamplingStation.ToString();
                    }
                }
                else
                {
                    // With no sections, only the interval is defaulted; the other boxes keep their
                    // earlier contents.
                    txtS.Text = "10";
                }
            }
            else
            {
                txtA.data = 0;
                txtS.Text = "10";
                txtLs.Text = "";
                comboBox1.SelectedIndex = 0;
                txtK1.Text = "";
                txtK2.Text = "";
                // Clearing X and Y makes OK fail until a point is picked from the list.
                X = null;
                Y = null;
                txtPtName.Text = "";               
            }
        }
        /// <summary>
        /// 确定函数
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                //计算偏移向量及方向
                S = txtS.Text;
                // A is read from the control's data value, not from its text.
                A = txtA.data.ToString();
                LS = txtLs.Text;
                // S, A, LS and Direct are assigned before the empty-field check, so rejected input
                // still overwrites them.
                if (comboBox1.SelectedIndex == 0)
                {
                    Direct = "-1";
                }
                else
                {
                    Direct = "1";
                }

                //计算第一缓和曲率
                if (txtPtName.Text.Length == 0 || txtA.Text.Length == 0 || txtS.Text.Length == 0 || txtLs.Text.Length == 0 || txtK2.Text.Length == 0 || txtK1.Text.Length == 0) { MessageBox.Show(Resources.InputError()); return; }
                // "inf" maps back to zero curvature; otherwise the radius is inverted, for example
                // "250" gives 0.004.
                if (txtK1.Text == "inf")
                {
                    K1 = "0";
                }
                else
                {
                    double r = double.Parse(txtK1.Text);
                    r = 1 / r;
                    K1 = r.ToString();
                }
                //计算第二缓和曲率
                if (txtK2.Text == "inf")
                {
                    K2 = "0";
                }
                else
                {
                    double r = double.Parse(txtK2.Text);
                    r = 1 / r;
                    K2 = r.ToString();
                }
                Document.SurveySet.StakingSection_Pt1Name = txtPtName.Text;
                // If no point was picked, X is null and double.Parse throws, as it does for
                // non-numeric radii; the catch then shows the input error and leaves DialogResult
                // unset, so the dialog stays open.
                Document.SurveySet.StakingSection_Pt1X = double.Parse(this.X);
                Document.SurveySet.StakingSection_Pt1Y = double.Parse(this.Y);


                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show(Resources.InputError());
            }
        }
        /// <summary>
        /// 取消函数
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 设置当前窗口所属对象
        /// </summary>
        public new DialogResult ShowDialog(Control boss)
        {
            // Boss is recorded before the parameterless base ShowDialog runs.
            this.Boss = boss;
            return base.ShowDialog();
        }        
        /// <summary>
        /// 点列按钮
        /// </summary>
        private void btnList_Click(object sender, EventArgs e)
        {
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                txtPtName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                // The coordinates are kept as text rounded to four decimals, and that rounded
                // value is what btnOK_Click stores.
                this.X = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString("F4");
                this.Y = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString("F4");       
            }
        }
        #endregion

        /// <summary>
        /// 注册快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {

            // L, Enter and Escape call the same handlers as clicking the buttons.
            AddKey(this.btnList, Keys.L, new EventHandler(btnList_Click), Resources.ShortcutL() + Resources.PointListCaption());
            AddKey(this.btnOK, Keys.Return, new EventHandler(btnOK_Click));
            AddKey(this.btnClose, Keys.Escape, new EventHandler(btnClose_Click));

        }

        private void cb1_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking locks the radius at "inf"; unchecking clears it, so a radius must be typed
            // before OK passes the empty-field check.
            if (cb1.Checked)
            {
                txtK1.Text = "inf";
                txtK1.Enabled = false;
            }
            else
            {
                txtK1.Text = "";
                txtK1.Enabled = true;
            }
        }

        private void cb2_CheckStateChanged(object sender, EventArgs e)
        {
            if (cb2.Checked)
            {
                txtK2.Text = "inf";
                txtK2.Enabled = false;
            }
            else
            {
                txtK2.Text = "";
                txtK2.Enabled = true;
            }
        }

    }

}
