/*
 * A plain string XML value; a read returns an empty string when the stored value is null.
 */
namespace psadumpschema.Types
{
	public class TextTypeEntity : DumpObject
	{
		public TextTypeEntity(string value)
		{
			this.Value = value;
		}
		
		public string Value
		{
			get
			{
				return getStrVal();
			}
			set
			{
				setStrVal(value);
			}
		}
	}
}
