namespace ElviTor
{
	/// <summary>
	/// 平均化方法
	/// </summary>
	public enum AverageMethod
	{
		/// <summary>
		/// Average is pinned to 0, so the members that follow take 1 to 4 in order.
		/// </summary>
		Average = 0,     //算术平均值
		AverageWeight,   //加权平均值
		AvaerageWindow,  //渐近窗口平均值
		AverageMedianFilter,  //中值滤波法平均值
		Manual
	}
	
}
