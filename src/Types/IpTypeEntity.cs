/*
 * Wraps the shared/exclusive IP choice as text. The setter stores the member name, and every read
 * parses it back with a case-sensitive Enum.Parse.
 */
using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Ip Type .
	/// </summary>
	public enum IpType : int
	{
		shared = 0,
		exclusive
	}

	/// <summary>
	/// Description IpTypeEntity .
	/// </summary>
	public class IpTypeEntity : DumpObject
	{
		#region Constructors
		/// <summary>
		/// This parse ignores case, so "Exclusive" gives exclusive, while unknown text throws
		/// ArgumentException.
		/// </summary>
		public IpTypeEntity(string value)
            : this((IpType)Enum.Parse(typeof(IpType), value, true))
        {}

        public IpTypeEntity(IpType value)
		{
			Value = value;
		}
        #endregion

        #region Public Properties
        /// <value>
        /// Description <see cref="IpType"/> value.
        /// </value>
        public IpType Value {
			get { return (IpType)Enum.Parse(typeof(IpType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
        #endregion

        #region Static Public Methods
        /// <summary>
        /// Unlike the string constructor, this goes through the inherited ParseEnum and forwards
        /// the caller's useMap.
        /// </summary>
        public static IpTypeEntity Parse(string Value, bool useMap)
		{
			return new IpTypeEntity((IpType)ParseEnum(typeof(IpType), typeof(IpTypeEntity), Value, useMap));
		}
        #endregion
    }
}
