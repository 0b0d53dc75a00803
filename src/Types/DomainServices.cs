/*
 * Carries a domain service's status and IP list, plus dynamic IP security flags with request
 * limits.
 */
using System.Collections.Generic;

namespace psadumpschema.Types
{
    public sealed class DynamicIpSecurity
    {
        [PSAXml( "deny-by-concurrent-requests" )]
        public CBoolean DenyByConcurrentRequests;

        /// <summary>
        /// Value-type fields are never null, so these counts are always written as attributes, even
        /// when zero.
        /// </summary>
        [PSAXml("max-concurrent-requests")]
        public uint MaxConcurrentRequests;

        [PSAXml("deny-by-request-rate")]
        public CBoolean DenyByRequestRate;

        [PSAXml("max-requests")]
        public uint MaxRequests;

        [PSAXml("request-interval")]
        public uint RequestInterval;
    }

    public sealed class DomainServiceProperties
    {
        [PSAXmlElement]
        public Status status;

        [PSAXmlElement]
        public List<Ip> ip;
    }
}
