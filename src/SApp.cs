/*
 * Models installed applications and the pools and packages around them. SappInstalled ties
 * together content, a SappSpec, parameters, databases, buttons, the install directory, entry
 * points, a context and settings. SAppPool and ApplicationVault list available items and packages,
 * and SAppPackage shares SAppPackageSettings with SappInstalled. Flags such as commercial,
 * integrated, uploaded and visible are EmptyTypeEntity elements rather than booleans.
 */
using System.Collections.Generic;

namespace psadumpschema
{
	public class SappInstalled
	{
		/// <summary>
		/// id, cacheId and databaseIds below carry no serialization attribute, unlike every other
		/// field in this class.
		/// </summary>
		public string id;
		public string cacheId;

		[PSAXmlElement]
		public Content content;

		[PSAXmlElement("sapp-spec")]
		public SappSpec sappSpec;

		[PSAXmlElement("sapp-param")]
		public List<SappParam> sappParam;

		public IList<string> databaseIds;

		[PSAXmlElement]
		public List<Database> database;

		[PSAXmlElement("custom-button")]
		public List<Custombutton> customButton;

		[PSAXmlElement("sapp-installdir")]
		public SappInstalldir sappInstalldir;

		[PSAXmlElement("sapp-entry-point")]
		public List<SappEntryPoint> entryPoint;

		[PSAXmlElement("context")]
		public SappContext context;

		/// <summary>
		/// Both SappInstalled and SappInstalldir have an aps-registry-id element of type
		/// ApsRegistryId.
		/// </summary>
		[PSAXmlElement("aps-registry-id")]
		public Types.ApsRegistryId apsRegistryId;

		[PSAXmlElement("sapp-apsc")]
		public string apscData;

		[PSAXmlElement("sapp-settings")]
		public SAppPackageSettings settings;
	}

	public class SappEntryPoint
	{
		[PSAXmlElement]
		public string label;
		[PSAXmlElement]
		public string description;
		[PSAXmlElement]
		public Types.CBoolean hidden;
		[PSAXmlElement]
		public Types.CBoolean http;
		[PSAXmlElement]
		public string icon;

		[PSAXmlElement("limits-and-permissions")]
		public SappLimitsAndPermissions limitsAndPermissions;
	}

	public class SappLimitsAndPermissions
	{
		[PSAXmlElement]
		public SappPermission permission;
	}

	public class SappPermission
	{
		/// <summary>
		/// The attributes are named name and class while the fields are permissionCode and
		/// permissionClass. RoleServicePermission uses the same class naming.
		/// </summary>
		[PSAXml("name")]
		public string permissionCode;
		[PSAXml("class")]
		public string permissionClass;
	}

	public class SappSpec
	{
		[PSAXmlElement("sapp-package-id")]
		public string sappPackageId;

		[PSAXmlElement("sapp-name")]
		public string sappName;

		[PSAXmlElement("sapp-version")]
		public string sappVersion;

		[PSAXmlElement("sapp-release")]
		public string sappRelease;

		[PSAXmlElement("sapp-description")]
		public Types.EncodingElementEntity sappDescription;

		[PSAXmlElement("sapp-commercial")]
		public Types.EmptyTypeEntity sappCommercial;

		[PSAXmlElement("sapp-integrated")]
		public Types.EmptyTypeEntity sappIntegrated;
	}

	public class SappParam
	{
		[PSAXmlElement("sapp-param-name")]
		public Types.EncodingElementEntity sappParamName;

		[PSAXmlElement("sapp-param-value")]
		public Types.EncodingElementEntity sappParamValue;
	}

	public class SappInstalldir
	{
		[PSAXmlElement("sapp-prefix")]
		public string sappPrefix;

		[PSAXmlElement("sapp-ssl")]
		public Types.EmptyTypeEntity sappSsl;

		/// <summary>
		/// The attribute applies to the field below despite the blank line between them.
		/// </summary>
		[PSAXmlElement("aps-registry-id")]

		public Types.ApsRegistryId apsRegistryId;
	}

	/// <summary>
	/// SAppPool and SAppItemsPool have the same single sapp-item list.
	/// </summary>
	public class SAppPool
	{
		[PSAXmlElement("sapp-item")]
		public List<SAppItem> sappItem;
	}

	/// <summary>
	/// enabled is an attribute and the rest are child elements; shared and instances-limit are kept
	/// as strings.
	/// </summary>
	public class SAppItem
	{
		[PSAXml]
		public Types.CBoolean enabled;

		[PSAXmlElement("sapp-spec")]
		public SappSpec sappSpec;

		[PSAXmlElement("license-type")]
		public string licenseType;

		[PSAXmlElement]
		public string shared;

		[PSAXmlElement]
		public string description;

		[PSAXmlElement("instances-limit")]
		public string instancesLimit;
	}

	public class ApplicationVault
	{
		[PSAXmlElement("sapp-packages-pool")]
		public SAppPackagesPool sappPackagesPool;

		[PSAXmlElement("sapp-items-pool")]
		public SAppItemsPool sappItemsPool;
	}

	public class SAppPackagesPool
	{
		[PSAXmlElement("sapp-package")]
		public List<SAppPackage> sappPackage;
	}


	/// <summary>
	/// Repeats the package id, name, version and release fields of SappSpec at its own level, plus
	/// content and the uploaded and visible flags.
	/// </summary>
	public sealed class SAppPackage
	{
		[PSAXmlElement]
		public Content content;

		[PSAXmlElement("sapp-package-id")]
		public string sappPackageId;

		[PSAXmlElement("sapp-name")]
		public string sappName;

		[PSAXmlElement("sapp-version")]
		public string sappVersion;

		[PSAXmlElement("sapp-release")]
		public string sappRelease;

		[PSAXmlElement("sapp-uploaded")]
		public Types.EmptyTypeEntity sappUploaded;

		[PSAXmlElement("sapp-visible")]
		public Types.EmptyTypeEntity sappVisible;

		[PSAXmlElement("sapp-settings")]
		public SAppPackageSettings settings;
	}

	public sealed class SAppPackageSettings
	{
		[PSAXmlElement]
		public List<SAppPackageSetting> setting;
	}

	public sealed class SAppPackageSetting
	{
		[PSAXmlElement]
		public string name;

		/// <summary>
		/// One setting name can carry several value entries.
		/// </summary>
		[PSAXmlElement]
		public List<string> value;
	}

	public class SAppItemsPool
	{
		[PSAXmlElement("sapp-item")]
		public List<SAppItem> sappItem;
	}

	public sealed class SappContext
	{
		[PSAXml]
		public string type;

		/// <summary>
		/// type is required at construction, since there is no parameterless constructor.
		/// </summary>
		public SappContext(string type)
		{
			this.type = type;
		}
	}
}
