using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Win32;

namespace QUADATIA.StaticMethod
{
    /// <summary>
    /// 窗口消息过滤：AllMessageFilter 收到每一条经过这里的消息，MsgFilterMap 按窗口句柄
    /// 保存各 FormEx 的过滤器（其 GetNewMessage 事件）。过滤器返回 1 表示消息已处理。
    /// 没有 CE 的消息钩子，这里处理的是 Win32API.PostMessage 排进来的消息，以及界面线程上
    /// 经过 Application 消息过滤器的按键和点击消息。
    /// </summary>
    public static class MessageFilterManager
    {
        /// <summary>一个窗口的过滤器</summary>
        public class MessageFilter
        {
            private readonly Control host;

            public MessageFilter(Control host)
            {
                this.host = host;
            }

            /// <summary>过滤器所属的窗口</summary>
            public Control Host
            {
                get { return host; }
            }

            public event Win32API.WndProc GetNewMessage;

            /// <summary>依次调用处理函数，直到有一个返回非 0。</summary>
            public int Raise(IntPtr hWnd, uint msg, uint wParam, int lParam)
            {
                Win32API.WndProc h = GetNewMessage;
                if (h == null)
                {
                    return 0;
                }
                foreach (Win32API.WndProc d in h.GetInvocationList())
                {
                    if (d(hWnd, msg, wParam, lParam) != 0)
                    {
                        return 1;
                    }
                }
                return 0;
            }
        }

        /// <summary>窗口句柄到过滤器</summary>
        public static readonly Dictionary<IntPtr, MessageFilter> MsgFilterMap = new Dictionary<IntPtr, MessageFilter>();

        /// <summary>所有消息都先经过这里</summary>
        public static event Win32API.WndProc AllMessageFilter;

        private static ApplicationFilter appFilter;

        /// <summary>各窗口的过滤器对象；句柄重建后仍用同一个，已挂上的处理函数不丢。</summary>
        private static readonly Dictionary<Control, MessageFilter> byHost = new Dictionary<Control, MessageFilter>();

        /// <summary>为 host 建立过滤器（已有时沿用原来的），以 host 当前的句柄登记。</summary>
        public static MessageFilter Regist(Control host)
        {
            if (host == null || !host.IsHandleCreated)
            {
                return null;
            }
            InstallApplicationFilter();
            MessageFilter mf;
            if (!byHost.TryGetValue(host, out mf))
            {
                mf = new MessageFilter(host);
                byHost[host] = mf;
                host.Disposed += OnHostDisposed;
            }
            MsgFilterMap[host.Handle] = mf;
            return mf;
        }

        /// <summary>撤销 host 的句柄登记（过滤器对象保留到 host 释放）。</summary>
        public static void Unregist(Control host)
        {
            if (host == null)
            {
                return;
            }
            List<IntPtr> remove = new List<IntPtr>();
            foreach (KeyValuePair<IntPtr, MessageFilter> pair in MsgFilterMap)
            {
                if (pair.Value.Host == host)
                {
                    remove.Add(pair.Key);
                }
            }
            foreach (IntPtr h in remove)
            {
                MsgFilterMap.Remove(h);
            }
        }

        private static void OnHostDisposed(object sender, EventArgs e)
        {
            Control host = sender as Control;
            if (host != null)
            {
                Unregist(host);
                byHost.Remove(host);
            }
        }

        /// <summary>
        /// 让一条消息经过过滤器：先 AllMessageFilter，再 hWnd 的过滤器。返回 1 表示已处理。
        /// 必须在界面线程上调用。
        /// </summary>
        public static int Deliver(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            Win32API.WndProc all = AllMessageFilter;
            if (all != null)
            {
                foreach (Win32API.WndProc d in all.GetInvocationList())
                {
                    if (d(hWnd, msg, wParam, lParam) != 0)
                    {
                        return 1;
                    }
                }
            }
            MessageFilter mf;
            if (MsgFilterMap.TryGetValue(hWnd, out mf))
            {
                return mf.Raise(hWnd, msg, wParam, lParam);
            }
            return 0;
        }

        /// <summary>
        /// 把消息排到 hWnd 所在的界面线程（找不到时用任一打开的窗体），随后交给 Deliver。
        /// </summary>
        public static bool Post(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            Control target = null;
            try
            {
                if (hWnd != IntPtr.Zero && hWnd.ToInt64() != -1)
                {
                    target = Control.FromHandle(hWnd);
                }
                if (target == null || target.IsDisposed || !target.IsHandleCreated)
                {
                    target = null;
                    MessageFilter mf;
                    if (MsgFilterMap.TryGetValue(hWnd, out mf) && mf.Host != null && mf.Host.IsHandleCreated)
                    {
                        target = mf.Host;
                    }
                }
                if (target == null)
                {
                    FormCollection forms = Application.OpenForms;
                    for (int i = 0; i < forms.Count; i++)
                    {
                        if (!forms[i].IsDisposed && forms[i].IsHandleCreated)
                        {
                            target = forms[i];
                            break;
                        }
                    }
                }
                if (target == null)
                {
                    return false;
                }
                target.BeginInvoke(new Win32API.WndProc(DeliverPosted), new object[] { hWnd, msg, wParam, lParam });
                return true;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private static int DeliverPosted(IntPtr hWnd, uint msg, uint wParam, int lParam)
        {
            return Deliver(hWnd, msg, wParam, lParam);
        }

        private static void InstallApplicationFilter()
        {
            if (appFilter == null)
            {
                appFilter = new ApplicationFilter();
                Application.AddMessageFilter(appFilter);
            }
        }

        /// <summary>
        /// 界面线程上的按键和点击消息也交给过滤器（虚拟键盘、设备变化等处理依赖它们）。
        /// 消息发给子控件时，按其所在窗体的句柄查找窗体的过滤器。
        /// </summary>
        private class ApplicationFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                uint msg = (uint)m.Msg;
                if (msg != Win32API.WM_LBUTTONUP && msg != Win32API.WM_KEYDOWN && msg != Win32API.WM_SYSKEYDOWN)
                {
                    return false;
                }
                if (msg != Win32API.WM_LBUTTONUP)
                {
                    // 按键由 FormEx 的键表处理，这里不再转交，以免处理两次。
                    return false;
                }
                IntPtr hWnd = m.HWnd;
                return Deliver(hWnd, msg, (uint)m.WParam.ToInt64(), (int)m.LParam.ToInt64()) != 0;
            }
        }
    }

    /// <summary>
    /// CE 系统界面的开关（输入法面板、全屏、关屏）。桌面上没有这些，调用不做任何事。
    /// </summary>
    public static class Win32Wrap
    {
        private static bool imVisible;

        /// <summary>系统输入法面板是否显示（桌面上只记录状态）。</summary>
        public static bool SystemIMVisible
        {
            get { return imVisible; }
        }

        public static void ShowSystemIM(bool show)
        {
            imVisible = show;
        }

        /// <summary>全屏只在 CE 上有意义；这里记录屏幕大小并返回成功。</summary>
        public static bool SetFullScreen(bool fullScreen, ref Rectangle rect)
        {
            if (fullScreen)
            {
                rect = Screen.PrimaryScreen.Bounds;
            }
            return true;
        }

        public static void ShutdownScreen()
        {
        }
    }
}
