using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 功能页控件的基类，与 FormEx 相同的键盘模型：显示时 Initialize、RegistAccelerator，
    /// 在其中 AddKey 登记的按键由所在 FormEx 转交处理；销毁时 Release。
    /// </summary>
    public class UserControlEx : UserControl
    {
        private readonly AcceleratorManager accelerators = new AcceleratorManager();
        private Control boss;
        private bool initialized;

        public UserControlEx()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Boss
        {
            get { return boss; }
            set { boss = value; }
        }

        [Browsable(false)]
        public AcceleratorManager Accelerators
        {
            get { return accelerators; }
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void Release()
        {
        }

        protected virtual void RegistAccelerator()
        {
        }

        protected virtual void Adjust()
        {
        }

        protected void AddKey(Control target, Keys key, EventHandler handler)
        {
            accelerators.Add(target, key, handler, null);
        }

        protected void AddKey(Control target, Keys key, EventHandler handler, string tip)
        {
            accelerators.Add(target, key, handler, tip);
        }

        protected void RemoveKey(Keys key)
        {
            accelerators.Remove(key);
        }

        /// <summary>注销本控件的快捷键。</summary>
        protected void UnregistMe()
        {
            accelerators.Clear();
        }

        /// <summary>重新登记本控件的快捷键。</summary>
        protected void InstallMessageFilter()
        {
            accelerators.Clear();
            RegistAccelerator();
        }

        /// <summary>由所在窗体调用：按键在本控件的键表中时调用其处理函数。</summary>
        public bool ProcessAccelerator(Keys keyData)
        {
            if (!initialized || !AcceleratorManager.Enabled)
            {
                return false;
            }
            return accelerators.Process(keyData);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!initialized)
            {
                DoInitialize();
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // 从窗体上移走时释放，再次放上时重新初始化（FormEx.DisplayControl 的切换）。
            if (Parent == null && initialized)
            {
                initialized = false;
                Release();
                accelerators.Clear();
            }
            else if (Parent != null && !initialized && IsHandleCreated)
            {
                DoInitialize();
            }
        }

        private void DoInitialize()
        {
            initialized = true;
            Initialize();
            RegistAccelerator();
            Adjust();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && initialized)
            {
                initialized = false;
                Release();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控件自己拿到按键时（例如不在 FormEx 中）也查键表。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (FindForm() as FormEx == null && ProcessAccelerator(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    /// <summary>
    /// 可画边框的面板：BoardLine 为真时用 BoardColor 画一像素的边框。
    /// </summary>
    public class PanelEx : Panel
    {
        private bool boardLine = true;
        private Color boardColor = Color.Black;

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public PanelEx(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        [DefaultValue(true)]
        public bool BoardLine
        {
            get { return boardLine; }
            set
            {
                boardLine = value;
                Invalidate();
            }
        }

        public Color BoardColor
        {
            get { return boardColor; }
            set
            {
                boardColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (boardLine)
            {
                using (Pen pen = new Pen(boardColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
