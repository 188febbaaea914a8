/*
 * Holds project-creation settings. Sequential ANSI layout marshals the four strings in declared
 * order, so reordering fields changes the native layout.
 */
using System.Runtime.InteropServices;

namespace ElviTor
{
	/// <summary>
	///  创建工程信息
	/// </summary>
	[StructLayoutAttribute(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct CreatProjectInfo
	{
		public string ProjectName;
		public string ProjectPath;
		public string PointLibraryPath;
		public string DatumName;
	}
}
