using System;

namespace psadumpschema
{
	/// <summary>
	/// This is an ElementOnly type. For small simple element only types, we still have create an instance
	/// per each instance in the XML because the element only might have attributes with simple string types.
	/// </summary>
	public sealed class GoogleAppsService
	{
		[PSAXmlElement("gapps-domain")]
		public String domain;
		[PSAXmlElement("gapps-admin-login")]
		public String adminLogin;
		[PSAXmlElement("gapps-admin-password")]
		public String adminPassword;
		[PSAXmlElement("gapps-gan-id")]
		public String ganId;
		/// <summary>
		/// The attribute names the XML element gapps-private-key, so renaming the field PrivateKey
		/// does not change the dump format.
		/// </summary>
		[PSAXmlElement("gapps-private-key")]
		public String PrivateKey;
		/// <summary>
		/// AdSense developer credentials sit in this class next to the Google Apps fields, each
		/// mapped to its own adsense-dev element.
		/// </summary>
		[PSAXmlElement("adsense-dev-email")]
		public String adsenseDevEmail;
		[PSAXmlElement("adsense-dev-password")]
		public String adsenseDevPassword;
	}
}
