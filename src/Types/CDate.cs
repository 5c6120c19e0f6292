using System;
using psabackupcommon;

namespace psadumpschema.Types
{
	/// <summary>Date element.</summary>
	public class CDate : DumpObject
	{
		/// <summary>
		/// The % signs make each hyphen a literal, and the invariant culture keeps the Gregorian
		/// calendar, so a date is always written like 2024-03-07 whatever the culture is.
		/// </summary>
		protected const string DATE_FORMAT = "yyyy%-MM%-dd";
		/// <param name="value">Element value.</param>
		public CDate(DateTime value)
		{
			Value = value;
		}
		
		/// <summary>Element value.</summary>
		public DateTime Value {
			get { return DateTimeFromString(getStrVal()); }
			set { setStrVal(DateTimeToString(value)); }
		}

        /// <summary>Get invariant string of elemet value.</summary>
        public static string DateTimeToString(DateTime value)
        {
            return value.ToString(DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Get DateTime value of invariant string representation.</summary>
        public static DateTime DateTimeFromString(string value)
        {
            // Uses the same exact format as the writer, so any other layout of the stored text
            // throws FormatException.
            return DateTime.ParseExact(value, DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unlike the other reader this accepts any layout DateTime.Parse understands under the
        /// current culture.
        /// </summary>
        public static DateTime DateTimeFromSmbString(string value)
        {
            return DateTime.Parse(value);
        }
    }
}
