/*
 * Wraps the plain or base64 choice as an XML value; with no PSAXmlMap attribute, the stored text
 * is the enum name itself.
 */
using System;

namespace psadumpschema.Types
{
	public enum Encoding
	{
		plain, 
		base64
	}
	
	public class EncodingEntity : DumpObject
	{
		public EncodingEntity(Encoding value)
		{
			this.Value = value;
		}
		
		public Encoding Value
		{
			get
			{
				return (Encoding)Enum.Parse(typeof(Encoding), getStrVal());
			}
			set
			{
				setStrVal(value.ToString());
			}
		}
	}
}
