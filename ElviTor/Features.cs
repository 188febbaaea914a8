using System;

namespace ElviTor
{
    /// <summary>
    /// 跟踪状态数据
    /// </summary>
    public class Features : ICloneable
    {
        /// <summary>
        /// 卫星PRN
        /// </summary>
        public int Index;
        /// <summary>
        /// 跟踪状态值
        /// </summary>
        public int Code;
        /// <summary>
        /// 对话框显示字符
        /// </summary>
        public string StringForShow;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="index">卫星origindex</param>
        /// <param name="code">状态代码</param>
        /// <param name="str">字符描述</param>
        public Features(int index, int code, string str)
        {
            this.Index = index;
            this.Code = code;
            this.StringForShow = str;
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>字符</returns>
        public override string ToString()
        {
            // Fields are joined with commas and no escaping, so a StringForShow that itself
            // contains a comma will not come back intact through TryParse.
            return this.Index.ToString() + "," + this.Code.ToString() + "," + this.StringForShow;
        }

        /// <summary>
        /// TryParse
        /// </summary>
        /// <param name="strline">字符描述</param>
        /// <param name="obj">Features类</param>
        /// <returns>字符</returns>
        public static bool TryParse(string strline, out Features obj)
        {
            try
            {
                // Only the first three comma-separated fields are read; any further fields are
                // ignored, and fewer than three throws and falls into the catch.
                string[] arrayData = strline.Split(new char[] { ',' });
                obj = new Features(int.Parse(arrayData[0]), int.Parse(arrayData[1]), arrayData[2]);

                return true;
            }
            catch
            {
                // On any failure, including a null line or a non-numeric PRN or code, obj is still
                // assigned a placeholder with Index and Code of -1 and a null StringForShow.
                obj = new Features(-1, -1, null);
                return false;
            }
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>克隆的Features类</returns>
        public object Clone()
        {
            // StringForShow is a string, so sharing the reference gives an independent copy in
            // practice.
            Features obj = new Features(this.Index, this.Code, this.StringForShow);
            return obj;
        }
    }
}
