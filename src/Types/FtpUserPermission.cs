namespace psadumpschema.Types
{
	/// <summary>
	/// Description Ftp User Permission .
	/// </summary>
	public enum FtpUserPermission : int
	{
		/// <summary>
		/// Order fixes the numbers: upload is 0 and download is 1.
		/// </summary>
		upload = 0,
		download
	}
}
