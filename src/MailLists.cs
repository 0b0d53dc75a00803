/*
 * Describes a domain's mailing lists, each with name, content, status, owners, password and
 * recipients; each recipient carries a fullname attribute.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    /// <summary>
    /// The status and properties fields carry version bounds on either side of 10.2.0, and
    /// StructureSerializer writes each one only when mustIgnore lets it through for the dump
    /// version.
    /// </summary>
    public class MailLists
    {
        // 10.2 mailliststatus element.
        [PSAXmlElement]
        [SupportedPanelVersion( ToVersion = "10.2.0" )]
        public Status status;

        // 12.0 shared properties
        [PSAXmlElement]
        [SupportedPanelVersion( FromVersion = "10.2.0" )]
        public DomainServiceProperties properties;

        [PSAXmlElement]
        public List<MailList> maillist;
    }

    public class MailList
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public Content content;

        [PSAXmlElement]
        public Status status;
        
        /// <summary>
        /// Each owner string becomes its own owner element.
        /// </summary>
        [PSAXmlElement]
        public string[] owner;

        [PSAXmlElement]
        public Password password;

        // Sub Dump
        [PSAXmlElement]
        public List<Recipient> recipient;
    }

    public class Recipient : TextTypeEntity
    {
        [PSAXml]
        public string fullname;

        public Recipient(string value) : base(value) {}
    }
}
