using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Ui Mode Type .
	/// </summary>
	public enum UiModeType: byte
	{
		classic = 0,
		/// <summary>
		/// Values are fixed by hand, so inserting a member does not shift the others.
		/// </summary>
		normal = 0x01,
		simple = 0x02,
        simpleLock = 0x03
	}


    /// <summary>
    /// Description asy.
    /// </summary>
	[PSAXmlMap(new string[]{"simpleLock", "simple-lock"})]
	public sealed class UiModeEntity : DumpObject
	{
		public UiModeEntity(UiModeType value)
		{
			Value = value;
		}
		/// <value>
		/// Description <see cref="UiModeType"/> value.
		/// </value>
		public UiModeType Value 
        {
			get { return (UiModeType)Enum.Parse(typeof(UiModeType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
	}
    
}
