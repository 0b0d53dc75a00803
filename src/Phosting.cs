/*
 * Describes hosting settings for a site as attributes plus nested preference, limit, PHP,
 * application, user and subdomain elements. DomainPhosting adds a sites element whose WriteAfter
 * names the inherited subdomains element as the one to follow. Several fields use
 * PSAEmbeddedElement with IEmbeddedElement or EmbeddedXml types. The properties field carries a
 * SupportedPanelVersion lower bound of 10.2.0. The remaining classes are small holders that wrap
 * an array or list of repeated child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using psadumpschema.Types;

namespace psadumpschema
{
public class Phosting
{
	[PSAXml]
	public string guid;

	[PSAXml("owner-guid")]
	public string ownerGuid;

	[PSAXml]
	public CBoolean https;
		
	[PSAXml]
	public WebstatValueEntity webstat;
		
	[PSAXml]
	public CBoolean errdocs;
	
	[PSAXml("www-root")]
	public string wwwRoot;
	
	[PSAXml("shared-content")]
	public CBoolean sharedContent;
	
	[PSAXml("at-domains")]
	public CBoolean atDomains;

	[PSAXml]
	public CBoolean wu_script;

	[PSAXml("iis-app-pool")]
	public CBoolean	iisAppPool;

	[PSAXml("sitebuilder-site-id")]
	public string siteBuilderSiteId;

	[PSAXml("sitebuilder-site-published")]
	public CBoolean siteBuilderSitePublished;

	[PSAXml("maintenance-mode")]
	public CBoolean maintenanceMode;
	
	[PSAXml("certificate")]
	public string	certificate;

	[PSAXmlElement]
	public Content content;

	[PSAXmlElement]
	public PhostingPreferences preferences;

	[PSAXmlElement]
	[SupportedPanelVersion(FromVersion="10.2.0")]
	public PhostingProperties properties;

	[PSAXmlElement("limits-and-permissions")]
	public PhostingLimitsAndPermissions limitsAndPermissions;

	[PSAXmlElement("php-settings")]
	public PhpSettings phpSettings;

	/// <summary>
	/// web-settings are held as an embedded element wrapping name/value pairs rather than as typed
	/// fields.
	/// </summary>
	[PSAEmbeddedElement("web-settings")]
	public IEmbeddedElement< List<NameValueElement> > webSettings;
	
	[PSAXmlElement]
	public PhostingApplications applications;
	
	[PSAXmlElement("mime-types")]
	public MimeTypes mimetypes;

	[PSAXmlElement]
	public Webusers	webusers;

	[PSAXmlElement]
	public FtpUsers	ftpusers;

	[PSAXmlElement]
	public Subdomains subdomains;
		
	[PSAXmlElement("wordpress-instances")]
	public WpInstances wpInstances;
}

public sealed class DomainPhosting : Phosting
{
  /// <summary>
  /// WriteAfter refers to the subdomains element inherited from Phosting, not to anything declared
  /// in this class.
  /// </summary>
  [PSAXmlElement(WriteAfter = "subdomains")]
  public Sites sites;
}

public class PhostingPreferences 
{
	[PSAXmlElement]
	public SysUser	sysuser;

	[PSAXmlElement]
	public LogRotation	logrotation;

	[PSAXmlElement]
	public AnonFtp anonftp;

	[PSAXmlElement]
	public PDir[] pdir;

	[PSAXmlElement]
	public Webalizer webalizerr;

	[PSAXmlElement("sb-domain")]
	public SbDomain sbDomain;

	[PSAXmlElement]
	public Performance perfomance;

	[PSAXmlElement("hotlink-protection")]
	public HotlinkProtection hotlinkProtection;

	[PSAXmlElement("shared-ssl")]
	public SharedSsl[] sharedSsl;
	[PSAXmlElement("web-stat")]
	public WebStat webStat;
	[PSAEmbeddedElement("iis-application-pool")]
	public IEmbeddedElement<IisApplicationPool> iisAppPool;

	[PSAEmbeddedElement("dynamic-ip-security")]
	public IEmbeddedElement<DynamicIpSecurity> dynamicIpSecurity;

	/// <summary>
	/// Unlike the other embedded elements here, this one sets UseNameAsContainerElement and holds
	/// its content as EmbeddedXml&lt;string&gt;.
	/// </summary>
	[PSAEmbeddedElement("virtual-directories", UseNameAsContainerElement = true)]
	public EmbeddedXml<string>	virtualDirs;
}

public class Performance 
{
	[PSAXmlElement("max-connections")]
	public string maxConnections;

	[PSAXmlElement("traffic-bandwidth")]
	public string trafficBandwidth;
}

public class HotlinkProtection 
{
	[PSAXml]
	public CBoolean enabled;
	[PSAXmlElement]
	public List < string > extension;
	[PSAXmlElement]
	public List < string > friend;
}

public class SharedSsl {
	[PSAXml]
	public SharedSslTargetTypeEntity target;
	[PSAXml("require-ssl")]
	public CBoolean requireSsl;
	[PSAXmlElement("virtual-directory-name")]
	public string virtualDirectoryName;
}

public class WebStat 
{
	[PSAXml("stat-ttl")]
	public string statTtl;
}

public class PhostingLimitsAndPermissions 
{
	[PSAXmlElement]
	public Scripting scripting;
}

public class PhostingApplications
{
	[PSAXmlElement("sapp-installed")]
	public SappInstalled[] sappInstalled;
}

public class Webusers
{
	[PSAXmlElement]
	public WebUser[] webuser;
}

public class Subdomains
{
	[PSAXmlElement]
	public Subdomain[] subdomain;
}

// -------------------------------------------------------------------------

public class MimeTypes
{
	[PSAXmlElement("mime-type")]
	public MimeType[] mimetype;
}

public class MimeType
{
	[PSAXml]
	public string ext;
	[PSAXml]
	public string value;
	/// <summary>
	/// Declared explicitly with no arguments, so a MimeType can be created empty and filled field
	/// by field.
	/// </summary>
	public MimeType(){}
}

public sealed class PhostingProperties {
    [PSAXmlElement]
    public List<Ip> ip;
}

}
