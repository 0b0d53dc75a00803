/*
 * Describes a mail user and its nested settings as a tree of plain classes. Each field is marked
 * either as an XML attribute ([PSAXml]) or as a child element ([PSAXmlElement]), optionally with
 * an explicit hyphenated name. MailUser is the root, with properties, limits-and-permissions,
 * preferences and aps-services below it. Preferences in turn hold the mailbox, redirect,
 * autoresponder and filter settings. Classes deriving from TextTypeEntity pass their text value to
 * the base constructor and add attributes of their own. Apart from apsServices, every nested part
 * starts null and is filled in by whoever builds the dump.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using psadumpschema.Types;

namespace psadumpschema
{
	public class MailUser
	{
		[PSAXml]
		public string 			id;
		[PSAXml]
		public string 			guid;
		[PSAXml("owner-guid")]
		public string			ownerGuid;
		[PSAXml]
		public string			name;
		[PSAXml("mailgroup-enabled")]
		public CBoolean     	mailGroupEnabled;
		[PSAXml("forwarding-enabled")]
		public CBoolean     	forwardingEnabled;
		[PSAXml("mailbox-quota")]
		public string			mailboxQuota;
		[PSAXml("max-button-length")]
		public string			maxButtonLength;
		[PSAXml]
		public string			skin;
		[PSAXml("lock-screen")]
		public CBoolean    		lockScreen;
		[PSAXml("user-guid")]
		public string			userGuid;
		[PSAXml("cp-access-default")]
		public CBoolean     	cpAccessDefault;

		[PSAXmlElement]
		public MailUserProperties properties;
		[PSAXmlElement("limits-and-permissions")]
		public MailUserLimitsAndPermissions limitsAndPermissions;
		[PSAXmlElement]
		public MailUserPreferences preferences;
		/// <summary>
		/// Created eagerly with an empty list inside, so callers can add to apsServices.apsService
		/// without a null check.
		/// </summary>
		[PSAXmlElement("aps-services")]
		public ApsServices apsServices = new ApsServices();		

		/// <summary>
		/// Sets only the three identifying fields; all other attributes and nested elements stay
		/// null except apsServices.
		/// </summary>
		public MailUser(string id, string name, string guid) {
			this.id = id;
			this.name = name;
			this.guid = guid;
		}
	}
	
	public sealed class ApsServices
	{
		/// <summary>
		/// Each ApsService in this list stands for one aps-service entry; the list starts empty
		/// rather than null.
		/// </summary>
		[PSAXmlElement("aps-service")]
		public List<ApsService> apsService = new List<ApsService>();
	}
	
	public sealed class ApsService
	{
		[PSAXmlElement("application-registry-id")]
		public ApsRegistryId applicationRegistryId;
		[PSAXmlElement("resource-registry-id")]
		public ApsRegistryId resourceregistryId;
	}
	
	public class MailUserProperties
	{
		[PSAXmlElement]		
		public Password password;
	}

	public class MailUserLimitsAndPermissions
	{
		[PSAXmlElement("mailuser-permission")]
		public MailuserPermission[] permissions;
	}

	public class MailuserPermission
	{
		[PSAXml]
		public MailuserPermissionNameEntity name;
		[PSAXml]
		public CBoolean value;		
	}
	
	public class MailUserPreferences
	{
		[PSAXmlElement]
		public MailBox mailbox;		
		[PSAXmlElement]
		public string[] alias;
		[PSAXmlElement]
		public MailRedirect redirect;		
		[PSAXmlElement("mailgroup-member")]
		public string[] mailGroupMember;
		[PSAXmlElement]
		public string[] forwarding;
		[PSAXmlElement]
		public MailAutoresponders autoresponders;		
		[PSAXmlElement]
		public Addressbook addressbook;		
		[PSAXmlElement]
		public Spamassassin spamassassin;		
		[PSAXmlElement]
		public Virusfilter virusfilter;		
		[PSAXmlElement("descriptions")]
		public Descriptions descriptions;		
		/// <summary>
		/// Entries are grouped under one outgoing-messages container with a parameter element per
		/// NameValueElement; the two-argument attribute constructor leaves WriteEmptyContainer
		/// false.
		/// </summary>
		[PSAXmlContainerElement("outgoing-messages", "parameter")]
		public List<NameValueElement> outgoingMessages;
	}
	
	
	// --------------------------------------------------------------------------------------------------

	public class MailBox

	{
		[PSAXml]
		public CBoolean enabled;
		[PSAXml]
		public string type;		
		[PSAXmlElement]
		public Content content;		

	}
	
	// --------------------------------------------------------------------------------------------------

	public class MailRedirect : TextTypeEntity
	{
		[PSAXml]
		public CBoolean enabled;

		/// <summary>
		/// The text value goes to TextTypeEntity; the enabled attribute is set separately on the
		/// field.
		/// </summary>
		public MailRedirect(string Value) : base(Value) { }
	}	
	
	
	// --------------------------------------------------------------------------------------------------

	public class MailAutoresponders
	{
		[PSAXml]
		public CBoolean	enabled;
		[PSAXmlElement]
		public Content			content;
		/// <summary>
		/// Attachments exist both on the autoresponders block and on each MailAutoresponder, as
		/// separate arrays.
		/// </summary>
		[PSAXmlElement]
		public MailAutoresponderAttach[]	attach;
		[PSAXmlElement]
		public MailAutoresponder[]		autoresponder;
	}
	
	// --------------------------------------------------------------------------------------------------
	public class MailAutoresponderAttach
	{
		[PSAXml]
		public string file;
	}
	
	// --------------------------------------------------------------------------------------------------
	
	public class MailAutoresponder
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public OnOffStatusTypeEntity status;
		[PSAXml]
		public string require;
		[PSAXml]
		public string subject;
		[PSAXml]
		public string replyto;
		[PSAXml]
		public string redirect;
		[PSAXml("content-type")]
		public string contentType;
		[PSAXmlElement]
		public MailAutoresponderText text;
		/// <summary>
		/// Each limit pairs a name attribute with the text value held by its TextTypeEntity base.
		/// </summary>
		[PSAXmlElement("autoresponder-limit")]
		public List<MailAutoresponderLimit> autoresponderLimit;
		[PSAXmlElement]
		public MailAutoresponderAttach[]	attach;
	}
	
	// --------------------------------------------------------------------------------------------------
	
	public class MailAutoresponderText : TextTypeEntity
	{
		[PSAXml]
		public string charset;
		/// <summary>
		/// The text goes to the base; charset is an extra attribute set after construction.
		/// </summary>
		public MailAutoresponderText(string Value) : base(Value) { }
	}
	
	// --------------------------------------------------------------------------------------------------
	
	public class MailAutoresponderLimit : TextTypeEntity
	{
		/// <summary>
		/// The name is an attribute entity, while the limit value itself is the element text passed
		/// to the base.
		/// </summary>
		[PSAXml]
		public MailAutoresponderLimitNameEntity name;
		public MailAutoresponderLimit(string Value) : base(Value) { }
	}
		
} 
