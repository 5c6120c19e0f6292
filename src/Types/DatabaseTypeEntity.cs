/*
 * Names the three database engines and wraps one of them as an XML value.
 */
using System;

namespace psadumpschema.Types
{
	public enum DatabaseType
	{
		mysql, 
		postgresql, 
		mssql
	}
	
	public class DatabaseTypeEntity : DumpObject
	{
		public DatabaseTypeEntity(DatabaseType value)
		{
			this.Value = value;
		}
		
		/// <summary>
		/// Accepts any case, e.g. "MySQL" becomes mysql; an unknown name throws from Enum.Parse.
		/// </summary>
		public DatabaseTypeEntity(string value) : this((DatabaseType)Enum.Parse(typeof(DatabaseType), value, true))
		{
		}
		
		public DatabaseType Value
		{
			get
			{
				return (DatabaseType)Enum.Parse(typeof(DatabaseType), getStrVal());
			}
			set
			{
				setStrVal(value.ToString());
			}
		}
	}
}
