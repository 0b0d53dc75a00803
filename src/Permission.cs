/*
 * Pairs a permission name entity with a value entity, both as attributes.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class Permission
	{
		[PSAXml]
		public PermissionNameEntity name;
		[PSAXml]
		public PermissionValueEntity value;
	}
}
