namespace psadumpschema.Types
{
	/// <summary>Number element.</summary>
	public class CInt : DumpObject
	{
		/// <param name="value">Element value.</param>
		public CInt(int value)
		{
			Value = value;
		}
		
		/// <summary>Element value.</summary>
		public int Value {
			// Reads back the text written by the setter, so it fails if the stored text is not a
			// plain integer.
			get { return int.Parse(getStrVal()); }
			// Stored with the current culture's formatting, so the read only works under a culture
			// that formats integers the same way.
			set { setStrVal(value.ToString()); }
		}
	}
}
