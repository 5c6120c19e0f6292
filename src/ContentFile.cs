/*
 * One content file: its text value plus an optional size that Content.getContentSize sums.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class ContentFile
	{
		[PSAXml]
		public CLong size;
		[PSAXmlText]
		public string Value;
		public ContentFile()
		{
		}
	}
}
