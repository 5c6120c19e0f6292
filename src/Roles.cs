/*
 * Holds roles with a name, a built-in flag and two kinds of permission: plain name/value ones, and
 * service permissions that carry a class, code, external id and description. Role and each
 * permission type take all their values through the constructor and have no parameterless
 * constructor.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
	public sealed class Roles
	{
		[PSAXmlElement]
		public List<Role> role;
	}

	public sealed class Role
	{
		/// <summary>
		/// Unlike name and isBuiltIn, id has no serialization attribute.
		/// </summary>
		public string id;
		[PSAXml]
		public string name;
		[PSAXml("is-built-in")]
		public CBoolean isBuiltIn;

		[PSAXmlElement("limits-and-permissions")]
		public RoleLimitsAndPermissions limitsAndPermissions;

		public Role(string id, string name)
		{
			this.id = id;
			this.name = name;
		}
	}

	public sealed class RoleLimitsAndPermissions
	{
		[PSAXmlElement]
		public List<RolePermission> permission;
		[PSAXmlElement("service-permission")]
		public List<RoleServicePermission> servicePermission;
	}

	public sealed class RolePermission
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public CBoolean value;

		public RolePermission(string name, CBoolean value)
		{
			this.name = name;
			this.value = value;
		}
	}

	public sealed class RoleServicePermission
	{
		[PSAXml]
		public string classname;
		[PSAXml]
		public string permissionCode;
		/// <summary>
		/// permissionClass is tagged with the name class, while classname is a separate field.
		/// </summary>
		[PSAXml("class")]
		public string permissionClass;
		[PSAXml]
		public string externalId;
		[PSAXml]
		public string description;
		[PSAXml]
		public CBoolean value;

		public RoleServicePermission(string classname, string permissionCode, string permissionClass, string externalId, string description, CBoolean value)
		{
			this.classname = classname;
			this.permissionCode = permissionCode;
			this.permissionClass = permissionClass;
			this.externalId = externalId;
			this.description = description;
			this.value = value;
		}
	}
}
