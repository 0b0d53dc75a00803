/*
 * Describes the dump itself: a text description plus nested records for the operating system,
 * host, control panel with its directories, content transport, related dumps and the server id.
 * Each class is a plain field holder. Its PSAXml fields become XML attributes and its
 * PSAXmlElement fields become child elements, named by the tag or else by the field. Only DumpInfo
 * adds behaviour, a shallow copy through Clone.
 */
using System;
using psadumpschema.Types;



namespace psadumpschema
{
    public class DumpInfo : ICloneable
    {
        [PSAXmlElement]
        public string description;

        [PSAXmlElement( "os-description" )]
        public OsDescription OsDescription;

        [PSAXmlElement( "host-description" )]
        public HostDescription HostDescription;

        [PSAXmlElement( "cp-description" )]
        public CpDescription CpDescription;

        [PSAXmlElement( "content-transport" )]
        public ContentTransport ContentTransport;

        [PSAXmlElement( "server-id" )]
        public String serverId;

        [PSAXmlElement( "related-dumps" )]
        public RelatedDumps RelatedDumps;

        /// <summary>
        /// Returns a shallow MemberwiseClone, so the copy shares the nested description, transport
        /// and related-dump objects with the original; changing one of those through either copy
        /// shows in both.
        /// </summary>
        public Object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class OsDescription
    {
        [PSAXml]
        public OsDescriptionEntity type;

        [PSAXml]
        public string version;
    }

    public class HostDescription
    {
        [PSAXml( "netbios-name" )]
        public string NetbiosName;
    }

    public class CpDescription
    {
        [PSAXml]public string type;
        [PSAXml("db-version")] public string DbVersion;
        [PSAXml]public string version;

        [PSAXmlElement( "directories" )]
        public Directories Directories;
    }

    public class Directories
    {
        /* 'plsk_product' directory for Linux platform dumps, 'vhosts' directory for Windows.
         * plsk dump describes both 'vhosts' and 'product_data' directories as 'plsk_product' directory.
         * So to keep plsk dumps backward compatibility we introduce separate attribute for each directory.
         */
        [PSAXml] public string vhosts;
        [PSAXml("product_data")] public String ProductData;
        [PSAXml("product_root")] public String ProductRoot;
    }

    public class ContentTransport
    {
        [PSAXmlElement( "remote-win" )]
        public ContentTransportRemoteWin RemoteWin;
    }

    public class ContentTransportRemoteWin
    {
        [PSAXml( "url" )]
        public string Url;

        [PSAXml( "login" )]
        public string Login;

        [PSAXml( "password" )]
        public string Password;

        /// <summary>
        /// Defaults to https; like other attribute fields it is written only while non-null, so
        /// setting it to null drops the attribute.
        /// </summary>
        [PSAXml( "transport" )]
        public string Transport = "https";
    }

    public class RelatedDumps
    {
        [PSAXmlElement( "related-dump" )]
        public RelatedDump[] RelatedDump;
    }

    public class RelatedDump : TextTypeEntity
    {
        public RelatedDump( String Value ) : base( Value ) {}
    }
}
