/*
 * Defines the password kinds and a password text element whose type and encoding attributes are
 * XML values.
 */
using System;

namespace psadumpschema.Types
{
	public enum PasswordType
	{
		plain, 
		crypt, 
		empty, 
		sym
	}

	/// <summary>
	/// crypt is stored and written as "encrypted", and Value maps it back to PasswordType.crypt.
	/// </summary>
	[PSAXmlMap(new string[]{"crypt", "encrypted"})]
    public class PasswordTypeEntity : DumpObject
    {
		public PasswordTypeEntity(PasswordType value)
		{
			this.Value = value;
		}
		
		public PasswordType Value
		{
			get
			{
				return (PasswordType)Enum.Parse(typeof(PasswordType), getStrVal());
			}
			set
			{
				setStrVal(value.ToString());
			}
		}

		public static implicit operator PasswordTypeEntity(PasswordType value)
		{
			return new PasswordTypeEntity(value);
		}
	}

	public class Password : TextTypeEntity
    {
		[PSAXml]
		public PasswordTypeEntity type;
		[PSAXml]
		public EncodingEntity encoding;

		/// <summary>
		/// Defaults the type to plain; encoding stays null in every constructor.
		/// </summary>
		public Password(string Value) : this(Value, PasswordType.plain)
		{
		}
		
		public Password(string Value, PasswordType type) : base(Value)
		{
			// Builds the entity through the implicit conversion from PasswordType.
			this.type = type;
		}
		
		/// <summary>
		/// Parses the type name ignoring case, e.g. "Crypt" gives crypt; the mapped form
		/// "encrypted" names no member, so it throws here.
		/// </summary>
		public Password(string Value, string type) : this(Value, (PasswordType)Enum.Parse(typeof(PasswordType), type, true))
		{
		}
	}
}
