using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 按 InputType 约束输入的文本框。数值类输入由 QUADATIA.UI 的 NumberInput、IntNumberInput、
    /// AngleInput、LatitudeInput、LongitudeInput 挂接在本框上完成；data 是框中的数值
    /// （角度和经纬度为弧度），Min/Max 为数值范围，Sign 为是否允许负数，CaptionText 为
    /// 弹出输入板时的标题。
    /// </summary>
    public class QUADATIATextBox : TextBox
    {
        private InputType inputType = InputType.Text;
        private double min = int.MinValue;
        private double max = double.MaxValue;
        private bool sign = true;
        private string captionText = string.Empty;
        private double textData;

        private NumberInput numberInput;
        private IntNumberInput intInput;
        private AngleInput angleInput;
        private LatitudeInput latitudeInput;
        private LongitudeInput longitudeInput;

        public QUADATIATextBox()
        {
        }

        /// <summary>输入类型</summary>
        [DefaultValue(InputType.Text)]
        public InputType InputType
        {
            get { return inputType; }
            set
            {
                if (inputType == value && (value == InputType.Text || HasHelper))
                {
                    return;
                }
                double old = data;
                UnRegistHelper();
                inputType = value;
                RegistHelper();
                if (value != InputType.Text)
                {
                    data = old;
                }
            }
        }

        private bool HasHelper
        {
            get { return numberInput != null || intInput != null || angleInput != null || latitudeInput != null || longitudeInput != null; }
        }

        /// <summary>弹出输入板时的标题</summary>
        public string CaptionText
        {
            get { return captionText; }
            set { captionText = value ?? string.Empty; }
        }

        /// <summary>数值下限</summary>
        public double Min
        {
            get { return min; }
            set
            {
                min = value;
                if (intInput != null)
                {
                    intInput.minvalue = ToInt(value);
                }
            }
        }

        /// <summary>数值上限</summary>
        public double Max
        {
            get { return max; }
            set
            {
                max = value;
                if (intInput != null)
                {
                    intInput.maxvalue = ToInt(value);
                }
            }
        }

        /// <summary>是否允许负数</summary>
        [DefaultValue(true)]
        public bool Sign
        {
            get { return sign; }
            set
            {
                sign = value;
                if (intInput != null)
                {
                    intInput.sign = value;
                }
            }
        }

        /// <summary>
        /// 框中的数值。数值类输入时超出 [Min, Max] 的值被限制到边界；角度、纬度、经度为弧度。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double data
        {
            get
            {
                switch (inputType)
                {
                    case InputType.Numeric:
                        if (numberInput != null)
                        {
                            numberInput.strText = Text;
                            return numberInput.Number;
                        }
                        break;
                    case InputType.Int:
                        if (intInput != null)
                        {
                            intInput.strText = Text;
                            return intInput.Number;
                        }
                        break;
                    case InputType.Angle:
                        if (angleInput != null)
                        {
                            return angleInput.Radian;
                        }
                        break;
                    case InputType.Latitude:
                        if (latitudeInput != null)
                        {
                            return latitudeInput.latRadian;
                        }
                        break;
                    case InputType.Longitude:
                        if (longitudeInput != null)
                        {
                            return longitudeInput.longRadian;
                        }
                        break;
                }
                double v;
                if (double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ||
                    double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                {
                    return v;
                }
                return textData;
            }
            set
            {
                switch (inputType)
                {
                    case InputType.Numeric:
                        if (numberInput != null)
                        {
                            numberInput.Number = Limit(value);
                            return;
                        }
                        break;
                    case InputType.Int:
                        if (intInput != null)
                        {
                            intInput.Number = ToInt(Limit(value));
                            return;
                        }
                        break;
                    case InputType.Angle:
                        if (angleInput != null)
                        {
                            angleInput.Radian = value;
                            return;
                        }
                        break;
                    case InputType.Latitude:
                        if (latitudeInput != null)
                        {
                            latitudeInput.latRadian = value;
                            return;
                        }
                        break;
                    case InputType.Longitude:
                        if (longitudeInput != null)
                        {
                            longitudeInput.longRadian = value;
                            return;
                        }
                        break;
                }
                textData = value;
                // 文本类输入框中 0 表示“没有数值”：空框保持为空（设计器总会先写 data = 0）。
                if (value != 0 || Text.Length > 0)
                {
                    Text = value.ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        private double Limit(double v)
        {
            if (!sign && v < 0)
            {
                v = 0;
            }
            if (min < max)
            {
                if (v < min) v = min;
                if (v > max) v = max;
            }
            return v;
        }

        private static int ToInt(double v)
        {
            if (v >= int.MaxValue) return int.MaxValue;
            if (v <= int.MinValue) return int.MinValue;
            return (int)System.Math.Round(v);
        }

        private void RegistHelper()
        {
            switch (inputType)
            {
                case InputType.Numeric:
                    numberInput = new NumberInput();
                    numberInput.Regist(this);
                    break;
                case InputType.Int:
                    intInput = new IntNumberInput();
                    intInput.maxvalue = ToInt(max);
                    intInput.minvalue = ToInt(min);
                    intInput.sign = sign;
                    intInput.Regist(this);
                    break;
                case InputType.Angle:
                    angleInput = new AngleInput();
                    angleInput.Regist(this);
                    break;
                case InputType.Latitude:
                    latitudeInput = new LatitudeInput();
                    latitudeInput.Regist(this);
                    break;
                case InputType.Longitude:
                    longitudeInput = new LongitudeInput();
                    longitudeInput.Regist(this);
                    break;
            }
        }

        private void UnRegistHelper()
        {
            if (numberInput != null) { numberInput.UnRegist(); numberInput = null; }
            if (intInput != null) { intInput.UnRegist(); intInput = null; }
            if (angleInput != null) { angleInput.UnRegist(); angleInput = null; }
            if (latitudeInput != null) { latitudeInput.UnRegist(); latitudeInput = null; }
            if (longitudeInput != null) { longitudeInput.UnRegist(); longitudeInput = null; }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // 离开时把数值类输入规整到范围内。
            if (inputType == InputType.Numeric && numberInput != null)
            {
                double v = data;
                double l = Limit(v);
                if (l != v)
                {
                    data = l;
                }
            }
        }
    }
}
