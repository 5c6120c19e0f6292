/*
 * Holds strings in flat pairs (original, mapped, original, mapped) and translates in either
 * direction.
 */
using System;

namespace psadumpschema
{
	public class PSAXmlMapAttribute : Attribute
    {
        private string[] m_mapping;

        public PSAXmlMapAttribute(string[] mappedvalues)
        {
            this.m_mapping = mappedvalues;
        }

        /// <summary>
        /// Checks even indexes for an exact match and returns the entry after it; unmatched values,
        /// and every value when the array is null, pass through unchanged.
        /// </summary>
        public string GetStrMappedValue(string Value)
        {
			if (this.m_mapping != null) 
			{
				for (int i = 0; i < this.m_mapping.Length; i += 2) 
				{
					if (this.m_mapping[i] != Value)
						continue;
						
					return this.m_mapping[i + 1];
				}
			}
			return Value;
		}
		
		/// <summary>
		/// Checks odd indexes and returns the entry before the match, reversing GetStrMappedValue.
		/// </summary>
		public string GetOriginalValue(string MappedValue)
		{
			if (this.m_mapping != null) 
			{
				for (int i = 1; i < this.m_mapping.Length; i += 2) 
				{
					if (this.m_mapping[i] != MappedValue)
						continue;
						
					return this.m_mapping[i - 1];
				}
			}
			return MappedValue;
		}
    }
}
