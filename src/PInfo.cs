/*
 * PInfo is a text value with name and encoded attributes; the two-argument constructor wraps a
 * PInfoName in a PInfoNameEntity.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class PInfo : TextTypeEntity
	{
		[PSAXml]
		public PInfoNameEntity name;

		[PSAXml]
		public EncodedTypeEntity encoded;

		public PInfo(string Value) : base(Value)
		{ }

		public PInfo(PInfoName name, string value) : this(value)
		{
			this.name = new PInfoNameEntity(name);
		}
	}
}
