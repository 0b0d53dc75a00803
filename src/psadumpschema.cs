/*
 * Describes the XML layout of a panel dump as plain classes whose fields carry PSAXml,
 * PSAXmlElement, container, reference or embedded tags, with a hyphenated XML name wherever it
 * differs from the field name. Owner classes (Admin, Client, Domain) nest the other types and
 * expose their children through the owner and reference interfaces. Users and Roles create their
 * wrapper on first assignment, and XmlReferences builds a fresh dictionary on every read. Typed
 * single-value entities derive from DumpObject, which keeps one string and translates it through a
 * PSAXmlMapAttribute when the concrete class declares one.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using psabackupcommon;

namespace psadumpschema
{
    /// <summary>
    /// Holds at most one group and one contact, because both fields are single objects rather than
    /// arrays or lists.
    /// </summary>
    public class Addressbook
    {
        [PSAXmlElement("addressbook-group")]
        public AddressbookGroup addressbookGroup;
        [PSAXmlElement("addressbook-contact")]
        public AddressbookContact addressbookContact;
    }

    /// <summary>
    /// A group with its id and one member element, which carries only its own id.
    /// </summary>
    public class AddressbookGroup
    {
        [PSAXml]
        public string id;
        [PSAXmlElement("addressbook-member")]
        public AddressbookMember addressbookMember;
    }

    public class AddressbookMember
    {
        [PSAXml]
        public string id;
    }

    /// <summary>
    /// Contact card: email uses the typed CEmail entity, while every other field stays a raw
    /// string, so phone numbers and addresses are not validated here.
    /// </summary>
    public class AddressbookContact
    {
        [PSAXml]
        public string id;
        [PSAXml]
        public string name;
        [PSAXml]
        public string alias;
        [PSAXml]
        public Types.CEmail email;
        [PSAXml]
        public string title;
        [PSAXml]
        public string company;
        [PSAXml("home-phone")]
        public string homePhone;
        [PSAXml("work-phone")]
        public string workPhone;
        [PSAXml("mobile-phone")]
        public string mobilePhone;
        [PSAXml]
        public string fax;
        [PSAXml("home-address")]
        public string homeAddress;
        [PSAXml("work-address")]
        public string workAddress;
        [PSAXml]
        public string notes;
    }

    /// <summary>
    /// Top-level owner of resellers, clients, domains, users and roles. It fulfils the owner
    /// interfaces through the Users, Roles, Name and XmlReferences members below.
    /// </summary>
    public class Admin: IDomainOwner, IUsersOwner, IRolesOwner, INamedDumpObject, IXmlReferencesOwner
    {
        [PSAXml] public string id;
        [PSAXml] public string guid;
        /// <summary>
        /// To remain compatible with other versions, where the externalId does not exist, the field is optional
        /// </summary>
        [PSAXml("external-id")]
        public string externalId;
        [PSAXml] public string skin;
        [PSAXml("max-button-length")]
        public string maxButtonLength;
        [PSAXml("send-announce")]
        public Types.CBoolean sendAnnounce;
        [PSAXmlElement]
        public Resellers resellers;
        [PSAXmlElement]
        public Clients clients;
        [PSAXmlElement]
        public Domains domains;
        [PSAXmlElement]
        public Users users;
        /// <summary>
        /// To remain compatible with other versions, where the roles block does not exist, the field is optional
        /// </summary>
        [PSAXmlElement]
        public Roles roles;
        [PSAXmlElement]
        public AdminPreferences preferences;
        [PSAXmlElement]
        public AdminProperties properties;
        [PSAXmlElement("limits-and-permissions")]
        public AdminLimitsAndPermissions limitsAndPermissions;

        /// <summary>
        /// Sets only id and guid; every other field stays null until filled in, which is why the
        /// getters below test for null.
        /// </summary>
        public Admin(string id, string guid)
        {
            this.id = id;
            this.guid = guid;
        }

        public string Name
        {
            // A constant, so every Admin reports the same name whatever its id.
            get { return "admin"; }
        }

        /// <summary>
        /// Returns null rather than an empty list when there is no users block. The setter creates
        /// the Users wrapper on first use, so even assigning null leaves an empty users element
        /// behind.
        /// </summary>
        public List<User> Users
        {
            get { return users != null ? users.user : null; }
            set
            {
                if (users == null)
                    users = new Users();
                users.user = value;
            }
        }

        /// <summary>
        /// Same pattern as Users: null when the roles block is absent, and the wrapper is created
        /// by the setter on first assignment.
        /// </summary>
        public List<Role> Roles
        {
            get { return roles != null ? roles.role : null; }
            set
            {
                if (roles == null)
                    roles = new Roles();
                roles.role = value;
            }
        }

        /// <summary>
        /// Builds a new dictionary on every read, so editing the result never changes this object.
        /// A key is present only for a non-null container, and that container's array must be set,
        /// since the List constructor throws on a null collection.
        /// </summary>
        public Dictionary<string, List<IXmlReference>> XmlReferences
        {
            get
            {
                var references = new Dictionary<string, List<IXmlReference>>();
                if (resellers != null)
                    references["reseller-info"] = new List<IXmlReference>(resellers.reseller);
                if (clients != null)
                    references["client-info"] = new List<IXmlReference>(clients.client);
                if (domains != null)
                    references["domain-info"] = new List<IXmlReference>(domains.domain);
                return references;
            }
        }
    }

    /// <summary>
    /// Admin-wide settings. Scheduled tasks are wrapped in a "scheduled-tasks" element with one
    /// "scheduled-task" child each.
    /// </summary>
    public class AdminPreferences
    {
        [PSAXmlElement("admin-password")]
        public string adminPassword;
        [PSAXmlElement]
        public PInfo[] pinfo;
        [PSAXmlElement("shared-ssl-base")]
        public SharedSslBase sharedSslBase;
        [PSAXmlElement]
        public string cron;
        [PSAXmlContainerElement("scheduled-tasks", "scheduled-task", true)]
        public List<ScheduledTask> scheduledTasks;
        [PSAXmlElement("descriptions")]
        public Descriptions descriptions;
    }

    public class AdminProperties
    {
        [PSAXmlElement("cl-param")]
        public ClientParameters clParams;
    }

    /// <summary>
    /// Permissions are the only child, kept as a repeatable list.
    /// </summary>
    public sealed class AdminLimitsAndPermissions
    {
        [PSAXmlElement]
        public List<Permission> permission;
    }

    /// <summary>
    /// Anonymous FTP settings: three boolean flags, a content block, repeatable limit and
    /// permission entries, and the login message as element text.
    /// </summary>
    public class AnonFtp
    {
        [PSAXml]
        public Types.CBoolean pub;
        [PSAXml]
        public Types.CBoolean incoming;
        [PSAXml("display-login")]
        public Types.CBoolean displayLogin;
        [PSAXmlElement]
        public Content content;
        [PSAXmlElement("anonftp-limit")]
        public AnonFtpLimit[] anonftpLimit;
        [PSAXmlElement("anonftp-permission")]
        public AnonFtpPermission[] anonftpPermission;
        [PSAXmlElement("login-message")]
        public string loginMessage;
    }

    /// <summary>
    /// Base for entities that wrap one string value. A PSAXmlMapAttribute declared on the concrete
    /// subclass converts between the value callers see and the form that is stored.
    /// </summary>
    public class DumpObject
    {
        /// <summary>
        /// Holds the stored (mapped) form written by setStrVal; it stays null until a value is set.
        /// </summary>
        private string m_value;

        /// <summary>
        /// Looks up the attribute on the runtime type with inherit set to false, so only a map
        /// declared directly on that class applies. The value is mapped back with GetOriginalValue,
        /// and null comes out as an empty string.
        /// </summary>
        protected virtual string getStrVal()
        {
            string val = m_value;
            object[] attrs = this.GetType().GetCustomAttributes(typeof(PSAXmlMapAttribute), false);
            if (attrs.Length > 0)
                val = ((PSAXmlMapAttribute)attrs[0]).GetOriginalValue(val);
            return val ?? string.Empty;
        }

        /// <summary>
        /// Mirror of getStrVal: it stores GetStrMappedValue(value) when the class has a map,
        /// otherwise value as given. A get after a set therefore returns
        /// GetOriginalValue(GetStrMappedValue(x)).
        /// </summary>
        protected virtual void setStrVal(string value)
        {
            object[] attrs = this.GetType().GetCustomAttributes(typeof(PSAXmlMapAttribute), false);
            if (attrs.Length > 0)
                m_value = ((PSAXmlMapAttribute)attrs[0]).GetStrMappedValue(value);
            else
                m_value = value;
        }

        /// <summary>
        /// Returns the stored mapped form without translating it back, so for a mapped class
        /// ToString and Value can differ.
        /// </summary>
        public override string ToString()
        {
            if (m_value != null)
                return m_value;
            return string.Empty;
        }

        /// <summary>
        /// Takes the map from entityType, not from enumType, so the caller must pass the entity
        /// class that carries PSAXmlMapAttribute.
        /// </summary>
        protected static object ParseEnum(Type enumType, Type entityType, string Value, bool useMap)
        {
            if (useMap)
            {
                object[] attrs = entityType.GetCustomAttributes(typeof(PSAXmlMapAttribute), false);
                if (attrs.Length > 0)
                    Value = ((PSAXmlMapAttribute)attrs[0]).GetOriginalValue(Value);
            }
            // Parsing ignores case, so "Black" matches black. An unknown name throws
            // ArgumentException, and a null Value throws ArgumentNullException.
            return Enum.Parse(enumType, Value, true);
        }
    }

    namespace Types
    {
        /// <summary>
        /// Plain text value whose property runs through the DumpObject mapping.
        /// </summary>
        public class TextTypeEntity : DumpObject
        {
            public TextTypeEntity(string value)
            {
                // Assigns through the property, so the class map already applies to the value
                // given to the constructor.
                this.Value = value;
            }

            public string Value
            {
                get { return base.getStrVal(); }
                set { base.setStrVal(value); }
            }
        }
    }

    /// <summary>
    /// Text content with a typed name attribute.
    /// </summary>
    public class AnonFtpLimit : Types.TextTypeEntity
    {
        [PSAXml]
        public Types.AnonFtpLimitNameTypeEntity name;

        public AnonFtpLimit(string Value) : base(Value) { }
    }

    namespace Types
    {
        /// <summary>
        /// Carries no value of its own; m_value stays null, so ToString yields an empty string, and
        /// only its presence or its subclass attributes matter.
        /// </summary>
        public class EmptyTypeEntity : DumpObject
        {
            public EmptyTypeEntity() { }
        }
    }

    /// <summary>
    /// An empty element identified only by its typed name attribute.
    /// </summary>
    public class AnonFtpPermission : Types.EmptyTypeEntity
    {
        [PSAXml]
        public Types.AnonFtpPermissionNameTypeEntity name;
    }

    /// <summary>
    /// Wraps a single filter element.
    /// </summary>
    public sealed class ApsBundle
    {
        [PSAXmlElement("filter")]
        public ApsBundleFilter filter;
    }

    public sealed class ApsBundleFilter
    {
        /// <summary>
        /// Holds the enum as its name string. The setter writes value.ToString(), which gives
        /// "black" or "white" for the declared members.
        /// </summary>
        public sealed class FilterTypeEnry : DumpObject
        {
            public FilterTypeEnry(FilterType value)
            {
                this.Value = value;
            }

            public FilterType Value
            {
                // The stored string goes through Enum.Parse, which throws if it is not exactly "black"
                // or "white".
                get { return (FilterType)Enum.Parse(typeof(FilterType), base.getStrVal()); }
                set { base.setStrVal(value.ToString()); }
            }
        }

        /// <summary>
        /// Lowercase member names let ToString produce the stored text directly.
        /// </summary>
        public enum FilterType : byte { black, white }
        
        [PSAXml]
        public FilterTypeEnry type;
        /// <summary>
        /// Each filter entry is a repeated "item" element holding a name and a value.
        /// </summary>
        [PSAXmlElement("item")]
        public List<ApsBundleFilterItem> items;
    }

    /// <summary>
    /// Both name and value are written as child elements, not attributes.
    /// </summary>
    public sealed class ApsBundleFilterItem
    {
        [PSAXmlElement]
        public string name;
        [PSAXmlElement]
        public string value;

        public ApsBundleFilterItem(string name, string value)
        { this.name = name; this.value = value; }
    }

    public class Certificates
    {
        [PSAXmlElement]
        public List<Certificate> certificate;
    }
    
    /// <summary>
    /// Default is capitalised because default is a C# keyword; the XML name is still "default". The
    /// certificate, request, CA certificate and key are element text.
    /// </summary>
    public class Certificate
    {
        /// <summary>
        /// SSL certificates have id in database structure. These id's used in some another objects only.
        /// therefore we don't need to name it "id" to prevent conflicts.
        /// </summary>
        public string id;
        [PSAXml]
        public string name;
        [PSAXml("default")]
        public Types.CBoolean Default;
        [PSAXmlElement("certificate-data")]
        public string certificateData;
        [PSAXmlElement("signing-request")]
        public string signingRequest;
        [PSAXmlElement("ca-certificate")]
        public string caCertificate;
        [PSAXmlElement("private-key")]
        public string privateKey;
    }
    
    /// <summary>
    /// A single path attribute per composer instance.
    /// </summary>
    public class ComposerInstance
    {
        [PSAXml]
        public string path;
    }
    
    /// <summary>
    /// The schedule fields (minute to dayOfWeek) are strings, so nothing here checks their ranges.
    /// period is the only unsigned number and is 0 unless set.
    /// </summary>
    public class ScheduledTask
    {
        [PSAXml("sys-user-login")]
        public string sysUserLogin;
        [PSAXml("is-active")]
        public Types.CBoolean isActive;
        [PSAXml]
        public string type;
        [PSAXml("php-handler-id")]
        public string phpHandlerId;
        [PSAXml("php-handler-type")]
        public string phpHandlerType;
        [PSAXml("php-version")]
        public string phpVersion;
        [PSAXml]
        public string command;
        [PSAXml]
        public string arguments;
        [PSAXml]
        public string description;
        [PSAXml]
        public string notify;
        [PSAXml("email-type")]
        public string emailType;
        [PSAXml]
        public string email;
        [PSAXml]
        public string minute;
        [PSAXml]
        public string hour;
        [PSAXml("day-of-month")]
        public string dayOfMonth;
        [PSAXml]
        public string month;
        [PSAXml("day-of-week")]
        public string dayOfWeek;
        [PSAXml]
        public uint period;
    }

    /// <summary>
    /// isIgnored is a raw string rather than CBoolean, so its text is kept exactly as given.
    /// </summary>
    public class WpInstance
    {
        [PSAXml("path")]
        public string path;
        [PSAXml("is-ignored")]
        public string isIgnored;
        [PSAXmlElement("property")]
        public List<Types.NameValueElement> property;
    }
    
    /// <summary>
    /// Repeatable description entries.
    /// </summary>
    public sealed class Descriptions
    {
        [PSAXmlElement]
        public List<Description> description;
    }
    
    /// <summary>
    /// Text value with attributes naming the object type and object name it describes.
    /// </summary>
    public sealed class Description : Types.TextTypeEntity
    {
        [PSAXml("object-name")]
        public string objectName;
        [PSAXml("object-type")]
        public string objectType;

        public Description(string Value) : base(Value) { }
    }
    
    /// <summary>
    /// Pairs the "client" element with "client-info", the key Admin.XmlReferences uses for this
    /// array.
    /// </summary>
    public class Clients
    {
        [PSAReferenceXmlElement("client", "client-info")]
        public Client[] client;
    }

    /// <summary>
    /// Client-level owner. Besides the owner interfaces shared with Admin, it is an IXmlReference
    /// through Guid and an extension-package owner through ExtenensionFilterUuid and SetContent.
    /// </summary>
    public class Client : IDomainOwner, IUsersOwner, IRolesOwner, IXmlReference, INamedDumpObject, IXmlReferencesOwner, IPmmExtensionPackageOwner
    {
        /// <summary>
        /// Carries no XML tag and starts null.
        /// </summary>
        public SortedSet<string> relatedDumps = null;

        [PSAXml] public string id;
        [PSAXml] public string guid;
        [PSAXml("external-id")]
        public string externalId;
        
        [PSAXml("owner-guid")] public string ownerGuid;
        [PSAXml("owner-name")] public string ownerName;
        [PSAXml] public string name;
        [PSAXml] public string contact;
        [PSAXml("cr-date")] public Types.CDate crDate;
        [PSAXml("max-button-length")] public string maxButtonLength;
        [PSAXml] public string skin;
        [PSAXml("lock-screen")] public Types.CBoolean lockScreen;
        [PSAXml("vendor-guid")] public string vendor_guid;
        [PSAXml("vendor-login")] public string vendor_login;

        [PSAXmlElement] public Content content;
        [PSAXmlElement] public ClientPreferences preferences;
        [PSAXmlElement] public ClientProperties properties;
        [PSAXmlElement("limits-and-permissions")] public ClientLimitsAndPermissions limitsAndPermissions;
        [PSAXmlElement] public IpPool ip_pool;
        [PSAXmlElement("sapp-pool")] public SAppPool sappPool;
        [PSAXmlElement] public string traffic;
        [PSAXmlElement] public Domains domains;
        [PSAXmlElement] public Users users;
        [PSAXmlElement] public Roles roles;

        /// <summary>
        /// The extension package is kept as a raw XmlElement and is replaced wholesale by
        /// SetContent.
        /// </summary>
        [PSAXmlElement("pmm-extension-package")]
        public XmlElement pmmExtensionPackage;

        /// <summary>
        /// Only id, name and guid are set; everything else stays null until filled in.
        /// </summary>
        public Client(string id, string name, string guid)
        { this.id = id; this.name = name; this.guid = guid; }

        /// <summary>
        /// Unlike Admin, the name comes from the name field.
        /// </summary>
        public string Name { get { return name; } }

        /// <summary>
        /// Same lazy wrapper pattern as Admin.Users: null without a users block, and the block is
        /// created by the first assignment.
        /// </summary>
        public List<User> Users
        {
            get { return users != null ? users.user : null; }
            set {
                if (users == null)
                    users = new Users();
                users.user = value;
            }
        }

        public List<Role> Roles
        {
            get { return roles != null ? roles.role : null; }
            set
            {
                if (roles == null)
                    roles = new Roles();
                roles.role = value;
            }
        }

        public string Guid { get { return guid; } }

        /// <summary>
        /// Only domains are exposed, under "domain-info"; the domains array must be set when the
        /// container is present, or the List constructor throws.
        /// </summary>
        public Dictionary<string, List<IXmlReference>> XmlReferences
        {
            get
            {
                var references = new Dictionary<string, List<IXmlReference>>();
                if (domains != null)
                    references["domain-info"] = new List<IXmlReference>(domains.domain);
                return references;
            }
        }

        /// <summary>
        /// Prefixes the client name with "customer": for name "alpha" the result is
        /// "customer#alpha". A null name gives "customer#", because String.Join treats null
        /// elements as empty.
        /// </summary>
        public string ExtenensionFilterUuid
        {
            get { return String.Join("#", "customer", Name); }
        }

        /// <summary>
        /// Stores the given reference as is, replacing any earlier package.
        /// </summary>
        public void SetContent(XmlElement packageContent)
        {
            pmmExtensionPackage = packageContent;
        }
    }

    /// <summary>
    /// The IIS application pool goes through the embedded-element wrapper instead of a plain
    /// element field.
    /// </summary>
    public class ClientPreferences
    {
        [PSAXmlElement]
        public PInfo[] pinfo;
        [PSAXmlElement("domain-template")]
        public Template[] domainTemplate;
        [PSAXmlElement("custom-button")]
        public Custombutton[] customButton;
        [PSAXmlElement("shared-ssl-base")]
        public SharedSslBase sharedSslBase;
        [PSAEmbeddedElement("iis-application-pool")]
        public Types.IEmbeddedElement<Types.IisApplicationPool> iisAppPool;
        [PSAXmlElement]
        public Subscription subscription;
        [PSAXmlElement("aps-bundle")]
        public ApsBundle apsBundle;
    }

    /// <summary>
    /// Password, status, site-builder reseller data and client parameters.
    /// </summary>
    public class ClientProperties
    {
        [PSAXmlElement]
        public Types.Password password;
        [PSAXmlElement]
        public Status status;
        [PSAXmlElement("sb-reseller")]
        public SbReseller sbReseller;
        [PSAXmlElement("cl-param")]
        public ClientParameters clParams;
    }

    /// <summary>
    /// Free-form name/value pairs written as repeated "param" elements.
    /// </summary>
    public sealed class ClientParameters
    {
        [PSAXmlElement("param")]
        public List<Types.NameValueElement> param;
    }

    /// <summary>
    /// Limits and permissions as repeatable arrays.
    /// </summary>
    public class ClientLimitsAndPermissions
    {
        [PSAXmlElement]
        public Limit[] limit;
        [PSAXmlElement]
        public Permission[] permission;
    }

    /// <summary>
    /// List of content entries (cid) with a helper that totals their file sizes.
    /// </summary>
    public class Content
    {
        /// <summary>
        /// Parse content element and calculate total size of files
        /// </summary>
        /// <remarks>
        /// Note that we should not calculate size of referers (folders that are mapped
        /// to physical folder) 
        /// </remarks>
        /// <returns>
        ///   Bytes, used by logical content. </returns>
        public long getContentSize() 
        {
            long size = 0;
            // A null or empty cid list leaves size at 0.
            if (cid != null && cid.Count > 0) {
                for (int cidInd = 0; cidInd < cid.Count; cidInd++) {
                    var cur = cid[cidInd];
                    if (cur.ContentFile != null) {
                        // The sum of all referers size should be zero, so skip referers
                        if (cur.referrer == null || !cur.referrer.Value) {
                            for (int fileInd = 0; fileInd < cur.ContentFile.Count; fileInd++) {
                                ContentFile contFile = cur.ContentFile[fileInd];
                                // Files without a size attribute add nothing. Example: a
                                // non-referrer cid with files of 100 and 50 bytes plus a referrer
                                // cid with a 200-byte file gives 150.
                                if (contFile.size != null) {
                                    size += contFile.size.Value;
                                }
                            }
                        }
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// Starts as an empty list so a new Content can be filled directly, but it can still be
        /// replaced by null, hence the null check above.
        /// </summary>
        [PSAXmlElement]
        public List<Cid> cid = new List<Cid>();
    }

    /// <summary>
    /// One content entry: its type, path, unpacked size, referrer flag, offset, transport and
    /// indexed flag, followed by its files and include/exclude patterns.
    /// </summary>
    public class Cid
    {
        [PSAXml]
        public Types.CidTypeEntity type;
        [PSAXml]
        public string path;
        [PSAXml("unpacksize")]
        public Types.CLong UnpackSize;
        [PSAXml]
        public Types.CBoolean referrer;
        [PSAXml]
        public string offset;
        [PSAXml]
        public string transport;
        [PSAXml]
        public Types.CBoolean indexed;

        /// <summary>
        /// These lists start empty so entries can be added without a null check.
        /// </summary>
        [PSAXmlElement("content-file")]
        public List<ContentFile> ContentFile = new List<ContentFile>();
        [PSAXmlElement("include-item")]
        public List<string> IncludeItem = new List<string>();
        [PSAXmlElement("exclude-item")]
        public List<string> ExcludeItem = new List<string>();

        /// <summary>
        /// Builds a referrer copy that shares path, UnpackSize and the same ContentFile list
        /// instance, so later changes to that list show in both. Because referrer is true,
        /// getContentSize skips the copy and the files are counted once. transport, indexed and the
        /// include/exclude lists are not carried over.
        /// </summary>
        public Cid GetRefCid(Types.CidType type, string offset)
        {
            Cid c = new Cid();
            c.path = this.path;
            c.UnpackSize = this.UnpackSize;
            c.ContentFile = this.ContentFile;
            c.type  = new Types.CidTypeEntity(type);
            c.referrer = new Types.CBoolean(true);
            // Strips every leading slash or backslash, so "/\httpdocs" becomes "httpdocs" and "/"
            // becomes empty. A null or empty offset is stored unchanged.
            if (!String.IsNullOrEmpty(offset))
                while (offset.StartsWith("/") || offset.StartsWith("\\"))
                    offset = offset.Substring(1);
            c.offset = offset;
            return c;
        }

        /// <summary>
        /// String presentation of cid entry
        /// </summary>
        /// <returns></returns>
        public string str()
        {
            // Produces "path[type]", or "path[]" when type is null, then appends the quoted file
            // names joined by commas with no separator: path /a with files x and y gives
            // "/a[T]'x','y'" for type T.
            string rv = String.Format("{0}[{1}]", path, type == null  ? string.Empty : type.Value.ToString());
            if (ContentFile != null)
            {
                string name = string.Empty;
                foreach (ContentFile f in ContentFile)
                {
                    if (name != string.Empty)
                        name += ',';
                    name += String.Format("'{0}'", f.Value);
                }
                rv += name;
            }
            return rv;
        }
    }

    /// <summary>
    /// size is an attribute, and the file name is the element's text.
    /// </summary>
    public class ContentFile
    {
        [PSAXml]
        public Types.CLong size;
        [PSAXmlText]
        public string Value;
    }

    /// <summary>
    /// Custom button: attributes for url, text, order, placement and frame behaviour, followed by
    /// content, URL options and an optional plan item.
    /// </summary>
    public class Custombutton
    {
        [PSAXml] public string url;
        [PSAXml] public string text;
        [PSAXml("sort-priority")] public string sortPriority;
        [PSAXml("interface-place")] public Types.InterfacePlaceTypeEntity interfacePlace;
        [PSAXml] public string conhelp;
        [PSAXml("open-in-same-frame")] public Types.CBoolean openInSameFrame;
        [PSAXml("visible-to-sublogins")] public Types.CBoolean visibleToSublogins;
        [PSAXml("no-frame")] public Types.CBoolean noFrame;

        [PSAXmlElement] public Content content;
        [PSAXmlElement("url-option")] public UrlOption[] urlOption;
        [PSAXmlElement("template-plan-item")] public Types.TemplatePlanItem templatePlanItem;
    }

    /// <summary>
    /// The constructor wraps the enum in its entity, so name is never null for an instance built
    /// this way.
    /// </summary>
    public class UrlOption
    {
        [PSAXml] public Types.UrlOptionNameEntity name;
        public UrlOption(Types.UrlOptionName name)
        { this.name = new Types.UrlOptionNameEntity(name); }
    }

    /// <summary>
    /// Databases of a site with their database users.
    /// </summary>
    public class Databases
    {
        [PSAXmlElement]
        public Database[] database;
        [PSAXmlElement]
        public DbUsers dbusers;
    }

    public class DbUsers
    {
        [PSAXmlElement]
        public List<DbUser> dbuser;
    }

    /// <summary>
    /// Database definition. defaultUserId has no XML tag.
    /// </summary>
    public class Database
    {
        [PSAXml] public string name;
        [PSAXml] public Types.DatabaseTypeEntity type;
        [PSAXml] public string guid;
        [PSAXml] public string id;
        
        /// <summary>
        /// To remain compatible with other versions, where the database external-id does not exist, the field is optional
        /// </summary>
        [PSAXml("external-id")]
        public string externalId;

        [PSAXml("custom-host")] public string customHost;
        [PSAXml("owner-guid")] public string ownerGuid;
        [PSAXml] public string version;
        [PSAXml] public string charset;
        [PSAXml] public string collation;
        [PSAXml("aps-registry-id")] public Types.ApsRegistryId apsRegistryId;
        [PSAXml("db-existent")] public string dbExistent;
        [PSAXml] public string prefix;

        [PSAXmlElement] public Content content;
        [PSAXmlElement("db-server")] public DbServer dbServer;

        public string defaultUserId;

        [PSAXmlElement] public List<DbUser> dbuser;

        /// <summary>
        /// To remain compatible with other versions, related sites are optional. 
        /// They aren't non-nullable, to block writing empty collection, that it needed to prevent congestion.
        /// </summary>
        [PSAXmlContainerElement("related-sites", "related-site", true)]
        public List<RelatedSite> relatedSites;

        /// <summary>
        /// Sets only name; type, server and users are filled in separately.
        /// </summary>
        public Database(string name) { this.name = name; }
        
    }

    /// <summary>
    /// A database user: access hosts, remote access rules, an ACL of allowed hosts written under
    /// "acl", and optional privileges, default flag, ids and role.
    /// </summary>
    public class DbUser
    {
        [PSAXml]
        public string name;

        [PSAXml]
        public string id;

        [PSAXmlElement]
        public Types.Password password;

        [PSAXmlElement]
        public string[] accesshost;

        [PSAXmlElement("db-server")]
        public DbServer dbServer;

        /// <summary>
        /// To remain compatible with other versions, remote access rules are optional
        /// </summary>
        [PSAXmlContainerElement("remote-access-rules", "rule-item")]
        public List<RuleItem> remoteAccessRules;

        [PSAXmlContainerElement("acl", "allowed-host", false)]
        public List<string> acl;

        /// <summary>
        /// To remain compatible with other versions, privileges are optional
        /// </summary>
        [PSAXmlContainerElement("privileges", "privilege", false)]
        public List<DbUserPrivilege> privileges;

        /// <summary>
        /// To remain compatible with other versions, this property is optional
        /// </summary>
        [PSAXml("default")]
        public Types.CBoolean isDefault;

        /// <summary>
        /// To remain compatible with other versions, where the externalId does not exist, the field is optional
        /// </summary>
        [PSAXml("external-id")]
        public string externalId;
        
        /// <summary>
        /// To remain compatible with other versions, this property is optional
        /// </summary>
        [PSAXml("aps-registry-id")]
        public Types.ApsRegistryId apsRegistryId;

        /// <summary>
        /// To remain compatible with other versions, where this property does not exist, the field is optional
        /// </summary>
        [PSAXml("db-user-existent")]
        public string dbUserExistent;

        /// <summary>
        /// To remain compatible with other versions, where this property does not exist, the field is optional
        /// </summary>
        [PSAXml]
        public string role;
    }

    /// <summary>
    /// accessType is written under the XML name "type", and ipSubnetMask is a plain string.
    /// </summary>
    public sealed class RuleItem
    {
        [PSAXml("type")]
        public Types.AccessTypeEntity accessType;
        [PSAXml("ip-address")]
        public Types.CIpAddress ipAddress;
        [PSAXml("ip-subnet-mask")]
        public string ipSubnetMask;
    }

    /// <summary>
    /// A privilege name with a granted flag.
    /// </summary>
    public class DbUserPrivilege 
    {
        [PSAXml("name")]
        public string name;
        [PSAXml("granted")]
        public Types.CBoolean granted;
    }

    /// <summary>
    /// ODBC data source: name as an attribute, with the description, driver and connection string
    /// as child elements.
    /// </summary>
    public class OdbcDsn
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public string description;

        [PSAXmlElement]
        public string driver;

        [PSAXmlElement("connection-string")]
        public string connectionString;
    }

    /// <summary>
    /// Same shape as OdbcDsn, kept as a separate type for ColdFusion sources.
    /// </summary>
    public class CfDsn
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public string description;

        [PSAXmlElement]
        public string driver;

        [PSAXmlElement("connection-string")]
        public string connectionString;
    }

    /// <summary>
    /// Repeatable "db-server" entries.
    /// </summary>
    public class DbServers
    {
        [PSAXmlElement("db-server")]
        public List<DbServer> dbServer;
    }

    /// <summary>
    /// Server type and default flag are attributes; host and port are strings, so the port is not
    /// range-checked here.
    /// </summary>
    public class DbServer
    {
        [PSAXml]
        public Types.DatabaseTypeEntity type;

        [PSAXml("default")]
        public Types.CBoolean Default;

        [PSAXmlElement]
        public string host;

        [PSAXmlElement]
        public string port;

        [PSAXmlElement("db-admin")]
        public DbAdmin dbAdmin;
    }

    /// <summary>
    /// Administrator login name and typed password for a database server.
    /// </summary>
    public class DbAdmin
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public Types.Password password;
    }

    /// <summary>
    /// Zone settings as attributes, then status, zone parameters and records as repeatable
    /// children.
    /// </summary>
    public class DnsZone
    {
        [PSAXml]
        public Types.CEmail email;
        [PSAXml]
        public Types.DnsZoneTypeEntity type;
        [PSAXml("serial-format")]
        public Types.DnsZoneSertialFormatEntity serialFormat;
        [PSAXml("sync-with-parent")]
        public Types.CBoolean syncWithParent;
        [PSAXml("external-id")]
        public string externalId;

        [PSAXmlElement]
        public Status status;
        [PSAXmlElement("dns-zone-param")]
        public List<DnsZoneParam> dnsZoneParam;
        [PSAXmlElement]
        public List<DnsRec> dnsrec;
    }

    /// <summary>
    /// Typed name and unit with a raw string value.
    /// </summary>
    public class DnsZoneParam
    {
        [PSAXml]
        public Types.DnsZoneParamNameEntity name;
        [PSAXml]
        public Types.DnsZoneParamUnitEntity unit;
        [PSAXml]
        public string value;
    }

    /// <summary>
    /// A record of a typed kind, with source, destination and option kept as raw strings.
    /// </summary>
    public class DnsRec
    {
        [PSAXml]
        public Types.DnsRecTypeEntity type;
        [PSAXml]
        public string src;
        [PSAXml]
        public string dst;
        [PSAXml]
        public string opt;
        [PSAXml("external-id")]
        public string externalId;
    }

    /// <summary>
    /// Pairs the "domain" element with "domain-info", the key both Admin and Client use in
    /// XmlReferences.
    /// </summary>
    public sealed class Domains
    {
        [PSAReferenceXmlElement("domain", "domain-info")]
        public Domain[] domain;
    }

    /// <summary>
    /// Base for Domain, holding identity, ownership, services and hosting blocks. relatedDumps has
    /// no XML tag and starts null.
    /// </summary>
    public class Site
    {
        /// <summary>
         /// Field from another xml section, which is used for calculation of 
         /// size of stored databases
         /// </summary>
        public string ascName;

        public SortedSet<string> relatedDumps = null;
        [PSAXml] public string id;
        [PSAXml] public string guid;

        [PSAXml("owner-guid")] public string ownerGuid;
        [PSAXml] public string name;
        [PSAXml] public Types.CBoolean www;
        [PSAXml("cr-date")] public Types.CDate crDate;
        /// <summary>
        /// To remain compatible with other versions, where the externalId does not exist, the field is optional
        /// </summary>
        [PSAXml("external-id")] public string externalId;
        [PSAXml("vendor-guid")] public string vendor_guid;
        [PSAXml("vendor-login")] public string vendor_login;

        // added from panel 10 version
        [PSAXml("owner-name")] public string ownerName;

        // Since we have alises support in panel 10 we have new param that is set for aliases only
        // it represents the real domain this alias binded to
        // To remain compatible with other versions, where the name of the parent domain does not exist, the field is optional
        [PSAXml("parent-domain-name")] public string parentDomainName;


        [PSAXmlElement] public Content content;
        [PSAXmlElement] public DomainPreferences preferences;
        [PSAXmlElement] public DomainProperties properties;
        [PSAXmlElement("limits-and-permissions")] public DomainLimitsAndPermissions limitsAndPermissions;
        [PSAXmlElement] public Mailsystem mailsystem;
        [PSAXmlElement] public Databases databases;
        [PSAXmlElement("odbc-dsn")] public OdbcDsn[] odbcDsn;
        [PSAXmlElement("coldfusion-dsn")] public CfDsn[] cfDsn;
        [PSAXmlElement] public MailLists maillists;
        [PSAXmlElement] public string traffic;
        [PSAXmlElement] public Certificates certificates;
        [PSAXmlElement] public Tomcat tomcat;
        [PSAXmlElement] public DomainUser domainuser;
        /// <summary>
        /// shostingObject and the string shosting below are tagged with version ranges that meet at
        /// 10.2.0; fhostingObject and fhosting follow the same split.
        /// </summary>
        [PSAXmlElement("shosting")]
        [SupportedPanelVersion(FromVersion="10.2.0")] public Types.Forwarding shostingObject;

        [PSAXmlElement]
        [SupportedPanelVersion(ToVersion="10.2.0")] 
        public string shosting;


        [SupportedPanelVersion(FromVersion="10.2.0")]
        [PSAXmlElement("fhosting")] public Types.Forwarding fhostingObject;

        [PSAXmlElement]
        [SupportedPanelVersion(ToVersion="10.2.0")]
        public string fhosting; // not embedded

        [PSAXmlElement] public Phosting phosting;

        /// <summary>
        /// The argument order is (id, Name, ascName, guid), unlike Client's (id, name, guid), so a
        /// misplaced string goes into the wrong field without any error.
        /// </summary>
        public Site(string id, string Name, string ascName, string guid)
        { this.id = id; this.name = Name; this.guid = guid; this.ascName = ascName; }
    }

    /// <summary>
    /// Adds elements chained by WriteAfter: domainuser, phpSettings, phosting, pmmExtensionPackage,
    /// wpInstances, composerInstances, icp. A new element in the middle must name its predecessor,
    /// and the following one must be updated to name it.
    /// </summary>
    public sealed class Domain : Site, IXmlReference, INamedDumpObject, IPmmExtensionPackageOwner
    {
        [PSAXmlElement("php-settings", WriteAfter="domainuser")] public PhpSettings phpSettings;
        /// <summary>
        /// The new keyword hides Site.phosting with a separate field; code holding a Site reference
        /// still reads the base Phosting field.
        /// </summary>
        [PSAXmlElement(WriteAfter="phpSettings")] public new DomainPhosting phosting;
        [PSAXmlElement("pmm-extension-package", WriteAfter="phosting")]
        public XmlElement pmmExtensionPackage;
        [PSAXmlElement("wordpress-instances", WriteAfter="pmmExtensionPackage")] public WpInstances wpInstances;
        [PSAEmbeddedElement("composer-instances", WriteAfter="wpInstances")]
        public Types.IEmbeddedElement<List<ComposerInstance>> composerInstances;
        [PSAXmlElement("icp", WriteAfter="composerInstances")] public IcpParams icp;

        /// <summary>
        /// Untagged link back to the owner that passed it to the constructor; it can be reassigned
        /// later.
        /// </summary>
        public IDomainOwner ParentInSchema {
            get; set;
        }

        public Domain(string id, string Name, string ascName, string guid, IDomainOwner parentInSchema) : base(id, Name, ascName, guid)
        {
            ParentInSchema = parentInSchema;
        }

        public string Guid { get { return guid; } }

        public string Name { get { return name; } }

        /// <summary>
        /// Prefixes the domain name with "subscription": for name "alpha.test" it returns
        /// "subscription#alpha.test".
        /// </summary>
        public string ExtenensionFilterUuid
        {
            get { return String.Join("#", "subscription", Name); }
        }

        /// <summary>
        /// Stores the given reference as is, replacing any earlier package.
        /// </summary>
        public void SetContent(XmlElement packageContent)
        {
            pmmExtensionPackage = packageContent;
        }
    }

    /// <summary>
    /// The default-domain marker is an EmptyTypeEntity, so only its presence matters. The default
    /// database servers are tagged as supported from 11.0.0.
    /// </summary>
    public class DomainPreferences
    {
        [PSAXmlElement("default-domain")]
        public Types.EmptyTypeEntity defaultDomain;
        [PSAXmlElement("domain-alias")]
        public DomainAlias[] domainAlias;
        [PSAXmlElement("custom-button")]
        public Custombutton[] customButton;
        [PSAXmlElement]
        public Subscription subscription;
        [PSAXmlElement("unity-mobile-integration")]
        public DomainUnityMobileIntegration unityMobileIntegration;
        [PSAXmlElement("template-plan-item")]
        public List<Types.TemplatePlanItem> templatePlanItem;
        [PSAXmlElement("aps-bundle")]
        public ApsBundle apsBundle;
        [SupportedPanelVersion(FromVersion="11.0.0")][PSAXmlElement("default-db-servers")]
        public DbServers defualtDbServers;
        [PSAXmlElement("descriptions")]
        public Descriptions descriptions;
    }

    /// <summary>
    /// Alias flags choose which services follow the alias, with a status, its own DNS zone and ICP
    /// data.
    /// </summary>
    public class DomainAlias
    {
        [PSAXml]
        public string name;
        [PSAXml]
        public Types.CBoolean idn;
        [PSAXml]
        public Types.CBoolean mail;
        [PSAXml]
        public Types.CBoolean web;
        [PSAXml]
        public Types.CBoolean tomcat;
        [PSAXml]
        public Types.CBoolean dns;
        [PSAXml("seo-redirect")]
        public Types.CBoolean seoRedirect;
        [PSAXml("external-id")]
        public string externalId;

        [PSAXmlElement]
        public Status status;
        [PSAXmlElement("dns-zone")]
        public DnsZone dnsZone;
        [PSAXmlElement("icp")]
        public IcpParams icp;
    }

    /// <summary>
    /// webspaceStatus and status are separate Status elements under different names.
    /// </summary>
    public class DomainProperties
    {
        [PSAXmlElement]
        public List<Ip> ip;
        [PSAXmlElement("webspace-status")]
        public Status webspaceStatus;
        [PSAXmlElement]
        public Status status;
        [PSAXmlElement("dns-zone")]
        public DnsZone dnsZone;
        [PSAXmlElement("dom-param")]
        public DomainParamters domParams;
    }

    /// <summary>
    /// Domain parameters as name/value pairs written as repeated "param" elements.
    /// </summary>
    public sealed class DomainParamters
    {
        [PSAXmlElement("param")]
        public List<Types.NameValueElement> param;
    }
}
