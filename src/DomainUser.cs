/*
 * Describes a domain user account: contact, status, button length, skin and lock-screen flag are
 * written as XML attributes, while password, pinfo and permission entries become child elements.
 */
using psadumpschema.Types;


namespace psadumpschema
{
    public class DomainUser
    {
        [PSAXml]
        public string contact;

        [PSAXml]
        public CBoolean status;

        [PSAXml("max-button-length")]
        public string maxButtonLength;

        [PSAXml]
        public string skin;

        [PSAXml("lock-screen")]
        public CBoolean lockScreen;

        [PSAXmlElement]
        public Password password;

        [PSAXmlElement]
        public PInfo[] pinfo;

        [PSAXmlElement]
        public Permission[] permission;

        public DomainUser() {}
    }
}
