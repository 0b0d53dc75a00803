/*
 * Describes a named directory with a title, ssl, nonssl and cgi flags, and a list of pduser
 * entries, each a name with a Password element.
 */
using System.Xml.Serialization;
using psadumpschema.Types;

namespace psadumpschema
{
	public class PDir
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public string title;
		[PSAXml]
		public CBoolean ssl;
		[PSAXml]
		public CBoolean nonssl;
		[PSAXml]
		public CBoolean cgi;
		[PSAXmlElement]
		public PdUser[] pduser;
	}
	
	// --------------------------------------------------------------------------------------------------
	
	public class PdUser
	{
		[PSAXml]
		public string name;
		[PSAXmlElement]
		public Password password;
	}
}
