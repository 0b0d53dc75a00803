/*
 * Holds single sign-on settings for the server. An enabled flag sits beside string fields for the
 * server, relay, application id, identity provider API version and id, and two certificates.
 * SsoBranding adds an array of records, each pairing an idp url with a request domain.
 */
using System;

namespace psadumpschema
{    
    public class SsoSettings // server
    {
        [PSAXml]
        public Types.CBoolean enabled;

    	[PSAXmlElement("sso-server")]
    	public String ssoServer;

    	[PSAXmlElement("sso-relay")]
    	public String ssoRelay;

        [PSAXmlElement("sso-application-id")]
        public String ssoApplicationId;

        [PSAXmlElement("sso-idp-api-version")]            
        public String ssoIdpApiVersion;
    	
    	[PSAXmlElement("sso-idp-id")]
    	public String ssoIdpId;

        /// <summary>
        /// ssoCertificate and ssoIdpCert are plain strings, so their format is not checked here.
        /// </summary>
        [PSAXmlElement("sso-certificate")]
        public String ssoCertificate;

    	[PSAXmlElement("sso-idp-cert")]
    	public String ssoIdpCert;

    	[PSAXmlElement("sso-branding")]
    	public SsoBranding ssoBranding;
    }

    public class SsoBranding // sso-settings
    {
    	[PSAXmlElement]
    	public SsoBrandingRecord[] record;
    }

    public class SsoBrandingRecord // sso-branding
    {        
        [PSAXmlElement("idp-url")]
        public String idpUrl;

        [PSAXmlElement("http-request-domain")]
        public String httpRequestDomain;
    }
}
