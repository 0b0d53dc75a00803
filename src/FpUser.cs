
/*
 * Pairs a user name with a nested password element for the dump's XML mapping.
 */
namespace psadumpschema
{
	public class FpUser
	{
		[PSAXml]
		public string name;
		[PSAXmlElement]
		public psadumpschema.Types.Password password;
	}
}
