/*
 * PHP settings: an optional notice-text element plus one setting element per name/value pair.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    public sealed class PhpSettings
    {
		[PSAXmlElement("notice-text")]
		public string noticeText;

		[PSAXmlElement("setting")]
		public List<NameValueElement> settings;
    }
}
