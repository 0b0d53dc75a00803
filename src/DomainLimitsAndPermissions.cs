/*
 * Holds a domain's limits and permissions; each non-null array item is written as its own element.
 */
namespace psadumpschema
{
    public class DomainLimitsAndPermissions
    {
        [PSAXmlElement]
        public Limit[] limit;

        [PSAXmlElement]
        public Permission[] permission;

        public DomainLimitsAndPermissions()
        {
        }
    }
}
