/*
 * Wraps one string in a DumpObject, which is read and written through the Value property.
 */
namespace psadumpschema.Types
{
	public sealed class ApsRegistryId :
		DumpObject
	{
		public string Value
		{
			get { return this.getStrVal(); }
			set { this.setStrVal(value); }
		}

		public ApsRegistryId(string value)
		{
			this.setStrVal(value);
		}
	}
}
