/*
 * Lists available applications. SAppPool wraps an SAppItem array under the same sapp-item tag that
 * SAppItemsPool uses in the vault. Each item pairs a SappSpec with an enabled flag and license,
 * sharing, description and limit strings.
 */
namespace psadumpschema
{
    public class SAppPool
    {
        [PSAXmlElement("sapp-item")]
        public SAppItem[] sappItem;
    }

    public class SAppItem
    {
        [PSAXml]
        public Types.CBoolean enabled;

        [PSAXmlElement("sapp-spec")]
        public SappSpec sappSpec;

        [PSAXmlElement("license-type")]
        public string licenseType;

        [PSAXmlElement]
        public string shared;

        [PSAXmlElement]
        public string description;

        [PSAXmlElement("instances-limit")]
        public string instancesLimit;
    }
}
