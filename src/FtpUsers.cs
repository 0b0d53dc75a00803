/*
 * Describes FTP users: name and external id as attributes, with a system user and permission
 * entries as child elements; FtpUsers lists each user as an ftpuser element.
 */
using psadumpschema.Types;


namespace psadumpschema
{
    public class FtpUser
    {
        [PSAXml]
        public string name;

        [PSAXml( "external-id" )]
        public string externalId;

        [PSAXmlElement]
        public SysUser sysuser;

        [PSAXmlElement]
        public FtpUserPermissionEntity[] permission;

        public FtpUser() {}
    }
    
    public class FtpUsers
    {
        [PSAXmlElement]
        public FtpUser[] ftpuser;

        public FtpUsers() {}
    }
}
