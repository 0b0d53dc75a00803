/*
 * Holds one related site's name as a single tagged string field.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class RelatedSite
    {
        [PSAXml("name")]
        public string name;
    }
}
