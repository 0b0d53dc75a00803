/*
 * Describes a domain's mail system: content, properties, users and preferences, with properties
 * holding a status and an IP list.
 */
using System.Collections.Generic;


namespace psadumpschema
{
    public class Mailsystem
    {
        [PSAXmlElement]
        public Content content;

        [PSAXmlElement]
        public MailsystemProperties properties;

        [PSAXmlElement]
        public MailUsers mailusers;

        [PSAXmlElement]
        public MailsystemPreferences preferences; 
    }

    /// <summary>
    /// Structure based om all versions: 12.0, 10.2 and lower.
    /// </summary>
    public class MailsystemProperties
    {
        [PSAXmlElement]
        public Status status;
  
        /// <summary>
        /// Checked against the dump version by StructureSerializer, which leaves the list out when
        /// the 10.2.0 lower bound rules it out.
        /// </summary>
        [SupportedPanelVersion(FromVersion="10.2.0")]
        [PSAXmlElement]
        public List<Ip> ip;
    }

    public class MailUsers
    {
        [PSAXmlElement]
        public List<MailUser> mailuser;
    }
}
