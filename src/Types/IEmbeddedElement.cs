namespace psadumpschema.Types
{
	/// <summary>
	/// Element embedded into the dump as it is, holding a value of type T.
	/// </summary>
	public interface IEmbeddedElement<T>
	{
	}
}
