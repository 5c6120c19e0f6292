/*
 * Describes a database server and its admin account, whose password element carries its own type
 * and encoding.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class DbServer
	{
		[PSAXml]
		public DatabaseTypeEntity type;
		[PSAXml("default")]
		public CBoolean Default;
		[PSAXml]
		public string host;
		[PSAXml]
		public string port;
		[PSAXmlElement("db-admin")]
		public DbAdmin dbAdmin;
		public DbServer()
		{
		}
	}

	public class DbAdmin
	{
		[PSAXml]
		public string name;
		[PSAXmlElement]
		public Password password;
		public DbAdmin()
		{
		}
	}
}
