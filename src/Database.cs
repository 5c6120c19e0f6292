/*
 * Describes one database in a dump: name, engine type, identifiers, version, charset and collation
 * as XML attributes, plus nested content and server elements.
 */
using psadumpschema.Types;

namespace psadumpschema
{
	public class Database
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public DatabaseTypeEntity type;
		[PSAXml]
		public string guid;
		[PSAXml]
		public string id;
		[PSAXml("external-id")]
		public string externalId;
		[PSAXml("custom-host")]
		public string customHost;
		[PSAXml("owner-guid")]
		public string ownerGuid;
		[PSAXml]
		public string version;
		[PSAXml]
		public string charset;
		[PSAXml]
		public string collation;
		[PSAXml("db-existent")]
		public string dbExistent;
		[PSAXml]
		public string prefix;
		[PSAXmlElement]
		public Content content;
		[PSAXmlElement("db-server")]
		public DbServer dbServer;
		[PSAXml("default-user-id")]
		public string defaultUserId;

		/// <summary>
		/// Only the name is set here; every other field stays null until assigned.
		/// </summary>
		public Database(string name)
		{
			this.name = name;
		}
	}
}
