/*
 * Borderless dialog that reads two floating-point values from its two text boxes and, on confirm,
 * copies them into the public fields perDist and perH. A single instance is kept in a static field
 * and handed out by GetInstance, which creates it once and afterwards only updates its stored
 * position and owner. The stored coordinates are applied to the form in Initialize. Confirm and
 * Cancel, by mouse or by the Enter and Escape keys, end the dialog by setting DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using ElviTor.Properties;

namespace ElviTor
{
    /// <summary>
    /// 扫掠归档窗口
    /// </summary>
    public class frmSweptStore : FormEx
    {
        /// <summary>
        /// Shared by every GetInstance call. It is created on the first call and reused after that.
        /// </summary>
        private static frmSweptStore _instance;//静态实例
        private Form parentForm;
        /// <summary>
        /// These hold the requested screen position. They are copied onto Top and Left only in
        /// Initialize.
        /// </summary>
        private int dlgLeft, dlgTop;
        private System.ComponentModel.IContainer components = null;
        private QUADATIAButton btConfirm;
        private QUADATIAButton btCancel;
        private QUADATIATextBox tbH;
        private System.Windows.Forms.Label label1;
        private QUADATIATextBox tbDist;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// 每行间隔：单位m
        /// </summary>
        public double perDist;
        /// <summary>
        /// 每行高程增量：单位m
        /// </summary>
        public double perH;
        /// <summary>
        /// 获取静态对象
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="boss"></param>
        /// <returns></returns>
        public static frmSweptStore GetInstance(int x, int y, Form boss)
        {
            if (_instance == null)//首次使用类对象
            {
                _instance = new frmSweptStore(x, y, boss);//创建类对象
            }
            else//更新参数
            {
                // A reused instance keeps whatever text its boxes already hold. Only its position
                // and owner are replaced here.
                _instance.dlgLeft = x;
                _instance.dlgTop = y;
                _instance.parentForm = boss;
            }
            return _instance;//返回对象
        }
        /// <summary>
        /// 屏蔽默认构造函数
        /// </summary>
        private frmSweptStore()
        {
            InitializeComponent();
            KeepWhenClosing = true;
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="parentForm"></param>
        private frmSweptStore(int x, int y, Form parentForm) : this()
        {
            this.dlgLeft = x;
            this.dlgTop = y;
            this.parentForm = parentForm;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // The coordinates come from GetInstance. For example, GetInstance(100, 200, f) puts
            // the form's top-left corner at x=100, y=200.
            Top = dlgTop;
            Left = dlgLeft;
        }
        /// <summary>
        /// 确认按钮事件响应
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Only empty input is rejected, and the values are then read from each box's data
            // property. If input is rejected, perDist and perH keep their earlier values.
            if (tbDist.Text.Length == 0 || tbH.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(Resources.msg_CheckNull);
                return;
            }
            // These public fields are the dialog's output. They are overwritten only on a
            // successful confirm.
            perDist = tbDist.data;
            perH = tbH.data;
            // In WinForms, setting DialogResult closes a form that was shown modally.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 重绘窗口边框
        /// </summary>
        /// <param name="e">绘图事件参数</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Pen drawpen = new Pen(Color.Black);
            // The far edges are Width - 1 and Height - 1 so the 1-pixel border stays inside the
            // form. A 200×100 form gets a rectangle from (0,0) to (199,99).
            e.Graphics.DrawRectangle(drawpen, 0, 0, Width - 1, Height - 1);
            drawpen.Dispose();
        }
        /// <summary>
        /// 绑定快捷键
        /// </summary>
        protected override void RegistAccelerator()
        {
            // Enter and Escape call the same handlers as the buttons' Click events, so the
            // keyboard and the mouse behave the same way.
            AddKey(btConfirm, Keys.Enter, new System.EventHandler(this.btOK_Click));
            AddKey(btCancel, Keys.Escape, new System.EventHandler(this.btCancel_Click));
        }
        /// <summary>
        /// 取消按钮事件响应
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            // Cancelling leaves perDist and perH unchanged.
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two buttons, which were created with this container in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSweptStore));
            this.btConfirm = new QUADATIAButton(this.components);
            this.btCancel = new QUADATIAButton(this.components);
            this.tbH = new QUADATIATextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDist = new QUADATIATextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btConfirm
            // 
            this.btConfirm.AsSwitch = false;
            this.btConfirm.ButtonBackground = null;
            this.btConfirm.ButtonBorder = true;
            this.btConfirm.ButtonBorderColor = System.Drawing.Color.Black;
            this.btConfirm.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btConfirm.ButtonBorderWidth = 1;
            this.btConfirm.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btConfirm.ButtonTransparanceBackground = true;
            this.btConfirm.Checked = false;
            this.btConfirm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btConfirm.FlatApperance = false;
            resources.ApplyResources(this.btConfirm, "btConfirm");
            this.btConfirm.Name = "btConfirm";
            this.btConfirm.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AsSwitch = false;
            this.btCancel.ButtonBackground = null;
            this.btCancel.ButtonBorder = true;
            this.btCancel.ButtonBorderColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderPressedColor = System.Drawing.Color.Black;
            this.btCancel.ButtonBorderWidth = 1;
            this.btCancel.ButtonPressedColor = System.Drawing.Color.LightBlue;
            this.btCancel.ButtonTransparanceBackground = true;
            this.btCancel.Checked = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btCancel.FlatApperance = false;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Name = "btCancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbH
            // 
            this.tbH.CaptionText = "";
            this.tbH.data = 0D;
            resources.ApplyResources(this.tbH, "tbH");
            this.tbH.InputType = QUADATIA.UI.InputType.DoubleInput;
            this.tbH.Max = 1.7976931348623157E+308D;
            this.tbH.Min = -2147483648D;
            this.tbH.Name = "tbH";
            this.tbH.Sign = true;
            this.tbH.Tag = "0";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbDist
            // 
            this.tbDist.CaptionText = "";
            this.tbDist.data = 0D;
            resources.ApplyResources(this.tbDist, "tbDist");
            this.tbDist.InputType = QUADATIA.UI.InputType.DoubleInput;
            this.tbDist.Max = 1.7976931348623157E+308D;
            this.tbDist.Min = -2147483648D;
            this.tbDist.Name = "tbDist";
            this.tbDist.Sign = true;
            this.tbDist.Tag = "0";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // frmSweptStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.tbH);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDist);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btConfirm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSweptStore";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
