/*
 * A text element with a name attribute and an encoded attribute; the second constructor wraps a
 * PInfoName in its entity type.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class PInfo : TextTypeEntity
	{		
		[PSAXml]
		public PInfoNameEntity name;
		[PSAXml]
		public EncodedTypeEntity encoded;
		public PInfo(string Value) : base(Value) { }
		public PInfo(PInfoName name, string value) : this(value) 
		{
			this.name = new PInfoNameEntity(name);
		}
	}
}
