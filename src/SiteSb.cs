/*
 * Holds the site builder parts of a dump. SbReseller and SbDomain each pair an enabled CBoolean
 * and Content with id and name strings. SbConfig carries an array of SbParam name and value string
 * pairs and is the type of Server.sbConfig.
 */
using System;
using psadumpschema.Types;

namespace psadumpschema
{
    public class SbReseller // site
    {	
        [PSAXml]
        public CBoolean enabled;

        /// <summary>
        /// Both SbReseller and SbDomain keep their data under Content beside the string ids.
        /// </summary>
        [PSAXmlElement]
        public Content content;

        [PSAXmlElement("sb-client-login")]
        public String sbClientLogin;

        [PSAXmlElement("sb-reseller-id")]
        public String sbResellerId;
    }

    public class SbDomain // domain
    {
        [PSAXml]
        public CBoolean enabled;

        [PSAXmlElement]
        public Content content;

        [PSAXmlElement("sb-site-id")]
        public String sbSiteId;

        [PSAXmlElement("sb-site-dir-name")]
        public String sbSiteDirName;

        [PSAXmlElement("sb-site-vdir-name")]
        public String sbSiteVDirName;
    }

    public class SbConfig // server
    {
        [PSAXmlElement("sb-param")]
        public SbParam[] sbParam;
    }

    /// <summary>
    /// Name and value are plain strings, so a parameter's value type is not checked here.
    /// </summary>
    public class SbParam
    {
        [PSAXmlElement("sb-param-name")]
        public String sbParamName;

        [PSAXmlElement("sb-param-value")]
        public String sbParamValue;
    }
}
