/*
 * A boolean XML value stored as "true" or "false" in lower case.
 */
using System;

namespace psadumpschema.Types
{
	public class CBoolean : DumpObject
	{
		/// <summary>
		/// Falls back to defaultValue when the text is null or not a boolean, e.g. ("yes", false)
		/// gives false.
		/// </summary>
		public CBoolean(string value, bool defaultValue)
		{
			bool res;
			if(value == null || !bool.TryParse(value, out res))
				res = defaultValue;
				
			this.Value = res;
		}
		
		/// <summary>
		/// bool.Parse throws on null or non-boolean text.
		/// </summary>
		public CBoolean(string value) : this(bool.Parse(value))
		{
		}

		public CBoolean(int value) : this(value!=0)
		{
		}

		public CBoolean(bool value)
		{
			this.Value = value;
		}
		
		public bool Value 
		{
			get
			{
				return bool.Parse(this.getStrVal());
			}
			set
			{
				this.setStrVal(value.ToString().ToLower());
			}
		}

		public static implicit operator CBoolean(bool value)
		{
			return new CBoolean(value);
		}
		
		/// <summary>
		/// Returns a new object; the operand is left unchanged.
		/// </summary>
		public static CBoolean operator !(CBoolean item)
		{
			return new CBoolean(!item.Value);
		}
	}
}
