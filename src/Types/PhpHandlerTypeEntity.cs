using System;

namespace psadumpschema.Types
{
	/// <summary>
	/// Description Php Handler Type .
	/// </summary>
	public enum PhpHandlerType : int
	{
		fastcgi = 0,
		cgi,
		isapi
	}

	/// <summary>
	/// Description PhpHandlerTypeEntity .
	/// </summary>
	public class PhpHandlerTypeEntity : DumpObject
	{
		#region Constructors
		public PhpHandlerTypeEntity(string value)
		{
            // Case-insensitive, so "FastCGI" is accepted and stored as fastcgi.
            this.Value = (PhpHandlerType)Enum.Parse(typeof(PhpHandlerType), value, true);
		}
        #endregion
        #region Public Properties
        /// <value>
        /// Description <see cref="PhpHandlerType"/> value.
        /// </value>
        public PhpHandlerType Value {
			// Reads case-insensitively, matching the constructor.
			get { return (PhpHandlerType)Enum.Parse(typeof(PhpHandlerType), getStrVal(), true); }
			set { setStrVal(value.ToString()); }
		}
        #endregion
    }
}
