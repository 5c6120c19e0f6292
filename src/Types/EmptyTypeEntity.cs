namespace psadumpschema.Types
{
	/// <summary>Element with no value at all.</summary>
	public class EmptyTypeEntity : DumpObject {
	}
}
