using System;
using System.Windows.Forms;

namespace QUADATIA.UI
{
    /// <summary>
    /// 记住一个容器中最后获得焦点的输入控件（弹出系统键盘后把焦点还给它）。
    /// </summary>
    public class PreviousFocusedControl
    {
        private Control host;
        private Control previous;

        /// <summary>最后获得焦点的控件</summary>
        public Control PreviousControl
        {
            get { return previous; }
        }

        /// <summary>开始监视 host 中所有控件的焦点。</summary>
        public void Regist(Control host)
        {
            UnRegist();
            this.host = host;
            if (host != null)
            {
                Hook(host, true);
            }
        }

        /// <summary>停止监视。</summary>
        public void UnRegist()
        {
            if (host != null)
            {
                Hook(host, false);
                host = null;
            }
        }

        private void Hook(Control parent, bool add)
        {
            foreach (Control c in parent.Controls)
            {
                if (add)
                {
                    c.GotFocus += OnGotFocus;
                }
                else
                {
                    c.GotFocus -= OnGotFocus;
                }
                Hook(c, add);
            }
            if (add)
            {
                parent.ControlAdded += OnControlAdded;
            }
            else
            {
                parent.ControlAdded -= OnControlAdded;
            }
        }

        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.GotFocus += OnGotFocus;
            Hook(e.Control, true);
        }

        private void OnGotFocus(object sender, EventArgs e)
        {
            Control c = sender as Control;
            if (c is TextBoxBase || c is ComboBox || c is UpDownBase)
            {
                previous = c;
            }
        }
    }
}
