using psadumpschema.Types;

namespace psadumpschema
{
	/// <summary>
	/// The server hosting a database, with its admin login.
	/// </summary>
	public class DbServer
	{
		public DatabaseTypeEntity type;
		public CBoolean Default;
		public string host;
		public string port;
		public DbAdmin dbAdmin;
		public DbServer()
		{
		}
	}

	public class DbAdmin
	{
		public string name;
		public Password password;
		public DbAdmin()
		{
		}
	}
}
