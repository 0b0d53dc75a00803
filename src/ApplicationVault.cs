/*
 * Declares the application vault part of the server data as three pools: packages, items and
 * licenses. Each pool is a wrapper class whose tagged array holds the repeated entries. A package
 * carries identity strings, its Content, EmptyTypeEntity markers and a SAppPackageSettings list of
 * settings. A license carries an ApsRegistryId, key and activation strings and a CBoolean.
 * SappInstalled reuses SAppPackageSettings and SAppLicense, and SAppItem is declared in
 * SappPool.cs.
 */
using System;
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{ 
    public class ApplicationVault
    {
    	[PSAXmlElement("sapp-packages-pool")]
    	public SAppPackagesPool sappPackagesPool;

    	[PSAXmlElement("sapp-items-pool")]
    	public SAppItemsPool sappItemsPool;
        
        [PSAXmlElement("sapp-licenses-pool")]
        public SAppLicensesPool sappLicensesPool;

        
    }

    public class SAppPackagesPool
    {
        [PSAXmlElement("sapp-package")]
        public SAppPackage[] sappPackage;
    }

    public sealed class SAppPackage
    {
        [PSAXmlElement]
        public Content content;

        [PSAXmlElement("sapp-package-id")]
        public String sappPackageId;

        [PSAXmlElement("sapp-name")]
        public String sappName;

        [PSAXmlElement("sapp-version")]
        public String sappVersion;

        [PSAXmlElement("sapp-release")]
        public String sappRelease;

        /// <summary>
        /// sappUploaded and sappVisible are EmptyTypeEntity values, not CBoolean like useStub in
        /// SAppLicense.
        /// </summary>
        [PSAXmlElement("sapp-uploaded")]
        public EmptyTypeEntity sappUploaded;

        [PSAXmlElement("sapp-visible")]
        public EmptyTypeEntity sappVisible;

        [PSAXmlElement("sapp-settings")]
        public SAppPackageSettings settings;
    }

    public sealed class SAppPackageSettings
    {
        [PSAXmlElement] public List<SAppPackageSetting> setting;
    }

    public sealed class SAppPackageSetting
    {
        [PSAXmlElement] public string name;
        /// <summary>
        /// value is a list, so one setting name can hold several strings while name stays a single
        /// string.
        /// </summary>
        [PSAXmlElement] public List<string> value;
    }

    public class SAppItemsPool
    {
        [PSAXmlElement("sapp-item")]
        public SAppItem[] sappItem;
    }

    public class SAppLicensesPool
    {
    	[PSAXmlElement("sapp-license")]
    	public SAppLicense[] sappLicense;
    }

    public class SAppLicense
    {
        [PSAXmlElement("aps-registry-id")]
        public ApsRegistryId apsRegistryId;

        [PSAXmlElement("key-number")]
        public String keyNumber;

        [PSAXmlElement("license-type")]
        public String licenseType;

        [PSAXmlElement("license-text")]
        public String licenseText;

        [PSAXmlElement("activation-code")]
        public String activationCode;

        [PSAXmlElement("use-stub")]
        public Types.CBoolean useStub;
    }
}
