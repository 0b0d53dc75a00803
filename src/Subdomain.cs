/*
 * Plain data classes describe a subdomain, a subscription with its plans and properties, a system
 * user, account templates and Tomcat web applications as nested objects tagged with PSAXml,
 * PSAXmlElement and related attributes. Attribute arguments such as "owner-guid" or "hosting-type"
 * give hyphenated names that differ from the C# field names. Untagged fields such as Template.id,
 * Template.type and Subdomain.ascName carry no such attribute. Nesting runs from Subdomain to
 * SubdomainPreferences and SysUser, from Subscription to Plan and SubscriptionProperties, and from
 * AccountTemplates to Template and TemplateItem. Only the constructors contain logic, and
 * Template's is the only one that derives a value.
 */
using System;
using System.Collections.Generic;
using psabackupcommon;
using psadumpschema.Types;

namespace psadumpschema {
    public class Subdomain {
        [PSAXml]
        public string guid;

        [PSAXml]
        public string id;

        [PSAXml("owner-guid")]
        public string ownerGuid;

        [PSAXml]
        public string name;

        [PSAXml]
        public CBoolean https;

        [PSAXml("shared-content")]
        public CBoolean sharedContent;

        [PSAXml]
        public WebstatValueEntity webstat;

        [PSAXml("hosting-type")]
        public SubdomainHostingTypeEntity hostingType;

        [PSAXml("www-root")]
        public string wwwRoot;

        [PSAXml("maintenance-mode")]
        public CBoolean maintenanceMode;

        [PSAXmlElement()]
        public Content content;

        [PSAXmlElement()]
        public SysUser sysuser;

        [PSAXmlElement()]
        public Scripting scripting;

        [PSAXmlElement()]
        public PhostingApplications applications;

        [PSAXmlElement()]
        public SubdomainPreferences preferences;

        [PSAXmlElement("mime-types")]
        public MimeTypes mimetypes;

        [PSAXmlElement("sb-domain")]
        public SbDomain sbDomain;

        /// <summary>
        /// Sets only name and ascName; every other field, including the CBoolean flags and the
        /// nested elements, stays null until a caller assigns it.
        /// </summary>
        public Subdomain(string Name, string ascName)
        {
            name = Name;
            this.ascName = ascName;
        }

        // This is service field to support AsciiName for
        // idn-domains
        public string ascName;
    }

    public class SubdomainPreferences {
        [PSAXmlElement("hotlink-protection")]
        public HotlinkProtection hotlinkProtection;

        [PSAXmlElement()]
        public PDir[] pdir;

        [PSAXmlElement("shared-ssl")]
        public SharedSsl[] sharedSsl;

        [PSAXmlElement()]
        public Performance perfomance;

        /// <summary>
        /// Holds string content inside EmbeddedXml rather than a typed object; the attribute names
        /// "virtual-directories" and sets UseNameAsContainerElement.
        /// </summary>
        [PSAEmbeddedElement("virtual-directories", UseNameAsContainerElement = true)]
        public EmbeddedXml<String> virtualDirs;
    }

    public class Subscription {
        [PSAXml]
        public CBoolean locked;

        [PSAXml]
        public CBoolean synchronized;

        [PSAXml]
        public CBoolean custom;

        [PSAXml("external-id")]
        public string externalId;

        /// <summary>
        /// Each Plan in this list is built from only a quantity and a plan GUID, so its is_addon
        /// flag must be set separately.
        /// </summary>
        [PSAXmlElement()]
        public List<Plan> plan;

        [PSAXmlElement("properties")]
        public SubscriptionProperties properties;
    }

    public class Plan {
        [PSAXml]
        public string quantity;

        [PSAXml("plan-guid")]
        public string planGuid;

        [PSAXml("is-addon")]
        public CBoolean is_addon;

        /// <summary>
        /// is_addon is not set here and remains null unless it is assigned afterwards.
        /// </summary>
        public Plan(string quantity, string planGuid)
        {
            this.quantity = quantity;
            this.planGuid = planGuid;
        }
    }

    public sealed class SubscriptionProperties
    {
        [PSAXmlElement("property")]
        public List<NameValueElement> property;
    }

    public class SysUser {
        [PSAXml]
        public string name;

        [PSAXml]
        public string quota;

        [PSAXml]
        public string shell;

        [PSAXml]
        public string home;

        [PSAXmlElement()]
        public Password password;

        [PSAXmlElement()]
        public string cron;

        /// <summary>
        /// The attribute names both the outer "scheduled-tasks" element and the per-item
        /// "scheduled-task" element, and passes true as a third argument.
        /// </summary>
        [PSAXmlContainerElement("scheduled-tasks", "scheduled-task", true)]
        public List<ScheduledTask> scheduledTasks;
    }

    public class Template {
        /// <summary>
        /// id and type have no PSAXml tag; they are set only by the constructor, which uses type to
        /// decide isAddon.
        /// </summary>
        public string id;

        public TemplateType type;

        [PSAXml]
        public string name;

        [PSAXml]
        public string guid;

        [PSAXml("external-id")]
        public string externalId;

        [PSAXml("owner-guid")]
        public string ownerGuid;

        [PSAXml("is-addon")]
        public CBoolean isAddon;

        [PSAXml]
        public CBoolean shared;

        [PSAXmlElement("template-item")]
        public List<TemplateItem> templateItem;

        [PSAXmlElement("template-plan-item")]
        public List<TemplatePlanItem> templatePlanItem;

        [PSAXmlElement()]
        public LogRotation logrotation;

        [PSAXmlElement()]
        public IpPool ip_pool;

        [PSAXmlElement("aps-bundle")]
        public ApsBundle apsBundle;

        [PSAXmlElement("php-settings")]
        public PhpSettings phpSettings;

        /// <summary>
        /// The only Template member tagged with a SupportedPanelVersion, here FromVersion 11.0.0.
        /// </summary>
        [SupportedPanelVersion(FromVersion = "11.0.0")]
        [PSAXmlElement("default-db-servers")]
        public DbServers defualtDbServers;

        /// <summary>
        /// Derives isAddon from type through CBoolean's implicit bool conversion: domain gives
        /// false and domain_addon gives true. Any other TemplateType matches no case, so isAddon
        /// stays null. For example, new Template(id, TemplateType.domain_addon) ends with
        /// isAddon.Value equal to true.
        /// </summary>
        public Template(string id, TemplateType type)
        {
            this.id = id;
            this.type = type;
            switch (type) {
                case TemplateType.domain:
                    isAddon = false;
                    break;
               case TemplateType.domain_addon:
                    isAddon = true;
                    break;
            }
        }
    }

    public class TemplateItem : TextTypeEntity {

        [PSAXml]
        public TemplateItemNameEntity name;

        public TemplateItem(string _value)
            : base(_value)
        {
        }
    }

    public class AccountTemplates {
        [PSAXmlElement("domain-template")]
        public Template[] domainTemplate;

        [PSAXmlElement("client-template")]
        public Template[] clientTemplate;

        [PSAXmlElement("reseller-template")]
        public Template[] resellerTemplate;

        [PSAXmlElement("plan-item")]
        public List<PlanItem> planItem;
    }

    public class Tomcat {
        /// <summary>
        /// status is tagged ToVersion 10.2.0 and properties FromVersion 10.2.0, so the two fields
        /// name the same boundary version from opposite sides.
        /// </summary>
        [SupportedPanelVersion(ToVersion = "10.2.0")]
        [PSAXmlElement()]
        public Status status;

        [SupportedPanelVersion(FromVersion = "10.2.0")]
        [PSAXmlElement()]
        public DomainServiceProperties properties;

        [PSAXmlElement()]
        public WebApp[] webapp;
    }

    public class WebApp {
        [PSAXml]
        public string name;

        [PSAXmlElement()]
        public Content content;

        [PSAXmlElement()]
        public Status status;
    }
}
