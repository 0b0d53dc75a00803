/*
 * Describes resellers and the roles kept by owners in the dump. A Reseller owns domains, clients,
 * users and roles through container elements and exposes them through interface properties. Users
 * and Roles read through the containers and create them on first set. XmlReferences maps reference
 * names to the reseller's clients and domains, and SetContent stores an extension package element.
 * Role, RolePermission and RoleServicePermission get their values through their constructors.
 * Resellers wraps an array of Reseller marked as reference elements with the name reseller-info.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using psabackupcommon;
using psadumpschema.Types;

namespace psadumpschema
{
	public class Resellers
	{
		[PSAReferenceXmlElement("reseller", "reseller-info")]
        public Reseller[] reseller;
	}
	
	// -------------------------------------------------------------------------
	
	public class Reseller : IReseller, IDomainOwner, IUsersOwner, IRolesOwner, IContentOwner, IXmlReference, INamedDumpObject,
		IXmlReferencesOwner, IPmmExtensionPackageOwner
	{
		[PSAXml]
		public string			id;
		[PSAXml]
		public string			guid;
	    [PSAXml("external-id")]
	    public string externalId;
		[PSAXml]
		public string			name;
		[PSAXml]
		public string			contact;
		[PSAXml("cr-date")]
		public CDate			crDate;
		[PSAXml("max-button-length")]
		public string			maxButtonLength;
		[PSAXml]
		public string			skin;
		[PSAXml("lock-screen")]
		public CBoolean        	lockScreen;
		[PSAXml("vendor-guid")]
		public string			vendor_guid;

		[PSAXmlElement]
		public Content content;
		[PSAXmlElement]
		public ResellerPreferences preferences;
		[PSAXmlElement]
		public ResellerProperties properties;
		[PSAXmlElement("limits-and-permissions")]
		public ResellerLimitsAndPermissions limitsAndPermissions;
		[PSAXmlElement]
		public IpPool ip_pool;
		[PSAXmlElement("sapp-pool")]
		public SAppPool sappPool;
		[PSAXmlElement]
		public string traffic;
        
        [PSAXmlElement] public Domains domains;
		[PSAXmlElement] public Clients clients;
		[PSAXmlElement] public Users users;
		[PSAXmlElement] public Roles roles;

		[PSAXmlElement("pmm-extension-package")]
		public XmlElement pmmExtensionPackage;

		/// <summary>
		/// Carries no PSA attribute, unlike the fields above; a sorted set of strings held on the
		/// object.
		/// </summary>
		public SortedSet< string > relatedDumps;

		public Reseller(string id, string name, string guid) {
			this.id = id;
			this.name = name;
			this.guid = guid;
		}

		public string Name { get { return name; } }

		/// <summary>
		/// Returns null, not an empty list, when there is no users container. The setter creates
		/// the container on first use, so assigning null still leaves a Users object with a null
		/// list.
		/// </summary>
		public List<User> Users { 
			get {
				if (users != null) {
					return users.user;
				}
				return null;
			}
			set {
				if (users == null) {
					users = new Users();
				}
				users.user = value;
			}
		}

		/// <summary>
		/// Same pattern as Users: null when no roles container exists, and the container is created
		/// on first set.
		/// </summary>
		public List<Role> Roles {
			get {
				if (roles != null) {
					return roles.role;
				}
				return null;
			}
			set {
				if (roles == null) {
					roles = new Roles();
				}
				roles.role = value;
			}
		}

		public Content Content {
			get {
				return content;
			}
		}

		public string Guid {
			get { return guid; }
		}

		/// <summary>
		/// Keys match the reference names used for clients and domains. A key appears only when its
		/// container is non-null, and each read builds a fresh map.
		/// </summary>
		public Dictionary<string, List<IXmlReference>> XmlReferences {
			get {
				var map = new Dictionary< string, List < IXmlReference > >();
				if (this.clients != null) {
					map.Add("client-info", new List<IXmlReference>(this.clients.client));
				}
				if (this.domains != null) {
					map.Add("domain-info", new List<IXmlReference>(this.domains.domain));
				}
				return map;
			}
		}


        /// <summary>
        /// Example: a reseller named acme yields "reseller#acme".
        /// </summary>
        public string ExtenensionFilterUuid {
            get {
                return string.Join("#", "reseller", this.Name);
            }
        }

        /// <summary>
        /// Replaces any earlier package; the element is stored in pmmExtensionPackage, marked as
        /// pmm-extension-package.
        /// </summary>
        public void SetContent(XmlElement packageContent) {
        	this.pmmExtensionPackage = packageContent;
        }
    }

	public class ResellerPreferences
	{
		[PSAXmlElement]
		public PInfo[] pinfo;
		[PSAXmlElement("domain-template")]
		public Template[] domainTemplate;
		[PSAXmlElement("client-template")]
		public Template[] clientTemplate;
		[PSAXmlElement("custom-button")]
		public Custombutton[] customButton;
		[PSAXmlElement("shared-ssl-base")]
		public SharedSslBase sharedSslBase;
		[PSAEmbeddedElement("iis-application-pool")]
		public IEmbeddedElement<IisApplicationPool> iisAppPool;
		[PSAXmlElement]
		public Subscription subscription;

		[PSAXmlElement("aps-bundle")]
		public ApsBundle apsBundle;

		[PSAXmlElement("descriptions")]
		public Descriptions descriptions;
	}

	public class ResellerProperties
	{
		[PSAXmlElement]
		public Password password;
		[PSAXmlElement]
		public Status status;
		[PSAXmlElement("sb-reseller")]
		public SbReseller sbReseller;
		[PSAXmlElement("cl-param")]
		public ResellerParameters clParams;
		
	}

	public sealed class ResellerParameters {
		[PSAXmlElement("param")]
		public List<NameValueElement> param;
	}
	
	public class ResellerLimitsAndPermissions
	{
		[PSAXmlElement]
		public Limit[] limit;		
		[PSAXmlElement]
		public Permission[] permission;
	}

	// -------------------------------------------------------------------------

	public sealed class Roles
	{
		[PSAXmlElement]
		public List<Role> role;
	}

	public sealed class Role
	{
		/// <summary>
		/// Has no serialization attribute, unlike name; the constructor sets it.
		/// </summary>
		public string id;

		[PSAXml]
		public string name;

		[PSAXml("is-built-in")]
		public CBoolean	isBuiltIn;

		[PSAXmlElement("limits-and-permissions")]
		public RoleLimitsAndPermissions limitsAndPermissions;

		public Role(string id, string name)
		{
			this.id = id; this.name = name;
		}
	}

	public sealed class RoleLimitsAndPermissions
	{
		[PSAXmlElement]
		public List<RolePermission> permission;

		[PSAXmlElement("service-permission")]
		public List<RoleServicePermission> servicePermission;
	}

	public sealed class RolePermission
	{
		[PSAXml]
		public string name;

		[PSAXml]
		public CBoolean	value;

		public RolePermission(string name, CBoolean value)
		{
			this.name = name; this.value = value;
		}
	}

	public sealed class RoleServicePermission
	{
		[PSAXml]
		public string classname;

		[PSAXml]
		public string permissionCode;

		/// <summary>
		/// The attribute name is class, which is a C# keyword, so the field is called
		/// permissionClass.
		/// </summary>
		[PSAXml("class")]
		public string permissionClass;

		[PSAXml]
		public string externalId;

		[PSAXml]
		public string description;

		[PSAXml]
		public CBoolean	value;

		public RoleServicePermission(string classname, string permissionCode,
			string permissionClass, string externalId, string description, CBoolean value)
		{
			this.classname = classname; this.permissionCode = permissionCode;
			this.permissionClass = permissionClass; this.externalId = externalId;
			this.description = description;
			this.value = value;
		}
	}
}
