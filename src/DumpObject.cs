/*
 * Base for the typed XML values, each holding its value as one string that subclasses reach
 * through getStrVal and setStrVal. When the runtime class carries a PSAXmlMap attribute, setStrVal
 * stores the mapped form and getStrVal returns the original.
 */
using System;

namespace psadumpschema
{
	public class DumpObject
	{
		private string m_value;
		protected virtual string getStrVal()
		{
			string val = m_value;
			object[] attrs = GetType().GetCustomAttributes(typeof(PSAXmlMapAttribute), false);
			if (attrs.Length > 0)
			{
				val = ((PSAXmlMapAttribute)attrs[0]).GetOriginalValue(val);
			}
			return (null == val) ? string.Empty : val;
		}
		
		protected virtual void setStrVal(string value)
		{
			object[] attrs = GetType().GetCustomAttributes(typeof(PSAXmlMapAttribute), false);
			if (attrs.Length > 0)
			{
				this.m_value = ((PSAXmlMapAttribute)attrs[0]).GetStrMappedValue(value);
				return;
			}
			this.m_value = value;
		}
		
		/// <summary>
		/// Returns the stored, mapped form, e.g. "user-data" rather than the enum name user_data.
		/// </summary>
		public override string ToString()
		{
			return (null == m_value) ? string.Empty : m_value;
		}
		
		/// <summary>
		/// Parses ignoring case; with useMap, a mapped name is first turned back into its original.
		/// </summary>
		protected static object ParseEnum(Type enumType, Type entityType, string Value, bool useMap)
		{
			if(useMap)
			{
				object[] attrs = entityType.GetCustomAttributes(typeof(PSAXmlMapAttribute), false);
				if (attrs.Length > 0)
				{
					Value = ((PSAXmlMapAttribute)attrs[0]).GetOriginalValue(Value);
				}
			}
			return Enum.Parse(enumType, Value, true);
		}
	}
}
