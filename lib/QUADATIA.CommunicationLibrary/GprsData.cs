namespace QUADATIA.CommunicationLibrary
{
	/// <summary>
	/// GPRS通讯协议
	/// </summary>
	public class GprsData : IDataType
	{
		/// <summary>
		/// 是否通过了实时检测
		/// </summary>
		/// <returns>通过返回true</returns>
		public bool RealTimeCheck()
		{
			// Always passes, and Reset keeps no state to clear.
			return true;
		}

		public void Reset()
		{
		}
	}
}
