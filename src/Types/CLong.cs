/*
 * A long integer XML value kept as its decimal text and parsed back on each read.
 */
namespace psadumpschema.Types
{
	public class CLong : DumpObject
	{
		public CLong(long value)
		{
			this.Value = value;
		}
		
		public long Value
		{
			get
			{
				return long.Parse(getStrVal());
			}
			set
			{
				setStrVal(value.ToString());
			}
		}
	}
}
