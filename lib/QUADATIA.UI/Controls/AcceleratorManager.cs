using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 一张快捷键表：按键对应一个控件和它的处理函数。FormEx 和 UserControlEx 各有一张，
    /// 由 AddKey 填写，按键到达时由 Process 调用对应的处理函数。
    /// </summary>
    public class AcceleratorManager
    {
        private class Entry
        {
            public Control Target;
            public EventHandler Handler;
            public string Tip;
        }

        private readonly Dictionary<Keys, Entry> table = new Dictionary<Keys, Entry>();

        private static bool enabled = true;

        /// <summary>快捷键总开关（软件设置中的“使用快捷键”；打开输入框时暂时关闭）。</summary>
        public static bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// 把按键 key 交给 ctrl 所在窗体的快捷键表（由内到外：显示中的 UserControlEx，再是窗体）。
        /// 返回是否已处理。
        /// </summary>
        public static bool SendNewKey(Control ctrl, Keys key)
        {
            if (!enabled || ctrl == null)
            {
                return false;
            }
            for (Control c = ctrl; c != null; c = c.Parent)
            {
                FormEx form = c as FormEx;
                if (form != null)
                {
                    return form.ProcessAccelerator(key);
                }
            }
            Form f = ctrl.FindForm();
            FormEx fx = f as FormEx;
            return fx != null && fx.ProcessAccelerator(key);
        }

        public int Count
        {
            get { return table.Count; }
        }

        /// <summary>
        /// 登记一个快捷键；同一个键再次登记时以后一次为准。
        /// </summary>
        public void Add(Control target, Keys key, EventHandler handler, string tip)
        {
            if (handler == null)
            {
                return;
            }
            Entry e = new Entry();
            e.Target = target;
            e.Handler = handler;
            e.Tip = tip;
            table[key] = e;
            // Return 和 Enter 是同一个键值，这里不需要另外处理。
        }

        public void Remove(Keys key)
        {
            table.Remove(key);
        }

        public void Clear()
        {
            table.Clear();
        }

        public bool Contains(Keys key)
        {
            return table.ContainsKey(key);
        }

        /// <summary>
        /// 查找 key 的处理函数并调用；目标控件不可用或不可见时不处理。返回是否已处理。
        /// </summary>
        public bool Process(Keys key)
        {
            Entry e;
            if (!table.TryGetValue(key, out e))
            {
                return false;
            }
            if (e.Target != null && (!e.Target.Enabled || !IsShown(e.Target)))
            {
                return false;
            }
            object sender = e.Target ?? e.Handler.Target;
            e.Handler(sender, EventArgs.Empty);
            return true;
        }

        private static bool IsShown(Control c)
        {
            // 控件尚未显示（没有句柄）时只看它自己的 Visible 标志。
            if (!c.IsHandleCreated)
            {
                return true;
            }
            return c.Visible;
        }
    }
}
