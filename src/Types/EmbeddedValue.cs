using psabackupcommon;

namespace psadumpschema.Types
{
	/// <summary>
	/// Embedded element containing string/boolean/value directly.
	/// </summary>
	public class EmbeddedValue<T> : IEmbeddedElement<T>, IValueHolder
	{
		#region Constructors
		/// <param name="value">Value wrapped.</param>
		public EmbeddedValue(T value)
		{
			// Holds the value as given, with no conversion to text, unlike the DumpObject
			// wrappers.
			this.value = value;
		}
		#endregion

		#region Public Read-Only Properties
		/// <summary>Element value.</summary>
		public T Value {
			get { return value; }
		}
		#endregion

		#region IValueHolder Members
		/// <summary>
		/// Value as an object no matter which type is here.
		/// </summary>
		public object ValueAsObject {
			// A value type is boxed here, so every call returns a new object.
			get { return value; }
		}
		
		#endregion

		#region Variables
		private T value;
		#endregion
	}
}
