using psadumpschema.Types;

namespace psadumpschema
{
	/// <summary>
	/// One archive file, with its name in Value and an optional byte size.
	/// </summary>
	public class ContentFile
	{
		public CLong size;
		public string Value;
		public ContentFile()
		{
		}
	}
}
