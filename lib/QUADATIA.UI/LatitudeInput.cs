/*
 * Keeps one latitude in three matching forms (radians, signed degrees and a "DD:MM:SS" string
 * ending in N or S) and can drive a registered WinForms TextBox as a fixed-width overtype editor
 * for it. Each of the three property setters works out the other two forms from its own input and
 * then writes the string into the registered box, if there is one. Regist fixes the box at nine
 * characters, runs its current text through strText, and hooks the key events. KeyPress edits the
 * box text in place, and KeyUp parses whatever the box then holds back into the numeric fields.
 * South is negative in both numeric forms.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QUADATIA.UI
{
    /// <summary>
    /// 纬度度分秒输入辅助类
    /// </summary>
    public class LatitudeInput
    {
        /// <summary>
        /// 纬度弧度值
        /// </summary>
        public double latRadian
        {
            // Brings the input into [-π/2, π/2] by adding or subtracting π as many times as
            // needed. For example, 2.0 becomes 2.0 − 3.1416 = −1.1416. A value of exactly ±π/2 is
            // kept as it is.
            set
            {
                //设置纬度弧度值
                while (value > Math.PI / 2)
                {
                    value -= Math.PI;
                }
                while (value < -Math.PI / 2)
                {
                    value += Math.PI;
                }
                mLatRadian = value;
                //同时设置纬度角度和度分秒
                mLatAngle = mLatRadian * 180 / Math.PI+0.000000001;
                double temp = mLatAngle;
                if (mLatAngle < 0)
                {
                    temp = -mLatAngle;
                }
                int du = (int)temp;
                int fen = (int)((temp - du) * 60);
                // Worked example: π/6 gives about 30.000000001 degrees, so du = 30, fen = 0 and
                // miao ≈ 0.0000036, and the text is "30:00:00N". Seconds are truncated, not
                // rounded.
                double miao = (temp - du - fen / 60.0) * 3600;
                // The hemisphere letter comes from the sign of the radian value, while the degree,
                // minute and second figures come from the absolute value.
                // The string is kept as it is built, in the box's own "DD:MM:SS" form with its
                // leading zeros, and shown in the host below; the value set is kept whole, not the
                // shown whole seconds.
                if (value < 0)
                {
                    mStrLat = du.ToString("00") + ":" + fen.ToString("00") + ":" + ((int)miao).ToString("00") + "S";
                }
                else
                {
                    mStrLat = du.ToString("00") + ":" + fen.ToString("00") + ":" + ((int)miao).ToString("00") + "N";
                }
                mLatRadian = value;
                mLatAngle = value * 180 / Math.PI;
                if (mHostTextbox != null)
                {
                    mHostTextbox.Text = strText;
                }
            }
            get
            {
                return mLatRadian;
            }
        }
        /// <summary>
        /// 纬度角度值
        /// </summary>
        public double latAngle
        {
            set
            {
                // The bounds ±90 are themselves allowed. When the exception is thrown, no field is
                // changed.
                if (value > 90 || value < -90)
                {
                    throw new Exception("角度不在正负九十度之间!");
                }
                else
                {
                    double temp = value;
                    if (value < 0) { temp = -value; }
                    temp += 0.000000001;
                    int du = (int)temp;
                    int fen = (int)((temp - du) * 60);
                    // Examples: 45.5 splits into 45, 30 and about 0, giving "45:30:00N". −12.25 is
                    // split as 12.25 and gives "12:15:00S".
                    double miao = (temp - du - fen / 60.0) * 3600;
                    if (value < 0)
                    {
                        mStrLat = du.ToString("00") + ":" + fen.ToString("00") + ":" + ((int)miao).ToString("00") + "S";
                    }
                    else
                    {
                        mStrLat = du.ToString("00") + ":" + fen.ToString("00") + ":" + ((int)miao).ToString("00") + "N";
                    }
                    mLatAngle = value;
                    // Unlike latRadian, this setter does no wrapping. The radians come straight
                    // from the checked angle.
                    mLatRadian = value * Math.PI / 180;
                    if (mHostTextbox != null)
                    {
                        mHostTextbox.Text = strText;
                    }
                   
                }
            }
            get { return mLatAngle; }

        }
        /// <summary>
        /// 纬度字符串
        /// </summary>
        public string strText
        {
            set
            {
                if (value == null || value.Length == 0)
                {
                    // An empty or null input stores "00:00:00N", as does an input that fails the
                    // pattern.
                    mStrLat = "00:00:00N";
                    mLatAngle = 0;
                    mLatRadian = 0;
                    if (mHostTextbox != null)
                    {
                        mHostTextbox.Text = strText;
                    }
                    return;
                }
                //检查输入文本
                // Before a box is registered, the length is that of the registered box, 9.
                int maxLength = mHostTextbox != null ? mHostTextbox.MaxLength : 9;
                // Input as long as the box or longer is cut to nine characters. The direction
                // letter is kept or added, and a leading 0, S or N is dropped.
                if (value.Length >=maxLength)
                {
                    //将尾加上的方向字符判断拿出来
                    if (value.Substring(value.Length - 1).Equals("S") || value.Substring(value.Length - 1).Equals("N") || value.Substring(value.Length - 1).Equals("s") || value.Substring(value.Length - 1).Equals("n"))
                    {
                        if (value.Substring(0, 1).Equals("0") || value.Substring(0, 1).Equals("S") || value.Substring(0, 1).Equals("N"))
                        {
                            // Example: "012:30:00N" (10 characters) loses its leading '0'. The
                            // next eight characters "12:30:00" are kept and the last character is
                            // added back, giving "12:30:00N". Anything between those eight and the
                            // final letter is thrown away.
                            value = value.Substring(1, maxLength - 1) + value.Substring(value.Length - 1);
                        }
                        else
                        {
                            value = value.Substring(0, maxLength - 1) + value.Substring(value.Length - 1);
                        }
                    }
                    else
                    {
                        // With no trailing letter, a leading S or N becomes the direction. A
                        // leading 0 is dropped and N is used. For example, "S12:30:00X…" starts
                        // with "12:30:00" followed by S.
                        if (value.Substring(0, 1).Equals("0") || value.Substring(0, 1).Equals("N"))
                        {
                            value = value.Substring(1, maxLength - 1) + "N";
                        }
                        else if (value.Substring(0, 1).Equals("S"))
                        {
                            value = value.Substring(1, maxLength - 1) + "S";
                        }
                        else
                        {
                            value = value.Substring(0, maxLength - 1) + "N";
                        }
                    }
                }
                else
                {
                    if (value.Substring(value.Length - 1).Equals("S") || value.Substring(value.Length - 1).Equals("N") || value.Substring(value.Length - 1).Equals("s") || value.Substring(value.Length - 1).Equals("n"))
                    {
                        if (value.Substring(0, 1).Equals("S") || value.Substring(0, 1).Equals("N") || value.Substring(0, 1).Equals("0"))
                        {
                            value = value.Substring(1);
                        }
                    }
                    else
                    {
                        // Short input with no trailing letter gets its leading S (either case) or
                        // N moved to the end, or N added. So "12:30:00" becomes "12:30:00N".
                        if (value.Substring(0, 1).Equals("S") || value.Substring(0, 1).Equals("s"))
                        {
                            value = value.Substring(1) + "S";
                        }
                        else if (value.Substring(0, 1).Equals("N"))
                        {
                            value = value.Substring(1) + "N";
                        }
                        else
                        {
                            value = value + "N";
                        }
                    }
                }
                //然后判断输入的格式是否有效;
                Regex reg = new Regex("^[0-8][0-9]:[0-5][0-9]:[0-5][0-9][SN]$");
                string content = value.Substring(0, value.Length - 1);
                // The final letter and any colons at either end are removed before the text is
                // split into fields.
                content = content.Trim(':');
                if (reg.IsMatch(value))
                {
                    //获取度分秒
                    string[] temp = new string[3];
                    temp = content.Split(':');
                    Double du;
                    Double fen;
                    Double miao;
                    switch (temp.Length)
                    {
                        case 0://没有找到
                            du = 0;
                            fen = 0;
                            miao = 0;
                            break;
                        case 1://找到1个
                            du = Double.Parse(temp[0]);
                            fen = 0;
                            miao = 0;
                            break;
                        case 2://找到2个
                            du = Double.Parse(temp[0]);
                            fen = Double.Parse(temp[1]);
                            miao = 0;
                            break;
                        case 3://找到3个
                            du = Double.Parse(temp[0]);
                            fen = Double.Parse(temp[1]);
                            miao = Double.Parse(temp[2]);
                            break;
                        default:
                            du = 0;
                            fen = 0;
                            miao = 0;
                            break;
                    }
                    // The string is rebuilt with two digits per field and the direction letter
                    // from the input.
                    mStrLat = du.ToString("00") + ":" + fen.ToString("00") + ":" + miao.ToString("00") + value.Substring(value.Length - 1);
                    // The fields are doubles, so the divisions keep their fractions. For example,
                    // "45:30:36S" gives 45 + 30/60 + 36/3600 = 45.51 degrees. The S below turns
                    // this into −45.51 degrees, about −0.7943 radians.
                    mLatAngle = du + fen / 60 + miao / 3600;
                    mLatRadian = mLatAngle / 180 * Math.PI;

                    if (value.Substring(value.Length - 1).Equals("S"))
                    {
                        mLatAngle = -mLatAngle;
                        mLatRadian = -mLatRadian;
                    }
                }
                else
                {
                    // Text that fails the pattern stores zero north. The box is then overwritten
                    // with "00:00:00N" below.
                    mStrLat = "00:00:00N";
                    mLatAngle = 0;
                    mLatRadian = 0;
                }
                if (mHostTextbox != null)
                {
                    mHostTextbox.Text = strText;
                }
            }
            get
            {
                return mStrLat;
            }
        }

        #region 成员变量
        private string mStrLat = "00:00:00N";
        private double mLatRadian = 0.0;
        private double mLatAngle = 0.0;
        private TextBox mHostTextbox = null;

        #endregion

        /// <summary>
        /// 注册文本输入框
        /// </summary>
        /// <param name="hostTextbox"></param>
        public void Regist(TextBox hostTextbox)
        {
            // One instance serves one box. A later Regist replaces the stored box.
            mHostTextbox = hostTextbox;
            // A MaxLength of 9, the length of "DD:MM:SSN", decides the overflow trimming in
            // strText and the end-of-text checks in KeyPress, and keeps the box from growing.
            mHostTextbox.MaxLength = 9;
            // This runs before the handlers are attached. The box's current text is normalized, or
            // reset, and written back straight away.
            strText = mHostTextbox.Text;

            mHostTextbox.KeyDown += new KeyEventHandler(On_HostTextbox_KeyDown);
            mHostTextbox.KeyPress += new KeyPressEventHandler(On_HostTextbox_KeyPress);
            mHostTextbox.KeyUp += new KeyEventHandler(On_HostTextbox_KeyUp);
        }
        /// <summary>
        /// 反注册文本输入框
        /// </summary>
        public void UnRegist()
        {
            if (mHostTextbox == null) { return; }
            // Removing freshly built delegates works because delegates for the same method on the
            // same instance compare equal.
            mHostTextbox.KeyDown -= new KeyEventHandler(On_HostTextbox_KeyDown);
            mHostTextbox.KeyPress -= new KeyPressEventHandler(On_HostTextbox_KeyPress);
            mHostTextbox.KeyUp -= new KeyEventHandler(On_HostTextbox_KeyUp);

            // This puts back the TextBox default length limit.
            mHostTextbox.MaxLength = 32767;
            mHostTextbox = null;
        }
        private void On_HostTextbox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equals Keys.Delete only when no modifier key is held, so Delete with a
            // modifier is not marked handled here.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void On_HostTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A read-only box takes no key at all through this handler.
            if (mHostTextbox.ReadOnly)
            {
                e.Handled = true;
                return;
            }
            // The control characters with codes 22 and 3 are passed on without any handling here.
            if (e.KeyChar == 22 || e.KeyChar == 3)
            {
                return;
            }
            // Any selection is cleared, so an edit affects only the one character at the caret.
            if (mHostTextbox.SelectionLength > 0)//如果选中了文本,则自动取消
            {
                mHostTextbox.SelectionLength = 0;
            }
            string strText = mHostTextbox.Text;
            int iStart = mHostTextbox.SelectionStart;
            if (e.KeyChar != 8)
            {
                if (Char.IsNumber(e.KeyChar))//只允许输入数字
                {
                    if (iStart < mHostTextbox.MaxLength - 1)
                    {
                        // Positions 2 and 5 hold the colons. A digit typed there moves one place
                        // right and goes into the next field.
                        if (iStart == 2 || iStart == 5 || iStart == 8)
                        {
                            iStart++;
                        }
                        // Builds the text as it would be if the typed digit replaced the character
                        // at the caret.
                        string strTestText = strText.Substring(0, iStart) + e.KeyChar.ToString() + strText.Substring(iStart + 1);
                        string strCheck = @"^[0-8][0-9]:[0-5][0-9]:[0-5][0-9][SN]$";
                        Regex reg = new Regex(strCheck);
                        if (!reg.IsMatch(strTestText))
                        {
                            //无效数值，判断是不是度分秒输入不对
                            string strMinute = @"^[0-8][6-9]:[0-9][0-9]:[0-9][0-9][SN]$";
                            Regex mReg = new Regex(strMinute);
                            // Example: in "17:30:00N" with the caret at 3, typing 7 gives
                            // "17:70:00N". That fails the main pattern but matches this one, so
                            // the box becomes "8:00:00N" with the caret after the 8. In every
                            // rejected case the key itself is dropped.
                            if (mReg.IsMatch(strTestText))
                            {
                                //如果输入范围有误, 则将度的第一位置为8
                                mHostTextbox.Text = "8:00:00N";
                                mHostTextbox.SelectionStart = 1;
                            }
                            e.Handled = true;
                            return;
                        }
                        else//有效数值，替换掉输入的字符
                        {
                            // For an accepted digit, the character under the caret is removed and
                            // the key is left unhandled, so the box inserts the typed digit there.
                            // For example, "12:30:00N" with the caret at 1 and the key 5 gives
                            // "15:30:00N".
                            strText = strText.Remove(iStart, 1);
                            mHostTextbox.Text = strText;
                            mHostTextbox.SelectionStart = iStart;
                            return;
                        }
                    }
                }
                else if (iStart == mHostTextbox.MaxLength - 1)//如果输入的是方向，则自动替换掉最后一位
                {
                    // At the last position only n, N, s or S is accepted. It replaces the
                    // direction letter in upper case.
                    if (e.KeyChar.ToString().Equals("n") || e.KeyChar.ToString().Equals("N") || e.KeyChar.ToString().Equals("s") || e.KeyChar.ToString().Equals("S"))
                    {
                        mHostTextbox.Text = strText.Substring(0, iStart) + e.KeyChar.ToString().ToUpper();
                        mHostTextbox.SelectionStart = iStart + 1;
                        e.Handled = true;
                        return;
                    }
                }
            }
            else//如果输入的是退格键，则自动替换掉上一位
            {
                // A backspace with the caret after the letter only moves the caret in front of the
                // letter, so the letter is never erased.
                if (iStart == mHostTextbox.MaxLength)
                {
                    mHostTextbox.SelectionStart = mHostTextbox.MaxLength - 1;
                    e.Handled = true;
                    return;
                }
                else if(iStart>0)
                {
                    // A caret just after a colon steps left, so the colon is not the character
                    // that gets erased.
                    if (iStart == 3)
                    {
                        iStart = 2;
                    } 
                    else if(iStart == 6)
                    {
                        iStart = 5;
                    }
                    else if (iStart == 9)
                    {
                        iStart = 8;
                    }
                    // A 0 is inserted and the key is left unhandled, so the box's own backspace
                    // then removes the character before the caret. For example, "12:30:00N" with
                    // the caret at 4 becomes "12:00:00N" with the caret at 3.
                    strText = strText.Insert(iStart, "0");
                    mHostTextbox.Text = strText;
                    mHostTextbox.SelectionStart = iStart;
                }
            }
        }
        private void On_HostTextbox_KeyUp(object sender, KeyEventArgs e)
        {
            // Syncs the numbers after every key release. It expects exactly two colons and three
            // numeric fields, otherwise (for example after a paste) the stored text resets to zero
            // north.
            mStrLat = mHostTextbox.Text;
            //获取度分秒
            string[] temp = new string[3];
            // The final letter is removed and the rest is split at the colons. An empty box gives
            // no fields, which leads to the reset below.
            temp = mStrLat.Length > 0 ? mStrLat.Substring(0, mStrLat.Length - 1).Split(':') : new string[0];
            Double du;
            Double fen;
            Double miao;
            if (temp.Length != 3 || !Double.TryParse(temp[0], out du) || !Double.TryParse(temp[1], out fen) || !Double.TryParse(temp[2], out miao))
            {
                du = 0;
                fen = 0;
                miao = 0;
                mStrLat = "00:00:00N";
            }
            // No range check is made here, so any three parseable fields are turned into numbers
            // as they are.
            mLatAngle = du + fen / 60 + miao / 3600;
            mLatRadian = mLatAngle / 180 * Math.PI;

            // The sign comes from an upper-case S only.
            if (mStrLat.Substring(mStrLat.Length - 1).Equals("S"))
            {
                mLatAngle = -mLatAngle;
                mLatRadian = -mLatRadian;
            }
        }
    }//class
}//namespace
