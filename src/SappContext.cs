/*
 * Wraps a context type string set through its only constructor.
 */
namespace psadumpschema
{
 	public sealed class SappContext
	{
		public SappContext(string type)
		{
			this.type = type;
		}

		[PSAXml]
		public string type;
	}
}
