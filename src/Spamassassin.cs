/*
 * Holds spam filter settings. Scalar options use PSAXml tags and are mostly strings and CBoolean,
 * with entity types for status and action. Black and white list members and trusted locales,
 * languages and networks are lists of plain strings under PSAXmlElement tags.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
	public class Spamassassin
	{
        [PSAXml]
        public OnOffStatusTypeEntity status;

        [PSAXml("server-conf")]
        public CBoolean serverConf;

        /// <summary>
        /// hits, maxMail and maxSpamThreads are strings, so numbers pass through without parsing
        /// here.
        /// </summary>
        [PSAXml]
        public string hits;

        [PSAXml]
        public SpamassassinActionTypeEntity action;

        [PSAXml("modify-subj")]
        public CBoolean modifySubj;

        [PSAXml("subj-text")]
        public string subjText;

        [PSAXml("alert-text")]
        public string alertText;

        [PSAXml("max-mail")]
        public string maxMail;

        [PSAXml("max-spam-threads")]
        public string maxSpamThreads;

		[PSAXmlElement]
		public Content content;

        /// <summary>
        /// Each list may stay null when unset, since no initializer is given.
        /// </summary>
        [PSAXmlElement("blacklist-member")]
        public List<string> blacklistMember;

        [PSAXmlElement("whitelist-member")]
        public List<string> whitelistMember;

        [PSAXmlElement("trusted-locale")]
        public List<string> trustedLocale;

        [PSAXmlElement("trusted-language")]
        public List<string> trustedLanguage;

        [PSAXmlElement("trusted-network")]
        public List<string> trustedNetwork;
	}
}
