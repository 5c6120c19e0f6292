using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Interface Places Type .
	/// </summary>
	public enum InterfacePlaceType : int
	{
		domain = 0,
		client,
		reseller,
		reseller_settings,
		navigation,
		admin,
		admin_settings,
		domain_properties
	}

	/// <summary>
	/// Description attribute Interface Places Type .
	/// </summary>
	[PSAXmlMap(new string[]{"reseller_settings", "reseller-settings", "admin_settings", "admin-settings", "domain_properties", "domain-properties"})]
	public class InterfacePlaceTypeEntity : DumpObject
	{
		#region Constructors
		public InterfacePlaceTypeEntity(InterfacePlaceType value)
		{
			Value = value;
		}
		#endregion

		#region Public Properties
		/// <value>
		/// Description <see cref="InterfacePlaceType"/> value, InterfacePlaceTypeEntity is wrapper for this enum.
		/// </value>
		public InterfacePlaceType Value {
			// Parses the exact enum name and is case-sensitive, so the stored text must match a
			// member name as written.
			get { return (InterfacePlaceType)Enum.Parse(typeof(InterfacePlaceType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
		#endregion
	}
}
