
/*
 * Pairs a user name with its nested system user; FrontPageUsers groups many such users in an
 * array.
 */
namespace psadumpschema
{
	public class FrontPageUser
	{
		[PSAXml]
		public string name;
		[PSAXmlElement]
		public SysUser sysuser;
	}
	public class FrontPageUsers
	{
		[PSAXmlElement]
		public FrontPageUser[] frontpageuser;
	}
}
