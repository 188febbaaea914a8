/*
 * Keeps a longitude as a signed angle in radians and in degrees, together with a fixed-width text
 * of the form DDD:MM:SS.SSSSS followed by a hemisphere letter, and can drive a WinForms TextBox
 * that edits that text in place. The longRadian, longAngle and strText setters each recompute all
 * three values, then copy the text into the registered box if there is one. Regist must be called
 * before typing has any effect. It attaches key handlers that overwrite characters in place rather
 * than insert them, so the text keeps a fixed length. On each key release the handlers re-derive
 * the degree and radian values from the box text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QUADATIA.UI
{
    /// <summary>
    /// 经度输入控件.
    /// </summary>
    public partial class LongitudeInput
    {
        /// <summary>
        /// Signed radians; the setters and the KeyUp handler keep it in step with m_Angle.
        /// </summary>
        private double m_Radian;
        /// <summary>
        /// Signed degrees; west is negative.
        /// </summary>
        private double m_Angle;
        /// <summary>
        /// Null until Regist and again after UnRegist; every write to the box first checks it.
        /// </summary>
        private TextBox m_hostTextbox;

        /// <summary>
        /// 获取或设置弧度经度值(东经为正，西经为负).
        /// </summary>
        public double longRadian
        {
            get { return m_Radian; }

            set
            {
                // Wraps the input into [-π, π] by whole turns, so 4 rad becomes 4 - 2π ≈ -2.283
                // rad and is shown as west.
                while (value > Math.PI)
                {
                    value -= 2 * Math.PI;
                }
                while (value < -Math.PI)
                {
                    value += 2 * Math.PI;
                }

                m_Radian = value;
                // The 1e-9 degree nudge goes into the stored m_Angle too, so the getter returns
                // the nudged value. It is added before the integer casts below cut off the degree
                // and minute fields.
                m_Angle = m_Radian * 180.0 / Math.PI + 0.000000001;
                double dvalue = Math.Abs(m_Angle);

                int iDegree = (int)dvalue;
                // Example: 120.5° gives iDegree 120 and iMinute 30, and dSecond is near 0, so the
                // text is "120:30:00.00000E".
                int iMinute = (int)((dvalue - iDegree) * 60);
                double dSecond = (dvalue - iDegree - (double)iMinute / 60) * 3600;

                // The hemisphere is chosen from the wrapped value; exactly zero counts as east.
                if (value < 0)
                {
                    m_strText = iDegree.ToString("000") + ":" + iMinute.ToString("00") + ":" + dSecond.ToString("00.00000") + "W";
                }
                else
                {
                    m_strText = iDegree.ToString("000") + ":" + iMinute.ToString("00") + ":" + dSecond.ToString("00.00000") + "E";
                }

                if (m_hostTextbox != null)
                {
                    m_hostTextbox.Text = m_strText;
                }
            }
        }

        /// <summary>
        /// 获取或设置度数经度值(东经为正，西经为负).
        /// </summary>
        public double longAngle
        {
            get { return m_Angle; }

            // Unlike longRadian, this setter rejects values outside ±180 instead of wrapping them.
            // The nudge is applied only to the local copy, so m_Angle keeps the exact input.
            set
            {
                if (value > 180 || value < -180)
                {
                    throw (new Exception("经度范围超定义域！"));
                }
                this.m_Angle = value;
                this.m_Radian = value * Math.PI / 180;

                double dValue = value;
                if (value < 0) dValue = -value;
                dValue += 0.000000001;

                int iDegree = (int)dValue;
                int iMinute = (int)((dValue - iDegree) * 60);
                double dSecond = (dValue - iDegree - (double)iMinute / 60) * 3600;

                // Example: -75.25 gives dValue 75.25, which becomes "075:15:00.00000W".
                if (value < 0)
                {
                    m_strText = iDegree.ToString("000") + ":" + iMinute.ToString("00") + ":" + dSecond.ToString("00.00000") + "W";
                }
                else
                {
                    m_strText = iDegree.ToString("000") + ":" + iMinute.ToString("00") + ":" + dSecond.ToString("00.00000") + "E";
                }

                if (m_hostTextbox != null)
                {
                    m_hostTextbox.Text = m_strText;
                }
            }
        }

        /// <summary>
        /// 获取或设置经度内部字符串.
        /// </summary>
        public string strText
        {
            get
            {
                return m_strText;
            }
            set
            {
                // Null or empty text resets all three values to strZeroDeg and zero.
                if (value == null || value.Length == 0)
                {
                    this.m_strText = strZeroDeg;
                    this.m_Angle = 0;
                    this.m_Radian = 0;
                }
                else
                {
                    // The length is the registered box's MaxLength, or 16, the one Regist gives,
                    // before a box is registered. The branches below re-shape the fixed-length text
                    // after an overflow or a shortfall. They look at the first character and at
                    // whether the last one is the hemisphere letter.
                    int maxLength = m_hostTextbox != null ? m_hostTextbox.MaxLength : 16;
                    // Example of an overflow with a letter at the end: "0120:30:00.00000E" (17
                    // chars) starts with '0', so the first character is dropped and the last is
                    // kept, giving the 16-char "120:30:00.00000E".
                    if (value.Length >= maxLength)
                    {
                        if (value.Substring(value.Length - 1).Equals("W") ||
                            value.Substring(value.Length - 1).Equals("w") ||
                            value.Substring(value.Length - 1).Equals("E") ||
                            value.Substring(value.Length - 1).Equals("e"))
                        // 如果最后一个字符是W或E，则保留最后一个字符；
                        {
                            if (value.Substring(0, 1).Equals("0") ||
                                value.Substring(0, 1).Equals("1") ||
                                value.Substring(0, 1).Equals("2"))
                            // 如果第一个字符是0,1,2，则从最后一位逆向删除字符（因是固定长度，故从最后删除一个相当于从前面向后删除）
                            {
                                value = value.Substring(1, maxLength - 1) + value.Substring(value.Length - 1);
                            }
                            else
                            // 否则从最后一位逆向删除字符
                            {
                                value = value.Substring(0, maxLength - 1) + value.Substring(value.Length - 1);
                            }
                        }
                        else
                        // 最后一个字符不是W或E，由于此时输入串已经溢出，所以不再保留最后一个字符；
                        {
                            // When the last character is not a letter, the typed digit has pushed
                            // it out. Keeping maxLength-1 characters and appending "0" or "W"
                            // restores the full length.
                            if (value.Substring(0, 1).Equals("0") ||
                                value.Substring(0, 1).Equals("1"))
                            // 如果第一个字符0或1，则需从开头删除一位，并在末尾追加0
                            {
                                value = value.Substring(1, maxLength - 1) + "0";
                            }
                            else if (value.Substring(0, 1).Equals("2"))
                            // 如果第一个字符 2,则从开头删除一位，并在末尾追加W
                            {
                                value = value.Substring(1, maxLength - 1) + "W";
                            }
                            else
                            // 否则从最后一位逆向删除字符
                            {
                                value = value.Substring(0, maxLength - 1) + "W";
                            }
                        }
                    }
                    else
                    // 字符长度不足最大限制溢出，则末尾追加字符
                    {
                        // A short string is padded back only when it ends in a digit; if it
                        // already ends in a letter, only the leading 0, 1 or 2 is removed.
                        if (value.Substring(value.Length - 1).Equals("W") ||
                            value.Substring(value.Length - 1).Equals("w") ||
                            value.Substring(value.Length - 1).Equals("E") ||
                            value.Substring(value.Length - 1).Equals("e"))
                        // 如果最后一个字符是W或E，则保留最后一个字符
                        {
                            if (value.Substring(0, 1).Equals("0") ||
                                value.Substring(0, 1).Equals("1") ||
                                value.Substring(0, 1).Equals("2"))
                            // 如果第一个字符是0,1,2，则删除首位字符
                            {
                                value = value.Substring(1);
                            }
                        }
                        else
                        // 最后一个字符不是W或E，表示刚输入的字符是数字，因无溢出，则在末尾追加字符
                        {
                            if (value.Substring(0, 1).Equals("0") ||
                                value.Substring(0, 1).Equals("1"))
                            // 如果第一个字符0或1，则追加0再删除首位字符
                            {
                                value = value.Substring(1) + "0";
                            }
                            else if (value.Substring(0, 1).Equals("2"))
                            // 如果第一个字符 2,则追加W再删除首位字符
                            {
                                value = value.Substring(1) + "W";
                            }
                            else
                            // 否则追加W
                            {
                                value = value + "W";
                            }
                        }
                    }

                    // The pattern is anchored only at the start. It needs a degree field of
                    // 100–179, 0dd or two digits, then two ":NN" groups of 00–59. Anything after
                    // the second group, such as the seconds fraction or the letter, is not checked
                    // here.
                    Regex rexLon = new Regex(@"^(((1[0-7]\d)|(0\d\d)|(\d\d))(:([0-5]\d)){2})");

                    // 如符合则赋值
                    string strKeyin = value.Substring(0, value.Length - 1);
                    strKeyin = strKeyin.Trim(':');

                    if (rexLon.IsMatch(value))
                    {
                        double dblDeg, dblMin, dblSec;
                        string[] arrData = new string[3];
                        arrData = strKeyin.Split(':');

                        // Missing minute or second fields count as zero. The seconds field keeps
                        // its fraction, and double.Parse reads it with the current culture's
                        // decimal separator.
                        switch (arrData.Length)
                        {
                            case 3:
                                dblDeg = double.Parse(arrData[0]);
                                dblMin = double.Parse(arrData[1]);
                                dblSec = double.Parse(arrData[2]);
                                break;
                            case 2:
                                dblDeg = double.Parse(arrData[0]);
                                dblMin = double.Parse(arrData[1]);
                                dblSec = 0;
                                break;
                            case 1:
                                dblDeg = double.Parse(arrData[0]);
                                dblMin = 0;
                                dblSec = 0;
                                break;
                            default:
                                dblDeg = 0;
                                dblMin = 0;
                                dblSec = 0;
                                break;
                        }

                        // The display text is rebuilt from the parsed numbers in the box's
                        // DDD:MM:SS.SSSSS layout and keeps the original last character as the
                        // hemisphere letter.
                        this.m_strText = dblDeg.ToString("000") + ":" + dblMin.ToString("00") + ":" + dblSec.ToString("00.00000") + value.Substring(value.Length - 1);
                        // Example: "120:30:36.00000W" gives 120 + 30/60 + 36/3600 = 120.51°, and
                        // the sign is then flipped for W.
                        this.m_Angle = dblDeg + dblMin / 60 + dblSec / 3600;
                        this.m_Radian = this.m_Angle / 180 * Math.PI;

                        // Only an upper-case W flips the sign. The text above keeps the last
                        // character as it was typed, in whatever case.
                        if (value.Substring(value.Length - 1).Equals("W"))
                        // 如果最后一个字符是W，则取负值
                        {
                            m_Angle = -m_Angle;
                            m_Radian = -m_Radian;
                        }
                    }
                    else
                    // 不符合条件则赋默认值
                    {
                        // Text that fails the pattern resets everything to strZeroDeg and zero,
                        // rather than keeping the previous value.
                        this.m_strText = strZeroDeg;
                        this.m_Angle = 0;
                        this.m_Radian = 0;
                    }
                }

                if (m_hostTextbox != null)
                {
                    m_hostTextbox.Text = m_strText;
                }
            }
        }

        /// <summary>
        /// Starts as strZeroDeg, matching the initial zero angle and radian fields.
        /// </summary>
        string m_strText = strZeroDeg;

        /// <summary>
        /// 注册指定Textbox.
        /// </summary>
        /// <param name="hostTextbox">指定的TEXTBOX.</param>
        public void Regist(TextBox hostTextbox)
        {
            this.m_hostTextbox = hostTextbox;

            // MaxLength is set before the text is pushed through strText, because that setter
            // reads the box's MaxLength to decide how to reshape it.
            m_hostTextbox.MaxLength = 16;
            this.strText = m_hostTextbox.Text;

            m_hostTextbox.KeyDown += new KeyEventHandler(KeyDown);
            m_hostTextbox.KeyPress += new KeyPressEventHandler(KeyPress);
            m_hostTextbox.KeyUp +=new KeyEventHandler(m_hostTextbox_KeyUp);

        }

        /// <summary>
        /// 反注册当前Textbox.
        /// </summary>
        public void UnRegist()
        {
            if (m_hostTextbox == null) return;

            // A new delegate with the same target and method compares equal, so these lines remove
            // the handlers that Regist added.
            m_hostTextbox.KeyDown -= new KeyEventHandler(KeyDown);
            m_hostTextbox.KeyPress -= new KeyPressEventHandler(KeyPress);
            m_hostTextbox.KeyUp -= new KeyEventHandler(m_hostTextbox_KeyUp);

            // 32767 is the standard TextBox default for MaxLength.
            m_hostTextbox.MaxLength = 32767;
            m_hostTextbox = null;
        }

        void KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Delete is swallowed so the fixed-width text cannot shrink. KeyData includes
            // modifiers, so combinations such as Shift+Delete are not matched.
            if (e.KeyData == Keys.Delete) e.Handled = true;
        }

        /// <summary>
        /// 键盘事件，监控是否有误输入.
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">PRESS事件。</param>
        void KeyPress(object sender, KeyPressEventArgs e)
        {
            // A read-only box takes no input at all.
            if (m_hostTextbox.ReadOnly)
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == 22 || e.KeyChar == 3)    // Ctrl+V, Ctrl+C;
            {
                return;
            }
            else if (m_hostTextbox.SelectionLength > 0)
            {
                // The selection is collapsed so the typed character overwrites one position
                // instead of replacing a whole range.
                m_hostTextbox.SelectionLength = 0;
            }

            string beforeChangeString = m_hostTextbox.Text;
            int nSelectionStart = m_hostTextbox.SelectionStart;

            if (e.KeyChar != '\b')  //如果KEY不为BackSpace
            {
                if (Char.IsNumber(e.KeyChar))
                {
                    if (nSelectionStart < m_hostTextbox.MaxLength - 1)
                    {
                        // Positions 3, 6 and 9 hold the two colons and the decimal point, so the
                        // caret skips past them onto the next digit.
                        if (nSelectionStart == 3 || nSelectionStart == 6 || nSelectionStart == 9) nSelectionStart++;
                        string strIn = beforeChangeString.Substring(0, nSelectionStart) + e.KeyChar + beforeChangeString.Substring(nSelectionStart + 1);

                        if (Regex.IsMatch(strIn, @"^(([0][0-9][0-9])|((1[0-7]{1}[0-9]{1})|(2[0]{1}[0-9]{1})))((:[0-5][0-9])|(::))((:[0-5][0-9])|(::))((\.[0-9]{0,3}[1-9]{1})|((\.[0-9]{0,5}))|(\.0)|(\.))([EW])"))
                        {
                            // When the overwritten text is accepted, the character at the caret is
                            // removed and the keystroke is left unhandled. The TextBox then
                            // inserts the digit there, so the net effect is an overwrite at the
                            // same length.
                            beforeChangeString = beforeChangeString.Remove(nSelectionStart, 1);
                            m_hostTextbox.Text = beforeChangeString;
                            m_hostTextbox.SelectionStart = nSelectionStart;
                        }
                        else
                        {
                            // Rejected input that matches this second pattern resets the box to
                            // strZeroDeg, with the caret at 2. Either way, the key is swallowed.
                            if (Regex.IsMatch(strIn, @"^(((1[0-7]\d)|(0\d\d)|(\d\d))(:([0-5]\d)){2})\.(\d[0-9]{0,3}[1-9]{1})[EW]$"))
                            {
                                m_hostTextbox.Text = strZeroDeg;
                                m_hostTextbox.SelectionStart = 2;
                            }
                            e.Handled = true;//没通过，所以拦截用户输入
                        }
                        return;
                    }
                }
                else if (nSelectionStart == m_hostTextbox.MaxLength - 1)  //如果输入键是W或E
                {
                    // Only the last position, just before the letter, accepts a hemisphere letter.
                    // It replaces the tail in upper case and moves the caret to the end.
                    if (e.KeyChar.ToString().Equals("W") ||
                        e.KeyChar.ToString().Equals("w") ||
                        e.KeyChar.ToString().Equals("E") ||
                        e.KeyChar.ToString().Equals("e"))
                    {
                        m_hostTextbox.Text = beforeChangeString.Substring(0, nSelectionStart) + e.KeyChar.ToString().ToUpper();
                        m_hostTextbox.SelectionStart = nSelectionStart + 1;
                        e.Handled = true;
                        return;
                    }
                }
            }
            else //如果KEY为BackSpace
            {
                // Backspace at the very end only moves the caret before the letter, so the letter
                // is never erased.
                if (nSelectionStart == m_hostTextbox.MaxLength)
                {
                    m_hostTextbox.SelectionStart = m_hostTextbox.MaxLength - 1;
                    e.Handled = true;
                    return;
                }
                else if (nSelectionStart > 0)
                {
                    // 如果光标在分、秒、小数前，往后退一位
                    if (nSelectionStart == 4)
                    {
                        // When the caret is right after a separator, it moves before the separator
                        // so the digit in front of it is zeroed, not the separator.
                        nSelectionStart = 3;
                    }
                    else if (nSelectionStart == 7)
                    {
                        nSelectionStart = 6;
                    }
                    else if (nSelectionStart == 10)
                    {
                        nSelectionStart = 9;
                    }

                    // 在光标位置插入0
                    beforeChangeString = beforeChangeString.Insert(nSelectionStart, "0");
                    m_hostTextbox.Text = beforeChangeString;
                    m_hostTextbox.SelectionStart = nSelectionStart;
                }
            }
        }

        /// <summary>
        /// Runs after every key release, so the numeric values follow the box text, including text
        /// changed by a paste.
        /// </summary>
        void m_hostTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            // 最后从字符串换算出经度弧度
            m_strText = m_hostTextbox.Text;
            string[] arrData = new string[3];
            // The hemisphere letter is dropped and the rest is split on ':'. Only exactly three
            // numeric fields are taken, and anything else (for example a paste) resets the value
            // to zero. double.TryParse uses the current culture's decimal separator.
            arrData = m_strText.Length > 0 ? m_strText.Substring(0, m_strText.Length - 1).Split(':') : new string[0];
            double dblDeg, dblMin, dblSec;
            if (arrData.Length != 3 || !double.TryParse(arrData[0], out dblDeg) || !double.TryParse(arrData[1], out dblMin) || !double.TryParse(arrData[2], out dblSec))
            {
                // On a parse failure m_strText is reset, but the box text is not rewritten here.
                dblSec = dblMin = dblDeg = 0.0;
                m_strText = strZeroDeg;
            }
            this.m_Angle = dblDeg + dblMin / 60 + dblSec / 3600;
            this.m_Radian = this.m_Angle / 180 * Math.PI;

            // As in strText, only an upper-case final W makes the value west, i.e. negative.
            if (m_strText.Substring(m_strText.Length - 1).Equals("W"))
            {
                m_Angle = -m_Angle;
                m_Radian = -m_Radian;
            }
        }
    }
}
