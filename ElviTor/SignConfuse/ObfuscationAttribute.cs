using System;

namespace SignConfuse
{
	/// <summary>
	/// Specifies the feature to exclude, strip, or apply to members of the attributed program element.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
	public sealed class ObfuscationAttribute : Attribute
	{
		/// <summary>
		/// With these defaults, a bare attribute excludes the element, applies to its members and
		/// is stripped afterwards.
		/// </summary>
		private bool m_applyToMembers = true;
		private bool m_exclude = true;
		/// <summary>
		/// The default feature name comes from a lookup call run for each new instance, not from a
		/// constant.
		/// </summary>
		private string m_feature = rUHBvwwu75Tn9nAqTc.u.aph(226166);
		private bool m_strip = true;

		#region Properties

		/// <summary>
		/// Gets or sets a Boolean value indicating whether the feature should be applied to the members of the current type, or to the methods of the current module.
		/// </summary>
		public bool ApplyToMembers
		{
			get { return m_applyToMembers; }
			set { m_applyToMembers = value; }
		}

		/// <summary>
		/// Gets or sets a Boolean value indicating whether the program element should be excluded from obfuscation.
		/// </summary>
		public bool Exclude
		{
			get { return m_exclude; }
			set { m_exclude = value; }
		}

		/// <summary>
		/// Gets or sets the name of the obfuscation feature.
		/// </summary>
		public string Feature
		{
			// Feature is used as set; a null or empty value is passed through unchecked.
			get { return m_feature; }
			set { m_feature = value; }
		}

		/// <summary>
		/// Gets or sets a Boolean value indicating whether the attribute should be removed from the metadata after obfuscation is completed.
		/// </summary>
		public bool StripAfterObfuscation
		{
			get { return m_strip; }
			set { m_strip = value; }
		}

		#endregion
	}
}
