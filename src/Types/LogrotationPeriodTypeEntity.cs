using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Logrotation Period Type .
	/// </summary>
	public enum LogrotationPeriodType : int
	{
		/// <summary>
		/// daily is 0; the members count up from there in the order listed.
		/// </summary>
		daily = 0,
		weekly,
		monthly,
	}

	/// <summary>
	/// Description LogrotationPeriodTypeEntity .
	/// </summary>
	public class LogrotationPeriodTypeEntity : DumpObject
	{
		#region Constructors
		public LogrotationPeriodTypeEntity(LogrotationPeriodType value)	
		{
			Value = value;
		}
		#endregion
		#region Public Properties
		/// <value>
		/// Description <see cref="LogrotationPeriodType"/> value, LogrotationPeriodTypeEntity is wrapper for this enum.
		/// </value>
		public LogrotationPeriodType Value {
			get { return (LogrotationPeriodType)Enum.Parse(typeof(LogrotationPeriodType), getStrVal()); }
			set { setStrVal(value.ToString()); }
		}
		#endregion
		#region Public Static Methods
		/// <summary>
		/// No map is declared on this class, so useMap has no spellings to apply and the names must
		/// match the enum as written.
		/// </summary>
		public static LogrotationPeriodTypeEntity Parse(string Value, bool useMap)
		{
			return new LogrotationPeriodTypeEntity((LogrotationPeriodType)ParseEnum(typeof(LogrotationPeriodType), typeof(LogrotationPeriodTypeEntity), Value, useMap));
		}
		#endregion
	}
}
