/*
 * Holds WordPress instances, each written as a wordpress-instance element.
 */
using System.Collections.Generic;

namespace psadumpschema
{
    public class WpInstances
    {
        [PSAXmlElement( "wordpress-instance" )]
        public List<WpInstance> wordPressInstance;

        public WpInstances()
        {
        }
    }
}
