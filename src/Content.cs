/*
 * Holds the content items of a dump object and sums the sizes of their files.
 */
using System.Collections.Generic;

namespace psadumpschema
{
	public class Content
	{
		[PSAXmlElement]
		public List<Cid> cid = new List<Cid>();

		public long getContentSize() 
		{
			long result = 0;
			if(cid != null && cid.Count > 0)
			{
				for (int i = 0; i < cid.Count; i++) 
				{
					Cid _cid = cid[i];
					if(_cid.ContentFile == null)
						continue;
					// Referrer items share files with the item they came from, so they are
					// skipped; sizeless files add nothing, and an empty list gives 0.
					if(null != _cid.referrer && _cid.referrer.Value)
						continue;
					
					for (int j = 0; j < _cid.ContentFile.Count; j++)
					{
						ContentFile cf = _cid.ContentFile[j];
						if(null == cf.size)
							continue;
						result += cf.size.Value;
					}
				}
			}
			return result;
		}

		public Content()
		{
		}
	}
}
