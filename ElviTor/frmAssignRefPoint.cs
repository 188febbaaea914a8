/*
 * Collects a reference point as a name and three coordinates in a modal dialog kept as one lazily
 * created shared form. The boxes are filled from Document.MySet.RefPoint in Initialize, or from a
 * point chosen in the list or map picker dialogs. Ok checks that the three coordinate boxes parse
 * as doubles. It then copies them into the public CKD fields for the caller to read after an OK
 * result, and writes the check box state straight to Document.MySet.IsRefPointAssigned. Cancel
 * changes neither the fields nor the document.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using ElviTor.Properties;
using rUHBvwwu75Tn9nAqTc;
namespace ElviTor
{
    public class frmAssignRefPoint: FormEx
    {
        //构造
        #region frmAssignRefPoint
        public static frmAssignRefPoint s_Instance;
        /// <summary>
        /// Creates the form on first access and returns that same form afterwards, so the CKD
        /// fields keep the last accepted values between showings.
        /// </summary>
        public static frmAssignRefPoint Instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new frmAssignRefPoint();
                return s_Instance;
            }
        }
        public DialogResult ShowDialog(Control boss)
        {
            Boss = boss;
            return ShowDialog();
        }

        /// <summary>
        /// These hold the result of the last accepted Ok. They stay 0 and empty until then and are
        /// not reset by Cancel, so a caller should read them only after an OK result.
        /// </summary>
        public double CKDx;
        public double CKDy;
        public double CKDh;
        public string CKDName="";
        //控件
        private IContainer components=null;
        private QUADATIAButton m_btStop;
        private QUADATIAButton m_btOK;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private QUADATIATextBox m_tbLat;
        private Label label5;
        private QUADATIATextBox m_tbHighOrigin;
        private QUADATIATextBox m_tbLongOrigin;
        private QUADATIATextBox m_tbRefPointName;
        private QUADATIAButton m_btLoadPT;
        private Label label9;
        private QUADATIAButton m_btLoadGetPT;


        private CheckBox m_Assigned;
        #endregion

        //构造
        #region Constructor
        private frmAssignRefPoint()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }
        protected override void Initialize()
        {
            base.Initialize();
            // The three coordinates go into the boxes in X, Y, Z order, and Ok reads them back
            // into CKDx, CKDy and CKDh in that same order.
            m_tbRefPointName.Text = Document.MySet.RefPoint.Name;
            m_tbLongOrigin.Text = Document.MySet.RefPoint.X.ToString();
            m_tbLat.Text = Document.MySet.RefPoint.Y.ToString();
            m_tbHighOrigin.Text = Document.MySet.RefPoint.Z.ToString();
        }
        #endregion

        //响应
        #region Response
        private void Ok(Object sender, EventArgs e)
        {
            // Only the three coordinate boxes must hold numbers; the name may be blank.
            if (m_tbLongOrigin.Text == "" ||
                m_tbLat.Text == "" ||
                m_tbHighOrigin.Text == "" ||
                !IsNumber(m_tbLongOrigin.Text) || !IsNumber(m_tbLat.Text) || !IsNumber(m_tbHighOrigin.Text))
            {
                System.Windows.Forms.MessageBox.Show(u.aph(33204));
                return;
            }
            // Parsing cannot fail here because the check above used TryParse, so MyDoubleParser's
            // zero fallback is not reached; the name is stored exactly as typed.
            CKDName = m_tbRefPointName.Text;
            CKDx = MyDoubleParser(m_tbLongOrigin.Text);
            CKDy = MyDoubleParser(m_tbLat.Text);
            CKDh = MyDoubleParser(m_tbHighOrigin.Text);
            // This is written to the document directly, while the coordinates are only left in the
            // CKD fields.
            Document.MySet.IsRefPointAssigned = m_Assigned.Checked;
            DialogResult = DialogResult.OK;
        }
        private void Stop(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Returns 0 for an empty string or any text Double.Parse rejects: "12.5" gives 12.5 and
        /// "abc" gives 0. A zero result therefore cannot tell bad input from a real 0.
        /// </summary>
        public double MyDoubleParser(string str)
        {
            try
            {
                if (str == "")
                    return 0;
                else
                    return Double.Parse(str);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Uses the same default current-culture rules as Double.Parse, so any text accepted here
        /// also parses in MyDoubleParser.
        /// </summary>
        private static bool IsNumber(string str)
        {
            double value;
            return double.TryParse(str, out value);
        }
        /// <summary>
        /// 从图上拾取
        /// </summary>
        private void PickFromMap(Object sender, EventArgs e)
        {
            // On OK, overwrites the name and all three coordinates with the selected point; on
            // cancel, the boxes keep their contents.
            if (frmPointFromGraph.Instance.ShowDialog(this) == DialogResult.OK)
            {
                m_tbRefPointName.Text = frmPointFromGraph.Instance.SelectPt.PointName;
                m_tbLongOrigin.Text = frmPointFromGraph.Instance.SelectPt.Xyh.x.ToString();
                m_tbLat.Text = frmPointFromGraph.Instance.SelectPt.Xyh.y.ToString();
                m_tbHighOrigin.Text = frmPointFromGraph.Instance.SelectPt.Xyh.h.ToString();
            }
        }
        /// <summary>
        /// 从列表中拾取
        /// </summary>
        private void PickFromList(Object sender, EventArgs e)
        {
            // Set on the shared picker before every show, because that instance and its flag
            // outlive this call.
            frmPointFromList.Instance.IsShowBLH = false;
         
            if (frmPointFromList.Instance.ShowDialog(this) == DialogResult.OK)
            {
                m_tbRefPointName.Text = frmPointFromList.Instance.ReturnPt.PointName;
                m_tbLongOrigin.Text = frmPointFromList.Instance.ReturnPt.Xyh.x.ToString();
                m_tbLat.Text = frmPointFromList.Instance.ReturnPt.Xyh.y.ToString();
                m_tbHighOrigin.Text = frmPointFromList.Instance.ReturnPt.Xyh.h.ToString();
            }
        }
        #endregion
        //方法
        #region method

        protected override void RegistAccelerator()
        {
            // Enter and Escape run the same handlers as the OK and Stop buttons, and L and T open
            // the list and map pickers.
            AddKey(m_btOK,Keys.Enter, Ok);
            AddKey(m_btStop,Keys.Escape, Stop);
            AddKey(m_btLoadPT, Keys.L, PickFromList, Resources.FormFromListIcon);
            AddKey(m_btLoadGetPT, Keys.T, PickFromMap, Resources.MapPt16);
        }
        protected override void Dispose(bool disposing)
        {
            // components owns the four buttons created with it in InitializeComponent, so
            // disposing it disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssignRefPoint));
            this.m_btStop = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.m_btOK = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tbLat = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_tbHighOrigin = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.m_tbLongOrigin = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.m_tbRefPointName = new QUADATIA.UI.Controls.QUADATIATextBox();
            this.m_btLoadPT = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.m_btLoadGetPT = new QUADATIA.UI.Controls.QUADATIAButton(this.components);
            this.m_Assigned = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_btStop
            // 
            this.m_btStop.AsSwitch = false;
            this.m_btStop.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("m_btStop.ButtonBackground")));
            this.m_btStop.ButtonBorder = true;
            this.m_btStop.ButtonBorderColor = System.Drawing.Color.White;
            this.m_btStop.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.m_btStop.ButtonBorderWidth = 1;
            this.m_btStop.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.m_btStop.ButtonTransparanceBackground = true;
            this.m_btStop.Checked = false;
            this.m_btStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btStop.FlatApperance = false;
            resources.ApplyResources(this.m_btStop, "m_btStop");
            this.m_btStop.ForeColor = System.Drawing.Color.White;
            this.m_btStop.Name = "m_btStop";
            this.m_btStop.Tag = "1003";
            this.m_btStop.Click += new System.EventHandler(this.Stop);
            // 
            // m_btOK
            // 
            this.m_btOK.AsSwitch = false;
            this.m_btOK.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("m_btOK.ButtonBackground")));
            this.m_btOK.ButtonBorder = true;
            this.m_btOK.ButtonBorderColor = System.Drawing.Color.White;
            this.m_btOK.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.m_btOK.ButtonBorderWidth = 1;
            this.m_btOK.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.m_btOK.ButtonTransparanceBackground = true;
            this.m_btOK.Checked = false;
            this.m_btOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btOK.FlatApperance = false;
            resources.ApplyResources(this.m_btOK, "m_btOK");
            this.m_btOK.ForeColor = System.Drawing.Color.White;
            this.m_btOK.Name = "m_btOK";
            this.m_btOK.Tag = "1002";
            this.m_btOK.Click += new System.EventHandler(this.Ok);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_tbLat
            // 
            this.m_tbLat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tbLat.CaptionText = "";
            this.m_tbLat.data = 0D;
            this.m_tbLat.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.m_tbLat, "m_tbLat");
            this.m_tbLat.Max = 1.7976931348623157E+308D;
            this.m_tbLat.Min = -2147483648D;
            this.m_tbLat.Name = "m_tbLat";
            this.m_tbLat.Sign = true;
            this.m_tbLat.Tag = "1028";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_tbHighOrigin
            // 
            this.m_tbHighOrigin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tbHighOrigin.CaptionText = "";
            this.m_tbHighOrigin.data = 0D;
            this.m_tbHighOrigin.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.m_tbHighOrigin, "m_tbHighOrigin");
            this.m_tbHighOrigin.Max = 1.7976931348623157E+308D;
            this.m_tbHighOrigin.Min = -2147483648D;
            this.m_tbHighOrigin.Name = "m_tbHighOrigin";
            this.m_tbHighOrigin.Sign = true;
            this.m_tbHighOrigin.Tag = "1110";
            // 
            // m_tbLongOrigin
            // 
            this.m_tbLongOrigin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tbLongOrigin.CaptionText = "";
            this.m_tbLongOrigin.data = 0D;
            this.m_tbLongOrigin.InputType = QUADATIA.UI.InputType.Float;
            resources.ApplyResources(this.m_tbLongOrigin, "m_tbLongOrigin");
            this.m_tbLongOrigin.Max = 1.7976931348623157E+308D;
            this.m_tbLongOrigin.Min = -2147483648D;
            this.m_tbLongOrigin.Name = "m_tbLongOrigin";
            this.m_tbLongOrigin.Sign = true;
            this.m_tbLongOrigin.Tag = "1111";
            // 
            // m_tbRefPointName
            // 
            this.m_tbRefPointName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_tbRefPointName.CaptionText = "";
            this.m_tbRefPointName.data = 0D;
            this.m_tbRefPointName.InputType = QUADATIA.UI.InputType.String;
            resources.ApplyResources(this.m_tbRefPointName, "m_tbRefPointName");
            this.m_tbRefPointName.Max = 0D;
            this.m_tbRefPointName.Min = 0D;
            this.m_tbRefPointName.Name = "m_tbRefPointName";
            this.m_tbRefPointName.Sign = true;
            this.m_tbRefPointName.Tag = "1112";
            // 
            // m_btLoadPT
            // 
            this.m_btLoadPT.AsSwitch = false;
            this.m_btLoadPT.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("m_btLoadPT.ButtonBackground")));
            this.m_btLoadPT.ButtonBorder = true;
            this.m_btLoadPT.ButtonBorderColor = System.Drawing.Color.Gray;
            this.m_btLoadPT.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.m_btLoadPT.ButtonBorderWidth = 1;
            this.m_btLoadPT.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.m_btLoadPT.ButtonTransparanceBackground = false;
            this.m_btLoadPT.Checked = false;
            this.m_btLoadPT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btLoadPT.FlatApperance = false;
            resources.ApplyResources(this.m_btLoadPT, "m_btLoadPT");
            this.m_btLoadPT.Name = "m_btLoadPT";
            this.m_btLoadPT.Click += new System.EventHandler(this.PickFromList);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // m_btLoadGetPT
            // 
            this.m_btLoadGetPT.AsSwitch = false;
            this.m_btLoadGetPT.ButtonBackground = ((System.Drawing.Image)(resources.GetObject("m_btLoadGetPT.ButtonBackground")));
            this.m_btLoadGetPT.ButtonBorder = true;
            this.m_btLoadGetPT.ButtonBorderColor = System.Drawing.Color.White;
            this.m_btLoadGetPT.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.m_btLoadGetPT.ButtonBorderWidth = 1;
            this.m_btLoadGetPT.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.m_btLoadGetPT.ButtonTransparanceBackground = false;
            this.m_btLoadGetPT.Checked = false;
            this.m_btLoadGetPT.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btLoadGetPT.FlatApperance = false;
            resources.ApplyResources(this.m_btLoadGetPT, "m_btLoadGetPT");
            this.m_btLoadGetPT.Name = "m_btLoadGetPT";
            this.m_btLoadGetPT.Click += new System.EventHandler(this.PickFromMap);
            // 
            // m_Assigned
            // 
            this.m_Assigned.Checked = true;
            this.m_Assigned.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_Assigned, "m_Assigned");
            this.m_Assigned.Name = "m_Assigned";
            // 
            // frmAssignRefPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.m_Assigned);
            this.Controls.Add(this.m_btLoadGetPT);
            this.Controls.Add(this.m_btLoadPT);
            this.Controls.Add(this.m_tbRefPointName);
            this.Controls.Add(this.m_tbLongOrigin);
            this.Controls.Add(this.m_tbHighOrigin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_tbLat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_btStop);
            this.Controls.Add(this.m_btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmAssignRefPoint";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
