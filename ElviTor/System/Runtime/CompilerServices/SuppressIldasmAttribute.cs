using System;

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// Specifies that IL Disassembler (Ildasm.exe) should ignore this assembly. This class cannot be inherited.
	/// </summary>
	public sealed class SuppressIldasmAttribute : Attribute
	{
		/// <summary>
		/// Initializes a new instance of SuppressIldasmAttribute.
		/// </summary>
		public SuppressIldasmAttribute()
		{
		}
	}
}
