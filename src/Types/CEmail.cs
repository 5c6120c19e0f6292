/*
 * Wraps an email address. The setter, which the constructor also goes through, throws on null,
 * empty or NameRules-rejected text, so no instance holds such a value.
 */
using System;
using psabackupcommon;

namespace psadumpschema.Types
{
	/// <summary>Email element.</summary>
	public class CEmail : DumpObject
	{
		/// <param name="value">Element value.</param>
		public CEmail(string value)
		{
			Value = value;
		}
		
		/// <summary>Element value.</summary>
		public string Value {
			get { return getStrVal(); }
			set {
				// Null and empty are tested first, so NameRules only ever sees non-empty text.
				if (value == null || value == String.Empty || !NameRules.IsCorrectEmailName(value) )
					throw new PSADumpSchemaException(String.Format("Email value '{0}' is not valid", value));
				setStrVal(value);
			}
		}
	}
}
