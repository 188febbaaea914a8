using QUADATIA.Data;

namespace ElviTor
{
	/// <summary>
	/// 点结构
	/// </summary>
	public struct PointSet
	{

		/// <summary>
		/// 大地坐标
		/// </summary>
		public BLH blh;

		/// <summary>
		/// 平面直角坐标（高斯-克吕格投影）
		/// </summary>
		public XYH  xyh;

		/// <summary>
		/// 空间直角坐标
		/// </summary>
		public XYZ  xyz;
	}
}
