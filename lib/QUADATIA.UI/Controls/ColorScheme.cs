using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 配色方案：ColorList 依次为 窗体背景、窗体文字、按钮背景、按钮文字、输入框背景、
    /// 输入框文字、边框、选中色，其后十一色对应自定义列表的其余各项（缺省为黑色）。ApplyToControl 把它套到一棵控件树上。
    /// </summary>
    public class ColorScheme
    {
        public const int NumberOfColors = 19;

        private Color[] colorList = new Color[NumberOfColors];

        public ColorScheme()
        {
            Color[] d = ColorSchemes.DefaultColors();
            Array.Copy(d, colorList, NumberOfColors);
        }

        /// <summary>内置方案编号；自定义方案为 -1。</summary>
        public int SchemeID = -1;

        /// <summary>是否为用户自定义的方案</summary>
        public bool IsCustomScheme = true;

        public Color[] ColorList
        {
            get { return colorList; }
            set
            {
                Color[] c = ColorSchemes.DefaultColors();
                if (value != null)
                {
                    Array.Copy(value, c, System.Math.Min(value.Length, NumberOfColors));
                }
                colorList = c;
            }
        }

        public void SetColor(int index, Color color)
        {
            if (index >= 0 && index < NumberOfColors)
            {
                colorList[index] = color;
            }
        }

        public static ColorScheme FromColors(Color[] colors)
        {
            ColorScheme cs = new ColorScheme();
            cs.ColorList = colors;
            return cs;
        }

        /// <summary>由十六进制 ARGB 文本（如 "FF00FF00"）组成的颜色表；不能解析的项为黑色。</summary>
        public static ColorScheme FromColors(string[] colors)
        {
            Color[] list = new Color[NumberOfColors];
            for (int i = 0; colors != null && i < colors.Length && i < NumberOfColors; i++)
            {
                int argb;
                if (int.TryParse((colors[i] ?? string.Empty).Trim(), System.Globalization.NumberStyles.HexNumber, null, out argb))
                {
                    list[i] = Color.FromArgb(argb);
                    if (list[i].A == 0 && colors[i].Trim().Length <= 6)
                    {
                        list[i] = Color.FromArgb(255, list[i]);
                    }
                }
                else
                {
                    list[i] = Color.Black;
                }
            }
            return FromColors(list);
        }

        public ColorScheme CreateCopy()
        {
            ColorScheme cs = new ColorScheme();
            cs.ColorList = (Color[])colorList.Clone();
            cs.SchemeID = SchemeID;
            cs.IsCustomScheme = IsCustomScheme;
            return cs;
        }

        /// <summary>把方案套用到 control 及其所有子控件。</summary>
        public void ApplyToControl(Control control)
        {
            if (control == null)
            {
                return;
            }
            if (control is ButtonBase || control is ImageButton || control is QUADATIAButton)
            {
                control.BackColor = colorList[2];
                control.ForeColor = colorList[3];
                ImageButton ib = control as ImageButton;
                if (ib != null)
                {
                    ib.BorderColor = colorList[6];
                    ib.PressedColorForSingleBorder = colorList[7];
                }
            }
            else if (control is TextBoxBase || control is ComboBox || control is ListBox || control is ListView)
            {
                control.BackColor = colorList[4];
                control.ForeColor = colorList[5];
            }
            else
            {
                control.BackColor = colorList[0];
                control.ForeColor = colorList[1];
                PanelEx p = control as PanelEx;
                if (p != null)
                {
                    p.BoardColor = colorList[6];
                }
            }
            foreach (Control c in control.Controls)
            {
                ApplyToControl(c);
            }
        }
    }

    /// <summary>
    /// 内置配色方案与当前方案。
    /// </summary>
    public static class ColorSchemes
    {
        private static ColorScheme current;

        internal static Color[] DefaultColors()
        {
            Color[] c = new Color[ColorScheme.NumberOfColors];
            new Color[] { Color.FromArgb(236, 233, 216), Color.Black, Color.Gainsboro, Color.Black, Color.White, Color.Black, Color.Black, Color.LightCyan }.CopyTo(c, 0);
            for (int i = 8; i < c.Length; i++) c[i] = Color.Black;
            return c;
        }

        private static readonly Color[][] builtIn = new Color[][]
        {
            DefaultColors(),
            new Color[] { Color.FromArgb(220, 232, 248), Color.Black, Color.FromArgb(190, 210, 240), Color.Black, Color.White, Color.Black, Color.Navy, Color.LightSkyBlue },
            new Color[] { Color.FromArgb(40, 40, 40), Color.White, Color.FromArgb(70, 70, 70), Color.White, Color.Black, Color.Lime, Color.Gray, Color.DarkOrange },
            new Color[] { Color.FromArgb(230, 245, 230), Color.Black, Color.FromArgb(200, 230, 200), Color.Black, Color.White, Color.Black, Color.DarkGreen, Color.PaleGreen },
        };

        /// <summary>内置方案个数</summary>
        public static int Count
        {
            get { return builtIn.Length; }
        }

        public static ColorScheme FromID(int id)
        {
            if (id < 0 || id >= builtIn.Length)
            {
                id = 0;
            }
            ColorScheme cs = ColorScheme.FromColors(builtIn[id]);
            cs.SchemeID = id;
            cs.IsCustomScheme = false;
            return cs;
        }

        public static ColorScheme CurrentScheme
        {
            get
            {
                if (current == null)
                {
                    current = FromID(0);
                }
                return current;
            }
            set { current = value; }
        }

        /// <summary>高对比度的两套自定义方案</summary>
        public static ColorScheme WYZ1
        {
            get { return ColorScheme.FromColors(new Color[] { Color.White, Color.Black, Color.White, Color.Black, Color.White, Color.Black, Color.Black, Color.Yellow }); }
        }

        public static ColorScheme WYZ2
        {
            get { return ColorScheme.FromColors(new Color[] { Color.Black, Color.Yellow, Color.Black, Color.Yellow, Color.Black, Color.Yellow, Color.Yellow, Color.Blue }); }
        }
    }
}
