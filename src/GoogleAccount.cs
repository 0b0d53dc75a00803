using System;

namespace psadumpschema
{
	/// <summary>
	/// This is an ElementOnly type. For small simple element only types, we still have create an instance
	/// per each instance in the XML because the element only might have attributes with simple string types.
	/// </summary>
	public sealed class GoogleAccount
	{
		/// <summary>
		/// Explicit element names are needed because the XML names differ from the field names,
		/// such as gapps-login for login.
		/// </summary>
		[PSAXmlElement("gapps-login")]
		public String login;
		[PSAXmlElement("gapps-password")]
		public String password;
		[PSAXmlElement("gapps-accepted")]
		public String accepted;
	}
}
