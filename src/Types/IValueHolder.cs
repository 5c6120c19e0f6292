namespace psadumpschema.Types
{
	/// <summary>
	/// Holder of a value of any type.
	/// </summary>
	public interface IValueHolder
	{
		/// <summary>
		/// Value as an object no matter which type is here.
		/// </summary>
		object ValueAsObject { get; }
	}
}
