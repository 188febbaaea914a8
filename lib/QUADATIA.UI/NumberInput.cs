using System.Windows.Forms;

namespace QUADATIA.UI
{
    /// <summary>
    /// 数字类型的输入框约束 
    /// </summary>
    public class NumberInput
    {
        private double _number=0;
        private string _strText = "";
        private TextBox _hostTextbox = null;
        private bool _isContainLittleDot = false;
        public double Number 
        {
            get { return _number; }
            set 
            {
                _number = value;
                // Always formatted with six decimals. This also rewrites the host text box.
                _strText = _number.ToString("f6");
                if ( _hostTextbox !=null )
                {
                    _hostTextbox.Text = _strText;
                }                
            } 
        }

        public string strText
        {
            get { return _strText; }
            set 
            {
                if (value==null || value.Length==0)
                {
                    _strText = "";
                    _number = 0;
                }
                else
                {
                    #region 设置约束
                    // Accepts an optional minus, at least one digit, and an optional dot with
                    // further digits, so "1." and "-3.25" pass while ".5" fails; a lone "-" passes too.
                    System.Text.RegularExpressions.Regex rf = new System.Text.RegularExpressions.Regex(@"^-?[0-9]+(\.)?([0-9])*?$");  //判断是否符合要求
                    if (rf.IsMatch(value) || value == "-")    //如果输入内容正确
                    {
                        _strText = value;
                        // A lone "-" is taken as 0 so it can be typed as the start of a number.
                        if (_strText == "-")
                        {
                            _number = 0;
                        }
                        else
                        {
                            _number = double.Parse(_strText);
                        }
                    }
                    else
                    {
                        // Invalid text clears both the text and the number.
                        _strText = "";
                        _number = 0;
                    }
                    #endregion        
                }

                if ( _hostTextbox !=null )
                {
                    _hostTextbox.Text = _strText;
                }               
            }
        }

        public void Regist(TextBox hostTextbox)
        {
            _hostTextbox = hostTextbox;
            // Applies the current box text through the validating setter before the key handlers
            // are attached.
            strText = _hostTextbox.Text;
            _isContainLittleDot = false;  //小数点只能输入一个            
            _hostTextbox.KeyPress += new KeyPressEventHandler(_hostTextbox_KeyPress);
            _hostTextbox.KeyUp += new KeyEventHandler(_hostTextbox_KeyUp);
        }

        public void UnRegist()
        {
            if (_hostTextbox == null)
                return;
            _hostTextbox.KeyPress -= new KeyPressEventHandler(_hostTextbox_KeyPress);
            _hostTextbox.KeyUp -= new KeyEventHandler(_hostTextbox_KeyUp);
            _hostTextbox = null;
        }

        void _hostTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_hostTextbox.ReadOnly == true)
            {
                e.Handled = true;
                return;
            }
            // Backspace is always allowed.
            if (e.KeyChar == 8)
            {
                return;
            }
            #region
            // Control characters 22, 24 and 3 are passed through unchanged.
            if ((int)e.KeyChar == 22)
            {
                return;
            }
            if ((int)e.KeyChar == 24)
            {
                return;
            }
            if ((int)e.KeyChar == 3)
            {
                return;
            }
            string str = _hostTextbox.Text;
            // Only the text shape "digits, dot, zeros" counts as already holding a dot. Text like
            // "1.5" does not match, so a second dot can still be typed there.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^-?[0-9]+(\.)(0)*?$");
            if (r.IsMatch(str))
            {
                _isContainLittleDot = true;
            }
            else
            {
                _isContainLittleDot = false;
            }
            char cDot = '.';
            if (!char.IsNumber(e.KeyChar))
            {
                if (cDot == e.KeyChar)  //按了小数点
                {
                    if (_isContainLittleDot == true)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        _isContainLittleDot = true;
                    }
                }
                else
                    if (e.KeyChar == 45)  //按了负号
                    {

                        // A minus is allowed only at the caret's first position.
                        if ( _hostTextbox.SelectionStart > 0)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                        if (e.KeyChar == 8)
                        {
                            return;
                        }
                        else
                        {
                            // Every other non-digit character is rejected.
                            e.Handled = true;
                        }
            }
            #endregion
        }

        void _hostTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs the typed text through the strText setter, which clears the box when the text
            // is invalid. The number is then parsed again, with a lone "-" read as 0.
            strText = _hostTextbox.Text;
            if (strText.Length > 0)
            {
                if (strText == "-")
                {
                    _number = 0;
                    return;
                }
                _number = double.Parse(strText);   
                 
            }
            else
            {
                _number = 0;
            }
        }
    }
}
