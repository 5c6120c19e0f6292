/*
 * Holds a PDir entry: its name, title, and ssl, nonssl and cgi flags, plus a list of PdUser
 * entries, each a name with a password element.
 */
using System.Collections.Generic;

namespace psadumpschema
{
	public class PDir
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public string title;
		[PSAXml]
		public Types.CBoolean ssl;
		[PSAXml]
		public Types.CBoolean nonssl;
		[PSAXml]
		public Types.CBoolean cgi;

		[PSAXmlElement]
		public List<PdUser> pduser;
	}

	public class PdUser
	{
		[PSAXml]
		public string name;
		[PSAXmlElement]
		public Types.Password password;
	}
}
