using System;

namespace psadumpschema.Types
{
	/// <summary>Double element.</summary>
	public class CDouble : DumpObject
	{
		/// <param name="value">Element value.</param>
		public CDouble(double value)
		{
			Value = value;
		}
		
		/// <summary>Element value.</summary>
		public double Value {
			// Parsing uses the current culture, so a value written under a culture with a comma
			// decimal separator only reads back under that same kind of culture.
			get { return double.Parse(getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
	}
}
