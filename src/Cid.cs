/*
 * Models one content item of a dump (its content files, type, path, unpack size and flags), mapped
 * to XML through the PSAXml attributes. GetRefCid builds a second item marked as a referrer that
 * reuses this item's path, size and content files. str renders a short text label.
 */
using System;
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
	public class Cid
	{
		[PSAXmlElement("content-file")]
		public List<ContentFile> ContentFile = new List<ContentFile>();
		[PSAXml]
		public CidTypeEntity type;
		[PSAXml]
		public string path;
		[PSAXml("unpack-size")]
		public CLong UnpackSize;
		[PSAXml]
		public CBoolean referrer;
		[PSAXmlElement("include-item")]
		public List<string> IncludeItem = new List<string>();
		[PSAXmlElement("exclude-item")]
		public List<string> ExcludeItem = new List<string>();
		[PSAXml]
		public string offset;
		[PSAXml]
		public string transport;
		[PSAXml]
		public CBoolean indexed;

		public Cid GetRefCid(CidType type, string offset)
		{
			Cid result = new Cid();

			result.path = path;
			result.UnpackSize = UnpackSize;
			// The list reference is assigned, not copied, so the referrer and this item share one
			// list and changes to it show in both.
			result.ContentFile = ContentFile;

			result.type = new CidTypeEntity(type);
			// Content.getContentSize skips referrer items, so files shared with the source item
			// are not counted twice.
			result.referrer = new CBoolean(true);
			if (false == string.IsNullOrEmpty(offset))
			{
				// Strips every leading slash or backslash, e.g. "\/data" becomes "data"; a null or
				// empty offset is stored as given.
				while (offset.StartsWith("/") || offset.StartsWith(@"\"))
				{
					offset = offset.Substring(1);
				}
			}
			result.offset = offset;
			return result;
		}

		public Cid()
		{
		}

		public string str()
		{
			// A path "web" with type skeleton and files a and b gives "web[skeleton]'a','b'"; the
			// brackets are empty when type is null.
			string result = string.Format("{0}[{1}]", path, (type == null) ? string.Empty : type.Value.ToString());
			if(ContentFile != null)
			{
				string comma = string.Empty;
				foreach(ContentFile cf in ContentFile)
				{
					result += comma + string.Format("'{0}'", cf.Value);
					comma = ",";
				}
			}
			return result;
		}
	}
}
