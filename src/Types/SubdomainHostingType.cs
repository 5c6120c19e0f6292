using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description asy.
	/// </summary>
	public enum SubdomainHostingType : int
	{
		vrt_hst = 0,
		/// <summary>
		/// Still parsed and written like vrt_hst, but using it in code raises a compiler warning.
		/// </summary>
		[Obsolete]
		sub_hst
	}

    /// <summary>
    /// Description asy.
    /// </summary>
	public class SubdomainHostingTypeEntity : DumpObject
	{
		public SubdomainHostingTypeEntity( SubdomainHostingType value )
		{
			Value = value;
		}

		/// <value>
		/// Description <see cref="SubdomainHostingType"/> value.
		/// </value>
		public SubdomainHostingType Value {
			get { return (SubdomainHostingType)Enum.Parse(typeof(SubdomainHostingType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}

		/// <summary>
		/// Parses static value.
		/// </summary>
		/// <param name="Value">String value to parse.</param>
		/// <returns> </returns>
		public static SubdomainHostingTypeEntity Parse (string Value, bool useMap)
		{
			return new SubdomainHostingTypeEntity((SubdomainHostingType) ParseEnum(typeof(SubdomainHostingType), typeof(SubdomainHostingTypeEntity), Value, useMap));
		}
	}
}
