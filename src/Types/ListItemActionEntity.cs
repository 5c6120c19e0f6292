using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description List Item Action .
	/// </summary>
	public enum ListItemAction : int
	{
		del = 0,
		mark
	}

	/// <summary>
	/// Description ListItemActionEntity .
	/// </summary>
	public class ListItemActionEntity : DumpObject
	{
		public ListItemActionEntity(ListItemAction value)
		{
			Value = value;
		}

		/// <value>
		/// Description <see cref="ListItemAction"/> value.
		/// </value>
		public ListItemAction Value {
			// Case-sensitive parse; the text must be del or mark exactly.
			get { return (ListItemAction)Enum.Parse(typeof(ListItemAction), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
	}
}
