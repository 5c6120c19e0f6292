/*
 * Pairs a permission name with a PermissionValueEntity value.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class Permission
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public PermissionValueEntity value;
	}
}
