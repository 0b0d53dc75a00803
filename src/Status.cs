/*
 * Holds a status as an array of DisabledBy entries, each named by a DisabledByNameEntity, beside
 * an enabled DumpObject.
 */
namespace psadumpschema
{
    public class Status // site
    {
        [PSAXmlElement("disabled-by")]
        public DisabledBy[] disabledBy;

        [PSAXmlElement]
        public DumpObject enabled;
    }

    public class DisabledBy
    {
        [PSAXml]
        public Types.DisabledByNameEntity name;
    }
}
