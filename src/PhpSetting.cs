using System;

namespace psadumpschema
{
	/// <summary>
	/// Both fields are readonly and set only in the constructor, so the dump reader has to build
	/// each instance through this constructor.
	/// </summary>
	public sealed class PhpSetting
	{
		[PSAXmlElement]
		public readonly String name;
		[PSAXmlElement]
		public readonly String value;

		/// <summary>
		/// This is an ElementOnly type. For small simple element only types, we still have create an instance
		/// per each instance in the XML because the element only might have attributes with simple string types.
		/// </summary>
		public PhpSetting(String name, String value)
		{
			this.name = name;
			this.value = value;
		}
	}
}
