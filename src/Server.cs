/*
 * Models the server-wide part of a dump. Server is the root, and each tagged field maps one child
 * section, many of them declared as small classes further down. Values are held as strings,
 * CBoolean, CInt, CIpAddress and Types entity classes, while a few parts are kept raw: an
 * XmlElement extension package and two embedded elements. Server implements IContentOwner and
 * IPmmExtensionPackageOwner; SetContent writes the extension package and the Content property
 * reads content. ExternalWebmail, UpdateSettings, ListItem, RestrictedDomain and PoolModeEntity
 * are built only through constructors that take their values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using psadumpschema.Types;

namespace psadumpschema
{
    public class Server //server
    : IContentOwner, IPmmExtensionPackageOwner
    {
        [PSAXmlElement]
        public Content content;


        [PSAXmlElement]
        public ServerProperties properties;

        [PSAXmlElement("db-servers")]
        public DbServers dbServers;

        [PSAXmlElement("odbc-dsn")]
        public OdbcDsn[] odbcDsn;

        [PSAXmlElement]
        public Keys keys;

        [PSAXmlElement("mail-settings")]
        public MailSettings mailSettings;
        
        [PSAXmlElement("dns-settings")]
        public DnsSettings dnsSettings;
        
        [PSAXmlElement("ftp-settings")]
        public FtpSettings ftpSettings;

        /// <summary>
        /// Declared through the IEmbeddedElement interface with a PSAEmbeddedElement tag, unlike
        /// the concrete PSAXmlElement fields around it.
        /// </summary>
        [PSAEmbeddedElement("iis-app-pool-global-settings")]
        public IEmbeddedElement<IisAppPoolGlobalSettings> iisAppPoolSettings;

        /// <summary>
        /// Unlike iisAppPoolSettings, no class here maps its inner fields; its type parameter is
        /// string.
        /// </summary>
        [PSAEmbeddedElement("web-settings")]
        public EmbeddedXml<string> webSettings;

        [PSAXmlElement]
        public ServerCertificates certificates;

        [PSAXmlElement("interface-preferences")]
        public InterfacePreferences interfacePreferences;

        [PSAXmlElement("account-templates")]
        public AccountTemplates accountTemplates;

        [PSAXmlElement("sso-settings")]
        public SsoSettings ssoSettings;

        [PSAXmlElement("application-vault")]
        public ApplicationVault applicationVault;

        [PSAXmlElement("sb-config")]
        public SbConfig sbConfig;

        [PSAXmlElement("backup-settings")]
        public BackupSettings backupSettings;

        [PSAXmlElement("server-preferences")]
        public ServerPreferences serverPreferences;

        [PSAXmlElement]
        public Spamassassin spamassassin;

        [PSAXmlElement]
        public Virusfilter virusfilter;

        [PSAXmlElement]
        public PanelEvents events;

        [PSAXmlElement("site-isolation")]
        public SiteIsolation siteIsolation;

        [PSAXmlElement]
        public Notifications notifications;

        [PSAXmlElement("file-sharing-settings")]
        public FileSharingServerSettings fileSharingServerSettings;

        /// <summary>
        /// The tag names an outer element and a per-item element and passes a third argument, true,
        /// which the outgoingMessages tag in MailSettings leaves out.
        /// </summary>
        [PSAXmlContainerElement("file-sharing-unlisted-files", "file-sharing-unlisted-file", true)]
        public List<FileSharingUnlistedFile> fileSharingUnlistedFiles;

        [PSAXmlElement]
        public ServerMisc misc;

        /// <summary>
        /// Kept as a raw XmlElement and set through SetContent, so no class here models its inner
        /// structure.
        /// </summary>
        [PSAXmlElement("pmm-extension-package")]
        public XmlElement pmmExtensionPackage;
        
        [PSAXmlElement("customization")]
        public Customization customization;

        [PSAXmlElement("restricted-domains")]
        public RestrictedDomains restrictedDomains;
        /// <summary>
        /// string.Join with a single value adds no separator, so this always returns server:
        /// Join("#", "server") gives server, not server#.
        /// </summary>
        public string ExtenensionFilterUuid
        {
            get { return string.Join("#", "server"); }
        }
        /// <summary>
        /// Replaces any earlier package with the given element, null included, and leaves content
        /// untouched.
        /// </summary>
        public void SetContent(XmlElement packageContent)
        {
            pmmExtensionPackage = packageContent;
        }

        /// <summary>
        /// Read-only view of the content field; it returns whatever reference the field holds, so
        /// an unset field gives null.
        /// </summary>
        public Content Content
        {
            get { return content; }
        }
    }

    public sealed class ServerMisc
    {
        /// <summary>
        /// The explicit null matches the default, so an unfilled misc keeps param null rather than
        /// an empty list.
        /// </summary>
        [PSAXmlElement] public List<NameValueElement> param = null;
    }

    public class FileSharingServerSettings
    {
        [PSAXmlElement("setting")]
        public List<FileSharingSetting> fileSharingServerSetting;
    }

    public class FileSharingSetting
    {
        [PSAXml]
        public Types.FileSharingSettingTypeEntity name;
        
        [PSAXml]
        public string value;
    }

    public class FileSharingUnlistedFile
    {
        [PSAXml("creation-date")]        
        public string creationDate;

        [PSAXml]
        public string salt;
        
        [PSAXml]
        public string name;
        
        [PSAXml]
        public string path;

        /// <summary>
        /// expiration is a plain int, so when never set it reads 0, while the string fields beside
        /// it read null.
        /// </summary>
        [PSAXml]
        public int expiration;
    }

    public class ServerProperties
    {
        /// <summary>
        /// Several system IPs but one default IP; nothing here checks that defaultIp is among the
        /// systemIp entries.
        /// </summary>
        [PSAXmlElement("system-ip")]
        public List<SystemIp> systemIp;

        [PSAXmlElement("default-ip")]
        public CIpAddress defaultIp;

        [PSAXmlElement]
        public string hostname;

        [PSAXmlElement("ppb-connection")]
        public PpbConnection ppbConnection;
    }

    public class Keys
    {
        [PSAXmlElement]
        public List<Key> key;
    }

    public class Key
    {
        /// <summary>
        /// Each key has an additional flag and an instance id, with its data under Content.
        /// </summary>
        [PSAXml]
        public CBoolean additional;

        [PSAXml("instance-id")]
        public string instanceId;

        [PSAXmlElement]
        public Content content;
    }
    public class MailSettings
    {
        [PSAXml("use-vocabulary")]
        public CBoolean useVocabulary;

        [PSAXml("relay")]
        public RelayEntity relay;

        /// <summary>
        /// poplockTime and maxLetterSize stay strings, so no number format is checked by this
        /// class.
        /// </summary>
        [PSAXml("poplock-time")]
        public string poplockTime;

        /// <summary>
        /// The field ushortPop3Names carries the tag short-pop3-names; renaming the field leaves
        /// that tag text unchanged.
        /// </summary>
        [PSAXml("short-pop3-names")]
        public CBoolean ushortPop3Names;

        [PSAXml("max-letter-size")]
        public string maxLetterSize;

        [PSAXml("smtp-auth")]
        public CBoolean smtpAuth;

        [PSAXml("pop-auth")]
        public CBoolean popAuth;

        [PSAXml("message-submission")]
        public CBoolean messageSubmission;
        
        [PSAXml("sign-outgoing-mail")]
        public CBoolean signOutgoingMail;

        [PSAXml("verify-incoming-mail")]
        public CBoolean verifyIncomingMail;

        /// <summary>
        /// rbl holds one status and one server string; the black and white lists reuse ListItems,
        /// the same type as DnsSettings.commonAcl.
        /// </summary>
        [PSAXmlElement]
        public Rbl rbl;

        [PSAXmlElement("black-list")]
        public ListItems blackList;

        [PSAXmlElement("white-list")]
        public ListItems whiteList;

        [PSAXmlElement("external-webmail")]
        public List<ExternalWebmail> externalWebmails;

        /// <summary>
        /// The container tag gives outgoing-messages as the wrapper and parameter as each item's
        /// element, each item being a NameValueElement.
        /// </summary>
        [PSAXmlContainerElement("outgoing-messages", "parameter")]
        public List<NameValueElement> outgoingMessages;
    }

    public sealed class ExternalWebmail
    {
        [PSAXmlElement]
        public string name;

        [PSAXmlElement]
        public string url;

        [PSAXmlElement]
        public DumpObject enabled;

        /// <summary>
        /// enabled is kept as presence rather than a flag: true stores a new DumpObject and false
        /// stores null, so ExternalWebmail(n, u, false) leaves enabled null.
        /// </summary>
        public ExternalWebmail(string name, string url, bool enabled)
        {
            this.name = name;
            this.url = url;
            this.enabled = enabled ? new DumpObject() : null;
        }
    }

    public class Rbl
    {
        [PSAXml]
        public CBoolean status;

        [PSAXmlElement("rbl-server")]
        public string rblServer;
    }

    public class ListItems
    {
        [PSAXmlElement("list-item")]
        public ListItem[] listItem;
    }

    /// <summary>
    /// Passes its text to TextTypeEntity and adds an action entity beside it; the only constructor
    /// takes that text.
    /// </summary>
    public class ListItem : TextTypeEntity
    {
        [PSAXml]
        public ListItemActionEntity action;

        public ListItem(string value)
            : base(value)
        { }
    }

    /// <summary>
    /// Carries only text, passed to TextTypeEntity; RestrictedDomains holds these under hostname.
    /// </summary>
    public class RestrictedDomain : TextTypeEntity
    {
        public RestrictedDomain(string value)
            : base(value)
        { }
    }

    public class DnsSettings
    {
        [PSAXml]
        public DnsSettingsRecursionEntity recursion;

        [PSAXmlElement("dns-zone")]
        public DnsZone dnsZone;

        [PSAXmlElement("common-acl")]
        public ListItems commonAcl;

        /// <summary>
        /// subdomainOwnZones is tagged as an element, while recursion above uses a PSAXml tag.
        /// </summary>
        [PSAXmlElement("subdomain-own-zones")]
        public CBoolean subdomainOwnZones;
    }

    public sealed class FtpSettings
    {
        /// <summary>
        /// The port range is one string; nothing here splits it into start and end.
        /// </summary>
        [PSAXml("passive-mode-port-range")]
        public string passiveModePortRange;
    }

    public sealed class IisAppPoolGlobalSettings
    {
        [PSAXml]
        public PoolModeEntity mode;

        [PSAXmlElement("iis-app-pool-cpu-usage-monitoring")]
        public IisAppPoolCpuUsageMonitoring cpuUsageMonitoring;

        /// <summary>
        /// The three names that PoolModeEntity parses its text against.
        /// </summary>
        public enum PoolMode
        {
            shared,
            mixed,
            dedicated
        }

        public sealed class PoolModeEntity : DumpObject
        {
            /// <summary>
            /// Runs value through DumpObject.ParseEnum against PoolMode, passing PoolModeEntity and
            /// false as further arguments, then stores the result's ToString through setStrVal. How
            /// text outside shared, mixed and dedicated is treated rests on ParseEnum.
            /// </summary>
            public PoolModeEntity(string value)
            {
                this.setStrVal(DumpObject
                    .ParseEnum(typeof(PoolMode), typeof(PoolModeEntity), value, false).ToString());
            }
        }
    }

    public class ControlsVisibility
    {
        [PSAXmlElement("hide-domain-registration-buttons")]
        public CBoolean hideDomainRegistrationButtons;

        [PSAXmlElement("hide-certificate-purchasing-buttons")]
        public CBoolean hideCertificatePurchasingButtons;

        [PSAXmlElement("hide-extra-services-buttons")]
        public CBoolean hideExtraServicesButtons;

        [PSAXmlElement("hide-mail-bouncing-controls")]
        public CBoolean hideMailBouncingControls;

        /// <summary>
        /// The hide switches are CBoolean and the URLs are plain strings; nothing here links a URL
        /// to its matching hide switch.
        /// </summary>
        [PSAXmlElement("domain-registration-url")]
        public string domainRegistrationUrl;

        [PSAXmlElement("domain-management-url")]
        public string domainManagementUrl;

        [PSAXmlElement("cert-purchasing-url")]
        public string certPurchasingUrl;

        [PSAXmlElement("mpc-portal-url")]
        public string mpcPortalUrl;
    }

    public class InterfacePreferences
    {
        [PSAXmlElement("custom-button")]
        public Custombutton[] customButton;

        /// <summary>
        /// Locales and skins each carry Content; skins add id, name and place strings.
        /// </summary>
        [PSAXmlElement]
        public Locale[] locale;

        [PSAXmlElement]
        public Skin[] skin;

        [PSAXmlElement("controls-visibility")]
        public ControlsVisibility controlsVisibility;

        [PSAXmlElement("ui-mode")]
        public UiModeEntity uiMode;
    }

    public class Locale
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public Content content;
    }

    public class Skin
    {
        [PSAXml]
        public string id;

        [PSAXml]
        public string name;

        [PSAXml]
        public string place;

        [PSAXmlElement]
        public Content content;
    }

    public class BackupSettings
    {
        [PSAXml("low-priority")]
        public CBoolean lowPriority;

        [PSAXml("do-not-compress")]
        public CBoolean doNotCompress;

        [PSAXml("max-processes")]
        public string maxProcesses;
    }

    public class ServerPreferences
    {
        [PSAXmlElement("forbid-create-dns-subzone")]
        public CBoolean forbidCreateDnsSubzone;

        [PSAXmlElement("force-db-user-prefix")]
        public CBoolean forceDbUserPrefix;

        /// <summary>
        /// dbUserLength, restartApache and statKeep are strings, not CInt, so their digits are not
        /// checked by this class.
        /// </summary>
        [PSAXmlElement("db-user-length")]
        public string dbUserLength;

        [PSAXmlElement("hide-top-advertisement")]
        public HideTopAdvertisement hideTopAdvertisement;

        [PSAXmlElement("traffic-direction")]
        public TrafficDirection trafficDirection;

        [PSAXmlElement("restart-apache")]
        public string restartApache;

        [PSAXmlElement("stat-keep")]
        public string statKeep;

        [PSAXmlElement("disk-space-count-type")]
        public DiskSpaceCountType diskSpaceCountType;

        [PSAXmlElement("disk-usage")]
        public DiskUsage diskUsage;

        [PSAXmlElement("shared-ssl-base")]
        public SharedSslBase sharedSslBase;

        [PSAXmlElement("multiple-session")]
        public CBoolean multipleSession;

        [PSAXmlElement("lock-screen")]
        public CBoolean lockScreen;

        [PSAXmlElement("aps-catalog-url")]
        public string apsCatalogUrl;

        /// <summary>
        /// Field panelMode carries the tag mode.
        /// </summary>
        [PSAXmlElement("mode")]
        public PanelModeTypeEntity panelMode;

        [PSAXmlElement("admin-access-restrictions")]
        public AdminAccessRestrictions adminAccessRestrictions;

        [PSAXmlElement("disable-mail-ui")]
        public CBoolean disableMailUi;

        [PSAXmlElement("technical-domain")]
        public string technicalDomain;

        [PSAXmlElement("update-settings")]
        public UpdateSettings updateSettings;

        [PSAXmlElement("disable-sni")]
        public CBoolean disableSni;

        [PSAXmlElement("ftp-over-ssl")]
        public string ftpOverSsl;
    }

    public sealed class AdminAccessRestrictions
    {
        [PSAXmlElement("restriction-item")]
        public List<AdminAccessRestrictionsItem> items;
    }

    public sealed class AdminAccessRestrictionsItem
    {
        [PSAXml("type")]
        public AccessTypeEntity accessType;

        /// <summary>
        /// The address uses CIpAddress, but the mask stays a string, so its form is not checked
        /// here.
        /// </summary>
        [PSAXml("ip-address")]
        public CIpAddress ipAddress;

        [PSAXml("ip-subnet-mask")]
        public String ipSubnetMask;
    }

    public class DiskUsage
    {
        /// <summary>
        /// Each include choice is an EmptyTypeEntity, not a CBoolean.
        /// </summary>
        [PSAXmlElement("include-logs")]
        public EmptyTypeEntity includeLogs;

        [PSAXmlElement("include-databases")]
        public EmptyTypeEntity includeDatabases;

        [PSAXmlElement("include-mailboxes")]
        public EmptyTypeEntity includeMailboxes;

        [PSAXmlElement("include-webapps")]
        public EmptyTypeEntity includeWebapps;

        [PSAXmlElement("include-maillists")]
        public EmptyTypeEntity includeMaillists;

        [PSAXmlElement("include-domaindumps")]
        public EmptyTypeEntity includeDomaindumps;

        [PSAXmlElement("include-mysql-databases")]
        public EmptyTypeEntity includeMysqlDatabases;

        [PSAXmlElement("include-mssql-databases")]
        public EmptyTypeEntity includeMssqlDatabases;

        [PSAXmlElement("include-admindumps")]
        public EmptyTypeEntity includeAdmindumps;
    }

    public class DiskSpaceCountType
    {
        [PSAXml("count-type")]
        public DiskSpaceCountTypeEntity countType;
    }

    public class HideTopAdvertisement
    {
        [PSAXml]
        public CBoolean hide;
    }

    public class TrafficDirection
    {
        [PSAXml]
        public TrafficDirectionEntity traffic;
    }

    public sealed class PanelEvents
    {
        [PSAXmlElement]
        public PanelEventsRotation rotation;

        /// <summary>
        /// events is typed ICollection, so any collection type can be assigned; rotation is held
        /// apart from the events.
        /// </summary>
        [PSAXmlElement("event")]
        public ICollection<PanelEvent> events;
    }

    public sealed class PanelEventsRotation
    {
        [PSAXmlElement("disabled")]
        public EmptyTypeEntity disabled;

        [PSAXmlElement("by-time")]
        public PanelEventsRotationByTime byTime;

        /// <summary>
        /// The three rotation choices are separate fields; nothing here stops more than one from
        /// being set.
        /// </summary>
        [PSAXmlElement("by-entires")]
        public PanelEventsRotationByEntires byEntires;
    }

    public sealed class PanelEventsRotationByTime
    {
        /// <summary>
        /// The period is a CInt, and its unit comes from periodType.
        /// </summary>
        [PSAXml]
        public CInt period;

        [PSAXml("period-type")]
        public EventRotationPeriodTypeEntity periodType;
    }

    public sealed class PanelEventsRotationByEntires
    {
        [PSAXml]
        public CInt count;
    }

    public sealed class PanelEvent
    {
        [PSAXml]
        public string name;

        [PSAXml]
        public string description;

        [PSAXml]
        public CBoolean enabled;

        /// <summary>
        /// Each event holds a list of handlers, each with a CInt priority, a user and a command
        /// string.
        /// </summary>
        [PSAXmlElement("handler")]
        public List<PanelEventHandler> handlers;
    }

    public sealed class PanelEventHandler
    {
        [PSAXml]
        public CInt priority;

        [PSAXml]
        public string user;

        [PSAXml]
        public string command;
    }

    public sealed class SiteIsolation
    {
        [PSAXmlElement]
        public string config;
    }

    public sealed class Notification
    {
        [PSAXml]
        public CInt id;

        /// <summary>
        /// The four send2 flags are independent CBoolean values; nothing here requires email to be
        /// set when send2email is.
        /// </summary>
        [PSAXml]
        public CBoolean send2admin;

        [PSAXml]
        public CBoolean send2reseller;

        [PSAXml]
        public CBoolean send2client;

        [PSAXml]
        public CBoolean send2email;

        [PSAXml]
        public string email;

        [PSAXml]
        public string subj;

        /// <summary>
        /// noticeText is a child element, while the other fields of Notification use PSAXml tags.
        /// </summary>
        [PSAXmlElement("notice-text")]
        public string noticeText;
    }

    public sealed class Notifications
    {
        [PSAXml("expiration-warning-days")]
        public CInt expirationWarningDays;

        [PSAXmlElement("notification")]
        public List<Notification> notifications;
    }

    /// <summary>
    /// Extends the inherited Certificates fields with the panel certificate; its tag also sets
    /// WriteAfter to certificate.
    /// </summary>
    public sealed class ServerCertificates : Certificates
    {
        [PSAXmlElement("panel-certificate", WriteAfter = "certificate")]
        public PanelCertificate panelCertificate;
    }

    public sealed class PanelCertificate
    {
        [PSAXmlElement("cp-certificate")]
        public string certificate;

        [PSAXmlElement("cp-rootchain")]
        public string rootchain;
    }

    public sealed class UpdateSettings
    {
        /// <summary>
        /// Wraps the two bools in new CBoolean values and stores releaseTier as given, null
        /// included.
        /// </summary>
        public UpdateSettings(bool autoupdates, bool autoupgradeStable, string releaseTier)
        {
            this.autoupdates = new CBoolean(autoupdates);
            this.autoupgradeStable = new CBoolean(autoupgradeStable);
            this.releaseTier = releaseTier;
        }

        [PSAXmlElement]
        public CBoolean autoupdates;

        [PSAXmlElement("autoupgrade-stable")]
        public CBoolean autoupgradeStable;

        [PSAXmlElement("release-tier")]
        public string releaseTier;
    }

    public sealed class Customization
    {
        [PSAXmlElement]
        public string config;
    }

    public sealed class RestrictedDomains
    {
        /// <summary>
        /// Each restricted hostname is a RestrictedDomain built from its text.
        /// </summary>
        [PSAXmlElement("hostname")]
        public RestrictedDomain[] restrictedDomain;
    }

    public class SharedSslBase
    {
        /// <summary>
        /// Pairs an OnOffStatusTypeEntity status with a domain string.
        /// </summary>
        [PSAXml]
        public OnOffStatusTypeEntity status;

        [PSAXml]
        public string domain;
    }
}
