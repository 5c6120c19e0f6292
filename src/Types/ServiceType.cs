namespace psadumpschema.Types
{
	/// <summary>
	/// Description asy.
	/// </summary>
	public enum ServiceType : byte
	{
		/// <summary>
		/// Order fixes the numbers: Mail is 0, Maillists 1, Web 2.
		/// </summary>
		Mail = 0,
		Maillists,
		Web
	}
}
