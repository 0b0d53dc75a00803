using System.Collections.Generic;
using System.Xml.Serialization;
using psadumpschema.Types;




namespace psadumpschema
{
	/// <summary>
	/// Schema class for a domain's mail system preferences; a null field is not written.
	/// </summary>
	public class MailsystemPreferences
	{
		
		/// @name Catch all
		[PSAXmlElement("catch-all")]
		public string catchAll;

		/// @name Domainkeys
		[PSAXmlElement("domain-keys")]
		public DomainKeys	domainKeys;

		/// @name Web-Mail (URL)
		[PSAXmlElement("web-mail")]
		public string webMail;

		/// @name Outgoing messages
		[PSAXmlContainerElement("outgoing-messages", "parameter")]
		public List<NameValueElement> outgoingMessages;
	}
	
	// --------------------------------------------------------------------------------------------------

	public class DomainKeys
	{	
		/// @name Domainkeys enbled
		[PSAXml]
		public CBoolean	state;
		/// @name Private key
		[PSAXml("private-key")]
		public string	privateKey;
		/// @name Public key
		[PSAXml("public-key")]
		public string	publicKey;
		
		/// <summary>
		/// Takes the element name from the field, since no name is given.
		/// </summary>
		[PSAXmlElement]
		public Content content;
	}
} 
