/*
 * Wraps an array of Site entries under a tag with no explicit name.
 */
namespace psadumpschema
{
	public sealed class Sites  // domains
	{
		[PSAXmlElement]
		public Site[] site;
	}
}
