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
			// Written and parsed in the invariant culture, so the decimal separator is always a dot.
			get { return double.Parse(getStrVal(), System.Globalization.CultureInfo.InvariantCulture); }
			set { setStrVal(value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		}
	}
}
