/*
 * Describes IP records: an Ip holds type and address elements, IpPool lists Ip entries, and
 * SystemIp adds certificate and FTPS attributes plus netmask and interface elements.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class Ip
    {
        [PSAXmlElement("ip-type")]
        public IpTypeEntity ipType;

        [PSAXmlElement("ip-address")]
        public CIpAddress ipAddress;
    }

    public class IpPool
    {
        [PSAXmlElement]
        public Ip[] ip;
    }

    public class SystemIp
    {
        [PSAXml]
        public string certificate;

        [PSAXml]
        public CBoolean ftps;

        [PSAXmlElement]
        public Ip ip;

        [PSAXmlElement("ip-netmask")]
        public string ipNetmask;
   
        [PSAXmlElement("ip-interface")]
        public string ipInterface;     
    }
}
