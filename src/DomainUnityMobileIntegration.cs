/*
 * Describes a domain's mobile sites; when serialized, each site becomes a mobile-site element
 * holding dns-target, key and prefix child elements.
 */
using System;
using System.Collections.Generic;

namespace psadumpschema
{
    public sealed class DomainUnityMobileIntegration
    {
        [PSAXmlElement("mobile-site")]
        public IList<UnityMobileSite> sites;

        public DomainUnityMobileIntegration()
        { }
    }

    public sealed class UnityMobileSite
    {
        [PSAXmlElement("dns-target")]
        public String dnsTarget;

        [PSAXmlElement]
        public String key;

        [PSAXmlElement]
        public String prefix;
    }
}
