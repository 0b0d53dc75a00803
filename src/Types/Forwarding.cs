/*
 * Describes forwarding: the target url and HTTP code as text elements, plus properties holding IP
 * entries.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema.Types
{
    public sealed class Forwarding
    {
        [PSAXmlElement]
        public string url;

        [PSAXmlElement]
        public Forwarding.Properties properties;

        [PSAXmlElement] 
        public string httpcode;

        public sealed class Properties
        {
            [PSAXmlElement]
            public List<Ip> ip;
        }
    }
}
