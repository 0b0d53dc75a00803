/*
 * Describes an installed application and its parts: spec, parameters, databases, buttons, install
 * directory, entry points, context, registry id, license and settings. SappInstalled is the root,
 * and each smaller class below maps one nested element. An entry point reaches a single
 * SappPermission through SappLimitsAndPermissions. SAppLicense and SAppPackageSettings are the
 * same types the vault pools use.
 */
using System;
using System.Collections.Generic;

namespace psadumpschema
{
    public class SappInstalled // product
    {
        /// <summary>
        /// id, cacheId and databaseIds carry no PSAX tag, unlike every other field of this class.
        /// </summary>
        public string id;

        public string cacheId;

        [PSAXmlElement]
        public Content content;

        [PSAXmlElement("sapp-spec")]
        public SappSpec sappSpec;

        [PSAXmlElement("sapp-param")]
        public SappParam[] sappParam;

        /// <summary>
        /// An untagged list of strings kept beside the tagged Database array; nothing in this class
        /// ties its entries to that array.
        /// </summary>
        public IList<string> databaseIds;
        [PSAXmlElement]
        public Database[] database;
        
        [PSAXmlElement("custom-button")]
        public Custombutton[] customButton;
        
        [PSAXmlElement("sapp-installdir")]
        public SappInstalldir sappInstalldir;

        [PSAXmlElement("sapp-entry-point")]
        public SappEntryPoint[] entryPoint;

        [PSAXmlElement("context")]
        public SappContext context;

        [PSAXmlElement("aps-registry-id")]        
        public Types.ApsRegistryId apsRegistryId;

        [PSAXmlElement("sapp-apsc")]
        public String apscData;

        [PSAXmlElement("sapp-license")]
        public SAppLicense license;

        [PSAXmlElement("sapp-settings")]
        public SAppPackageSettings settings;

        [PSAXmlElement("wordpress-instance")]
        public WpInstance wordPressInstance;
    }

    public class SappEntryPoint
    {
        [PSAXmlElement]
        public String label;
        [PSAXmlElement]
        public String description;
        [PSAXmlElement]
        public Types.CBoolean hidden;
        [PSAXmlElement]
        public Types.CBoolean http;
        [PSAXmlElement]
        public String icon;
        [PSAXmlElement("limits-and-permissions")]
        public SappLimitsAndPermissions limitsAndPermissions;
    }

    public class SappLimitsAndPermissions
    {
        [PSAXmlElement]
        public SappPermission permission;
    }

    public class SappPermission
    {
        /// <summary>
        /// The field names differ from their tags: permissionCode is tagged name and
        /// permissionClass is tagged class.
        /// </summary>
        [PSAXml("name")]
        public string permissionCode;

        [PSAXml("class")]
        public string permissionClass;
    }

    public class SappSpec
    {
        /// <summary>
        /// The first four fields repeat the tag names and string types of SAppPackage, so both
        /// classes hold package identity the same way.
        /// </summary>
        [PSAXmlElement("sapp-package-id")]
        public String sappPackageId;

        [PSAXmlElement("sapp-name")]
        public String sappName;

        [PSAXmlElement("sapp-version")]
        public String sappVersion;

        [PSAXmlElement("sapp-release")]
        public String sappRelease;

        [PSAXmlElement("sapp-description")]
        public Types.EncodingElementEntity sappDescription;

        [PSAXmlElement("sapp-commercial")]
        public Types.EmptyTypeEntity sappCommercial;

        [PSAXmlElement("sapp-integrated")]
        public Types.EmptyTypeEntity sappIntegrated;
    }

    public class SappParam
    {
        /// <summary>
        /// Both name and value are EncodingElementEntity, the same type as sappDescription in
        /// SappSpec.
        /// </summary>
        [PSAXmlElement("sapp-param-name")]
        public Types.EncodingElementEntity sappParamName;
        [PSAXmlElement("sapp-param-value")]
        public Types.EncodingElementEntity sappParamValue;
    }

    public class SappInstalldir
    {
        [PSAXmlElement("sapp-prefix")]
        public String sappPrefix;

        [PSAXmlElement("sapp-ssl")]
        public Types.EmptyTypeEntity sappSsl;

        /// <summary>
        /// Same type and tag as SappInstalled.apsRegistryId, held here for the install directory.
        /// </summary>
        [PSAXmlElement("aps-registry-id")]
        public Types.ApsRegistryId apsRegistryId;
                
    }
}
