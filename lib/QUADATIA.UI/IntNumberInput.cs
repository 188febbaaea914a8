/*
 * Keeps an integer value in step with a WinForms TextBox so the box holds a valid integer between
 * minvalue and maxvalue. After Regist, KeyPress builds the text a typed character would produce
 * and discards the key if that text fails CheckValid. KeyUp catches edits the KeyPress filter lets
 * through, such as paste, cut and backspace, by resetting invalid text to "0". Number and strText
 * can also be set from code, and each updates both the stored value and the registered box. Checks
 * read the limits at the time of each call, so changing the limits later does not recheck the
 * stored value.
 */
using System;

namespace QUADATIA.UI
{
    /// <summary>
    /// 整形数字框控件
    /// </summary>
    public class IntNumberInput
    {
        /// <summary>
        /// 数值
        /// </summary>
        private int number = 0;

        /// <summary>
        /// 获取/设置当前输入框中的数值
        /// </summary>
        public int Number
        {
            get { return number; }
            set
            {
                // Out-of-range input falls back to minvalue, not to the nearest limit: with limits
                // 0 to 100, assigning 150 stores 0.
                if (value < minvalue || value > maxvalue)
                {
                    number = minvalue;
                }
                else
                {
                    number = value;
                }
                // The text is regenerated from the stored value, so strText and the box show the
                // value in plain form.
                _strText = number.ToString();

                if (_hostTextbox != null)
                {
                    _hostTextbox.Text = _strText;
                }
            }
        }

        /// <summary>
        /// type 整型数字的最大值，暂时支持 int 类型的最大值和最小值
        /// </summary>
        public int maxvalue = System.Int32.MaxValue;

        /// <summary>
        /// type 整型数字的最小值，int类型的最大值和最小值
        /// </summary>
        public int minvalue = System.Int32.MinValue;

        /// <summary>
        /// type 是否有符号，默认为有符号(+或-)
        /// </summary>
        public bool sign = true;

        private string _strText = "0";

        /// <summary>
        /// 获取和设置整形数字框中输入的值
        /// </summary>
        public string strText
        {
            get { return _strText; }
            set
            {
                // Null, empty and invalid text all become "0". Valid text is kept as given, so
                // "+7" or "007" stay as typed while the number becomes 7.
                if (value == null || value.Length == 0)
                {
                    _strText = "0";
                }
                else
                {
                    if (CheckValid(value))
                    {
                        _strText = value;
                    }
                    else
                    {
                        _strText = "0";
                    }
                }

                try
                {
                    number = System.Int32.Parse(_strText);
                }
                catch
                {
                    number = minvalue;
                }

                if (_hostTextbox != null)
                {
                    _hostTextbox.Text = _strText;
                }
            }
        }

        /// <summary>
        /// 注册整数输入框
        /// </summary>
        /// <param name="hostTextbox">要注册的文本框</param>
        public void Regist(System.Windows.Forms.TextBox hostTextbox)
        {
            // The box must be stored before strText is assigned, so the setter writes the
            // normalized text back into it. Any existing text is checked and replaced by "0" if
            // invalid.
            this._hostTextbox = hostTextbox;

            this.strText = this._hostTextbox.Text;

            this._hostTextbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(_hostTextbox_KeyPress);
            this._hostTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(_hostTextbox_KeyUp);
        }

        /// <summary>
        /// 反注册整数输入框
        /// </summary>
        public void UnRegist()
        {
            // Returns at once when no box is registered, so repeated calls do nothing.
            if (_hostTextbox == null) return;
            // Removing with a new delegate works because delegates for the same method and
            // instance compare equal.
            this._hostTextbox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(_hostTextbox_KeyPress);
            this._hostTextbox.KeyUp -= new System.Windows.Forms.KeyEventHandler(_hostTextbox_KeyUp);
            this._hostTextbox = null;
        }

        private System.Windows.Forms.TextBox _hostTextbox = null;

        /// <summary>
        /// 整数框按键时发生
        /// </summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void _hostTextbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // A read-only box accepts no keys at all through this filter.
                if (_hostTextbox.ReadOnly)
                {
                    e.Handled = true;
                    return;
                }
                // These keys pass unchecked because they do not insert the pressed character;
                // their result is checked in KeyUp instead.
                if (e.KeyChar == 8 || //退格
                    e.KeyChar == 22 || //Ctrl+V
                    e.KeyChar == 24 || //Ctrl+X
                    e.KeyChar == 3 //Ctrl+C
                    )//8是退格键，3/22/24分别是Ctrl+C,Ctrl+V,Ctrl+X
                    return;
                // '+' is refused while typing even though CheckValid accepts it, so a leading plus
                // can only arrive by paste or from code.
                if ("0123456789-".IndexOf(e.KeyChar) == -1)//不允许输入数字以外的 
                {
                    e.Handled = true; return;
                }

                // Builds the text as it would be after the key replaces the current selection.
                // With "125", selection start 1 and length 1, typing '9' gives "1" + "9" + "5" =
                // "195".
                string str = string.Empty;
                if (_hostTextbox.Text.Length > 0)
                {
                    //开始位置之前的部分
                    str = _hostTextbox.Text.Substring(0, _hostTextbox.SelectionStart);
                }
                //当前输入的按键
                str += e.KeyChar.ToString();

                //后面的部分
                if (_hostTextbox.SelectionStart + _hostTextbox.SelectionLength < _hostTextbox.Text.Length)
                {
                    str += _hostTextbox.Text.Substring(
                        _hostTextbox.SelectionStart + _hostTextbox.SelectionLength//开始位置+选择长度
                        );
                }

                // A lone "-" fails because Int32.Parse rejects it, so a minus cannot be typed into
                // an empty box. Typing the digits first and then inserting the minus in front
                // works: "5" becomes "-5".
                if (!CheckValid(str))
                {
                    e.Handled = true;//不会加在文本框上
                }
            }
            catch
            {
                // Any exception in the filter leaves the box at "0" rather than at a partial edit.
                _hostTextbox.Text = "0";
            }
        }

        /// <summary>
        /// 整数框UP时发生
        /// </summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void _hostTextbox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Empty text also fails, because Int32.Parse rejects an empty string. Deleting every
            // digit therefore restores "0", selected, so the next digit typed replaces it.
            if (!CheckValid(_hostTextbox.Text))
            {
                _hostTextbox.Text = "0";
                _hostTextbox.SelectAll();
            }
            _strText = _hostTextbox.Text;
            // The text is valid at this point, either checked above or just reset to "0", so
            // parsing here yields the value shown.
            number = System.Int32.Parse(_strText);
        }

        /// <summary>
        /// 确认一个字符串，如“123”，是否为一个有效的整数（没有超出最大值和最小值）
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public bool CheckValid(string s)
        {
            // The pattern allows an optional sign and any number of digits, including none. The
            // empty and sign-only cases are rejected by the parse below.
            if (!System.Text.RegularExpressions.Regex.IsMatch(s, "(^[-+]?[0-9]*$)")) //如果有其它的不是数字？不能匹配，是数字的情况下可以匹配
            {
                return false;
            }

            int newvalue = minvalue;
            try
            {
                // Overflowing text such as "99999999999" throws here and is reported as invalid
                // rather than clamped.
                newvalue = System.Int32.Parse(s);
            }
            catch
            {
                return false;
            }

            if (newvalue < minvalue || newvalue > maxvalue)
            {
                return false;
            }

            return true;
        }

    }
}
