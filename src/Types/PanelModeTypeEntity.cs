/*
 * Wraps the byte-backed standard/poweruser mode. It stores the member name, for example
 * "poweruser", and parses it back case-sensitively on each read.
 */
using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Panel Mode Type .
	/// </summary>
	public enum PanelModeType : byte
	{
		/// <summary>
		/// The byte values are explicit: standard is 0 and poweruser is 1, so the text "1" also
		/// parses to poweruser.
		/// </summary>
		standard = 0x00,
		poweruser = 0x01
	}

	/// <summary>
	/// Description PanelModeTypeEntity .
	/// </summary>
	public class PanelModeTypeEntity : DumpObject
	{
		#region Constructors
		public PanelModeTypeEntity(PanelModeType value)
		{
			Value = value;
		}
		#endregion

		#region Public Properties
		/// <value>
		/// Description <see cref="PanelModeType"/> value.
		/// </value>
		public PanelModeType Value
        {
			get { return (PanelModeType)Enum.Parse(typeof(PanelModeType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
        #endregion

        #region Static Public Methods
        /// <summary>
        /// useMap is passed as false on every call, and this class carries no PSAXmlMap attribute.
        /// </summary>
        public static PanelModeTypeEntity Parse(string Value)
        {
            return new PanelModeTypeEntity((PanelModeType)ParseEnum(typeof(PanelModeType), typeof(PanelModeTypeEntity), Value, false));
        }
        #endregion
    }
}
