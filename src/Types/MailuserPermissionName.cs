namespace psadumpschema.Types
{
	/// <summary>
	/// Description Mailuser Permissions .
	/// </summary>
	public enum MailuserPermissionName : int
	{
		/// <summary>
		/// The only member, so this is the default value of the enum.
		/// </summary>
		multiple_sessions = 0
	}
}
