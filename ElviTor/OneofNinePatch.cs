namespace ElviTor
{
	/// <summary>
	/// Nothing is -1, outside the 0 to 8 range of the sections, so it can mark that no main-menu
	/// section is selected.
	/// </summary>
	public enum OneofNinePatch
	{
		/// <summary>
		/// 无效值
		/// </summary>
        Nothing = -1,
		
		/// <summary>
		/// 工程
		/// </summary>
		Project = 0,
		
		/// <summary>
		/// GPS
		/// </summary>
		GPS = 1,
		
		/// <summary>
		/// 设置
		/// </summary>
		Setting = 2,
		
		/// <summary>
		/// 向导
		/// </summary>
		Wizard = 3,
		
		/// <summary>
		/// 测量
		/// </summary>
		Survey = 4,
		
		/// <summary>
		/// 放样
		/// </summary>
		Profession = 5,
		
		/// <summary>
		/// 坐标计算
		/// </summary>
		COGO = 6,
		
		/// <summary>
		/// 参数
		/// </summary>
		Parameter = 7,
		
		/// <summary>
		/// 退出
		/// </summary>
		Exit = 8
	}
}
