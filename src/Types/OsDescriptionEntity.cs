using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Os Description .
	/// </summary>
	public enum OsDescription : int
	{
		windows = 0,
		unix
	}

	/// <summary>
	/// Description OsDescriptionEntity .
	/// </summary>
	public class OsDescriptionEntity : DumpObject
	{
		public OsDescriptionEntity(OsDescription value)
		{
			Value = value;
		}

		/// <value>
		/// Description <see cref="OsDescription"/> value.
		/// </value>
		public OsDescription Value {
			// Stored text must be windows or unix exactly, since the parse here is case-sensitive.
			get { return (OsDescription)Enum.Parse(typeof(OsDescription), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
	}
}
