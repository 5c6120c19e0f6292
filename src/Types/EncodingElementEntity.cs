/*
 * A text value with an extra encoding attribute, which the constructor leaves null.
 */
namespace psadumpschema.Types
{
	public class EncodingElementEntity : TextTypeEntity
	{
		[PSAXml]
		public EncodingEntity encoding;

		public EncodingElementEntity(string _value) : base(_value)
		{
		}
	}
}
