using psadumpschema.Types;

namespace psadumpschema
{
	/// <summary>
	/// A database in the dump; only the name is set at construction and every other field may stay
	/// null.
	/// </summary>
	public class Database
	{
		public string name;
		public DatabaseTypeEntity type;
		public string guid;
		public string id;
		public string externalId;
		public string customHost;
		public string ownerGuid;
		public string version;
		public string charset;
		public string collation;
		public string dbExistent;
		public string prefix;
		/// <summary>
		/// Its file sizes can be totalled with getContentSize.
		/// </summary>
		public Content content;
		public DbServer dbServer;
		public string defaultUserId;

		public Database(string name)
		{
			this.name = name;
		}
	}
}
