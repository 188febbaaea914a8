/*
 * Dialog that inserts a new point into Document.ProjectData.ListPowerFrame between the entry at a
 * given index and the one after it. A caller gets the shared form through Instance and calls
 * ShowDialog(boss, p, idx), which shows p's values and stores p and idx. On OK, the typed distance
 * and name become a new PowerFramePoint: its plan position comes from Geometry.GetSidePoint, its
 * height is interpolated along the span and its mileage is offset from p. The point is then
 * inserted at idx+1.
 */
using System;
using System.Windows.Forms;
using QUADATIA.UI.Controls;
using CoordinateGeometry;
namespace ElviTor
{
    /// <summary>
    ///插桩的弹出对话框
    /// </summary>
    public partial class frmAddPeg : FormEx
    {
        public int Index;//当前的索引
        /// <summary>
        /// Created on first access to Instance and then reused, so Index and Peg keep the previous
        /// call's values until ShowDialog replaces them.
        /// </summary>
        static frmAddPeg _instance;//单例模式创建本类
        public static frmAddPeg Instance
        {//获取单例
            get
            {
                if (_instance == null)
                {
                    _instance = new frmAddPeg();
                }
                return _instance;
            }
        }
        public PowerFramePoint Peg;
        /// <summary>
        /// Must run before OK is pressed, because Button_OK_Click reads Peg and Index. It suggests
        /// the new name by appending "-1" to p's name, so "J5" becomes "J5-1".
        /// </summary>
        public DialogResult ShowDialog(Control boss,PowerFramePoint p,int idx)
        {
            this.Boss = boss;
            this.Txt_OldPegName.Text= p.Name; ;
            this.Txt_OldPegY.Text = p.x.ToString();
            this.Txt_Oldlicheng.Text = p.y.ToString();
            this.Txt_PegH.Text = p.Mileage.ToString();
            this.Txt_OldPegX.Text = p.h.ToString();
            Index = idx;
            Peg = p;
            this.Txt_Inputlicheng.Text = p.Name + "-1";
            return this.ShowDialog ();
        }
        private frmAddPeg()
        {
            InitializeComponent();
            this.KeepWhenClosing = true;//关闭窗体时不要释放
        }
        protected override void Initialize()
        {
            base.Initialize ();
        }
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Txt_PegName holds the distance and must parse as a number; Txt_Inputlicheng holds
            // the new point's name.
            if (this.Txt_PegName.Text == ""||this.Txt_Inputlicheng .Text ==""||!IsNumber(this.Txt_PegName.Text))
            {
                MessageBox.Show ("输入不能为空");
                return;
            }
            double inputPeg = MyDoubleParser(this.Txt_PegName.Text);
            string name = this.Txt_Inputlicheng.Text; //点名
            // Index and Index + 1 must both be valid positions in ListPowerFrame, or this lookup
            // throws.
            double x1 = Document.ProjectData.ListPowerFrame[Index].x;
            double y1 = Document.ProjectData.ListPowerFrame[Index].y;
            double z1 = Document.ProjectData.ListPowerFrame[Index].h;
            double x2 = Document.ProjectData.ListPowerFrame[Index + 1].x;
            double y2 = Document.ProjectData.ListPowerFrame[Index + 1].y;
            double z2 = Document.ProjectData.ListPowerFrame[Index + 1].h;
            //计算斜距
            double d = Geometry.Distance(x1, y1, x2, y2);
            double x = 0, y = 0,z=0;
            Geometry.GetSidePoint(x1, y1, x2, y2, x1, y1, -1, 0, inputPeg, ref x, ref y);
            // Height is interpolated linearly along the span: with z1 = 100, z2 = 110, d = 50 and
            // a distance of 20, z = 100 + 10 * 0.4 = 104.
            z = z1 + (z2 - z1) * (inputPeg / d);
            PowerFramePoint _peg = new PowerFramePoint();//组成对象
            _peg.Name = name;
            _peg.x = x;
            _peg.y = y;
            _peg.h = z;
            _peg.Mileage  = Peg.Mileage + inputPeg;
            // Inserting at Index + 1 places the new point between the two points it was computed
            // from.
            Document.ProjectData.ListPowerFrame.Insert(Index + 1, _peg);
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        //double类型的安全转换
        public double MyDoubleParser(string str)
        {
            try
            {
                if (str == "") return 0;
                return double.Parse(str);
            }
            catch { return 0; }
        }
        private static bool IsNumber(string str)
        {
            double value;
            return double.TryParse(str, out value);
        }
        //回车键代表OK，Esc键代表Cancel
        protected override void RegistAccelerator()
        {
            this.AddKey(this.Button_OK, Keys.Enter, new EventHandler(Button_OK_Click));
            this.AddKey(this.Button_Cancel, Keys.Escape, new EventHandler(Button_Cancel_Click));
        }
    }
}
