using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.StaticMethod;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 实现了“可否关闭”检查的功能控件：FormEx 切换或关闭前先问它。
    /// </summary>
    public interface IClosecheckable
    {
        /// <summary>返回 true 表示可以关闭（切换）。</summary>
        bool CloseCheck();
    }

    /// <summary>
    /// 程序所有窗体的基类，承载键盘模型：
    /// 载入时依次调用 Initialize、RegistAccelerator、InstallMessageFilter、Adjust；
    /// RegistAccelerator 中用 AddKey 登记的按键在窗体上按下时调用对应的处理函数
    /// （先查当前显示的 UserControlEx 的键表，再查窗体自己的）；关闭时调用 Release 并注销。
    /// </summary>
    public class FormEx : Form
    {
        /// <summary>每个 FormEx 初始化完成后触发（sender 为窗体）。</summary>
        public static event EventHandler GlobalInitialize;

        private readonly AcceleratorManager accelerators = new AcceleratorManager();
        private Control boss;
        private bool keepWhenClosing;
        private bool registered;
        private bool initialized;
        private Control currentControl;

        public FormEx()
        {
        }

        /// <summary>打开本窗体的控件；关闭时焦点回到它所在的窗体。</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control Boss
        {
            get { return boss; }
            set { boss = value; }
        }

        /// <summary>
        /// 为 true 时实例在关闭后保留：模态窗体关闭后可再次 ShowDialog（每次显示重新 Initialize，
        /// 关闭时 Release）；由别的窗体（Boss）打开的非模态窗体关闭时只隐藏。
        /// </summary>
        [DefaultValue(false)]
        public bool KeepWhenClosing
        {
            get { return keepWhenClosing; }
            set { keepWhenClosing = value; }
        }

        /// <summary>本窗体的快捷键表</summary>
        [Browsable(false)]
        public AcceleratorManager Accelerators
        {
            get { return accelerators; }
        }

        /// <summary>DisplayControl 当前显示的功能控件</summary>
        [Browsable(false)]
        public Control CurrentControl
        {
            get { return currentControl; }
        }

        public bool Registered
        {
            get { return registered; }
        }

        /// <summary>绑定事件、准备数据。</summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>解除 Initialize 中的绑定。</summary>
        protected virtual void Release()
        {
        }

        /// <summary>登记快捷键（在其中调用 AddKey）。</summary>
        protected virtual void RegistAccelerator()
        {
        }

        /// <summary>按屏幕调整布局。</summary>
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

        /// <summary>
        /// 登记本窗体：按键开始生效，并在 MessageFilterManager 中建立本窗体的消息过滤器。
        /// </summary>
        protected void InstallMessageFilter()
        {
            registered = true;
            if (IsHandleCreated && !MessageFilterManager.MsgFilterMap.ContainsKey(Handle))
            {
                MessageFilterManager.Regist(this);
            }
        }

        /// <summary>
        /// 注销本窗体：快捷键表清空而停止生效（打开子窗体时调用，以免两层的快捷键混在一起）；
        /// 再次 RegistAccelerator 时重新生效。
        /// </summary>
        protected void UnregistMe()
        {
            registered = false;
            accelerators.Clear();
        }

        /// <summary>
        /// 在窗体中显示功能控件 functionControl（铺满空余区域），替换原来显示的 UserControlEx。
        /// 原控件实现 IClosecheckable 且不同意关闭时不切换，返回 false。
        /// </summary>
        protected virtual bool DisplayControl(Control functionControl)
        {
            if (functionControl == null)
            {
                return false;
            }
            if (currentControl == null)
            {
                foreach (Control c in Controls)
                {
                    if (c is UserControlEx && c != functionControl)
                    {
                        currentControl = c;
                        break;
                    }
                }
            }
            if (currentControl == functionControl && Controls.Contains(functionControl))
            {
                functionControl.Focus();
                return true;
            }
            IClosecheckable check = currentControl as IClosecheckable;
            if (check != null && !check.CloseCheck())
            {
                return false;
            }
            SuspendLayout();
            if (currentControl != null)
            {
                Controls.Remove(currentControl);
            }
            PlaceFunctionControl(functionControl);
            Controls.Add(functionControl);
            functionControl.BringToFront();
            ResumeLayout(true);
            currentControl = functionControl;
            functionControl.Visible = true;
            functionControl.Focus();
            return true;
        }

        /// <summary>
        /// 功能控件占据窗体中其余控件之外的区域：停靠的控件由 Dock 布局让出；未停靠的工具条
        /// （位于上半部或下半部、横贯窗体的面板等）之间的横条即为功能区。
        /// </summary>
        private void PlaceFunctionControl(Control functionControl)
        {
            int top = 0;
            int bottom = ClientSize.Height;
            bool free = false;
            foreach (Control c in Controls)
            {
                if (c == functionControl || c is UserControlEx || !c.Visible || c.Dock != DockStyle.None)
                {
                    continue;
                }
                free = true;
                if (c.Bottom <= ClientSize.Height / 2)
                {
                    top = System.Math.Max(top, c.Bottom);
                }
                else if (c.Top >= ClientSize.Height / 2)
                {
                    bottom = System.Math.Min(bottom, c.Top);
                }
            }
            if (!free || bottom - top <= 0)
            {
                functionControl.Dock = DockStyle.Fill;
                return;
            }
            functionControl.Dock = DockStyle.None;
            functionControl.Bounds = new Rectangle(0, top, ClientSize.Width, bottom - top);
            functionControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        public DialogResult ShowDialog(Control boss)
        {
            Boss = boss;
            Form owner = boss == null ? null : boss.FindForm();
            if (owner != null && owner != this && owner.Visible)
            {
                return base.ShowDialog(owner);
            }
            return base.ShowDialog();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!initialized)
            {
                DoInitialize();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // 保留的窗体再次显示时重新初始化（Release 已在上次关闭时调用）。
            if (Visible && !initialized && IsHandleCreated)
            {
                DoInitialize();
            }
        }

        private void DoInitialize()
        {
            initialized = true;
            Initialize();
            RegistAccelerator();
            InstallMessageFilter();
            Adjust();
            EventHandler h = GlobalInitialize;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // 过滤器在 Initialize 之前就登记好，窗体可在 Initialize 中挂接 MsgFilterMap[Handle]。
            MessageFilterManager.Regist(this);
            base.OnHandleCreated(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            MessageFilterManager.Unregist(this);
            base.OnHandleDestroyed(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel)
            {
                return;
            }
            IClosecheckable check = currentControl as IClosecheckable;
            if (check != null && !check.CloseCheck())
            {
                e.Cancel = true;
                return;
            }
            if (keepWhenClosing && !Modal && boss != null && boss != this && !hiding)
            {
                // 保留实例：由别的窗体打开的非模态窗体关闭时只隐藏，照常通知 Closed，
                // 以后可再次 Show。模态窗体关闭本来就不释放；主窗体（无 Boss）照常关闭。
                e.Cancel = true;
                hiding = true;
                try
                {
                    FinishClosing();
                    Hide();
                    OnClosed(EventArgs.Empty);
                }
                finally
                {
                    hiding = false;
                }
            }
        }

        private bool hiding;

        protected override void OnClosed(EventArgs e)
        {
            FinishClosing();
            base.OnClosed(e);
        }

        private void FinishClosing()
        {
            if (!initialized)
            {
                return;
            }
            initialized = false;
            registered = false;
            Release();
            accelerators.Clear();
            Form bossForm = boss == null ? null : boss.FindForm();
            if (bossForm != null && bossForm != this && bossForm.Visible)
            {
                bossForm.Activate();
            }
        }

        /// <summary>
        /// 快捷键：当前显示的 UserControlEx（由内到外）先处理，然后是窗体自己的键表。
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ProcessAccelerator(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 把一个按键交给键表处理，返回是否已处理。快捷键关闭（AcceleratorManager.Enabled）
        /// 或本窗体已注销（键表为空）时不处理；焦点在文本框、组合框中时只有 Return、Escape、Print 和 Ctrl+H
        /// 交给键表，其余键留给控件编辑。
        /// </summary>
        public bool ProcessAccelerator(Keys keyData)
        {
            if (!AcceleratorManager.Enabled)
            {
                return false;
            }
            Control focused = FindFocused(this);
            if (focused is TextBoxBase || focused is ComboBox)
            {
                Keys code = keyData & Keys.KeyCode;
                bool send = keyData == Keys.Return || keyData == Keys.Escape || code == Keys.Print ||
                    keyData == (Keys.Control | Keys.H);
                if (!send)
                {
                    return false;
                }
            }
            if (ProcessChildren(this, keyData))
            {
                return true;
            }
            return accelerators.Process(keyData);
        }

        protected bool HasAccelerator(Keys keyData)
        {
            return accelerators.Contains(keyData);
        }

        private static Control FindFocused(Control c)
        {
            ContainerControl cc = c as ContainerControl;
            Control active = cc == null ? null : cc.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
            {
                active = ((ContainerControl)active).ActiveControl;
            }
            return active;
        }

        private static bool ProcessChildren(Control parent, Keys keyData)
        {
            foreach (Control c in parent.Controls)
            {
                if (!c.Visible)
                {
                    continue;
                }
                if (c is FormEx)
                {
                    continue;
                }
                if (ProcessChildren(c, keyData))
                {
                    return true;
                }
                UserControlEx uc = c as UserControlEx;
                if (uc != null && uc.ProcessAccelerator(keyData))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 用 FastButton 代替按钮控件的窗体：按钮由窗体自己绘制、点击和聚焦。
    /// </summary>
    public class FastFormEx : FormEx
    {
        private FastButton[] buttons = new FastButton[0];
        private FastButton focusedButton;
        private FastButton pressedButton;

        public FastFormEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FastButton[] Buttons
        {
            get { return buttons; }
            set
            {
                buttons = value ?? new FastButton[0];
                foreach (FastButton b in buttons)
                {
                    b.Owner = this;
                }
                Invalidate();
            }
        }

        [Browsable(false)]
        public FastButton FocusedButton
        {
            get { return focusedButton; }
            set
            {
                focusedButton = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (FastButton b in buttons)
            {
                if (b.Visible)
                {
                    b.Draw(e.Graphics, b == focusedButton);
                }
            }
        }

        private FastButton HitTest(Point p)
        {
            foreach (FastButton b in buttons)
            {
                if (b.Visible && b.Enabled && b.ButtonRectangle.Contains(p))
                {
                    return b;
                }
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            FastButton b = HitTest(e.Location);
            if (b != null)
            {
                pressedButton = b;
                b.IsDown = true;
                b.IsInRegion = true;
                focusedButton = b;
                Invalidate(b.ButtonRectangle);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pressedButton != null)
            {
                bool inside = pressedButton.ButtonRectangle.Contains(e.Location);
                if (inside != pressedButton.IsInRegion)
                {
                    pressedButton.IsInRegion = inside;
                    Invalidate(pressedButton.ButtonRectangle);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            FastButton b = pressedButton;
            pressedButton = null;
            if (b != null)
            {
                b.IsDown = false;
                bool inside = b.ButtonRectangle.Contains(e.Location);
                b.IsInRegion = false;
                Invalidate();
                if (inside)
                {
                    b.PerformClick();
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData != Keys.None)
            {
                foreach (FastButton b in buttons)
                {
                    if (b.HotKey == keyData && b.Visible && b.Enabled && !HasAccelerator(keyData))
                    {
                        focusedButton = b;
                        Invalidate();
                        b.PerformClick();
                        return true;
                    }
                }
            }
            if (focusedButton != null && (keyData == Keys.Return || keyData == Keys.Space) && !(FindFocusedTextBox()))
            {
                if (ProcessAccelerator(keyData))
                {
                    return true;
                }
                focusedButton.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private bool FindFocusedTextBox()
        {
            return ActiveControl is TextBoxBase;
        }
    }
}
