/*
 * Lists the kinds of content items and wraps one of them as an XML value.
 */
using System;

namespace psadumpschema.Types
{
	public enum CidType
	{
		skeleton, 
		error_docs, 
		error_docs_cfg, 
		logs, 
		anon_ftpstat, 
		sqldump, 
		dbdump, 
		mailmsg, 
		mailnative, 
		attaches, 
		skin, 
		key, 
		webstat, 
		webstat_ssl, 
		ftp_stat, 
		spamassasin, 
		sapppackage, 
		icon, 
		domainmail, 
		aspnet_config, 
		file_sharing, 
		sb5_site, 
		sb5_server, 
		drilldowns_config, 
		theme_skin, 
		user_data, 
		statistics, 
		system, 
		security, 
		modsecurity, 
		/// <summary>
		/// The @ lets the keyword serve as a member name; the member is still named extension.
		/// </summary>
		@extension, 
		extension_dist
	}

	/// <summary>
	/// Only user_data is mapped: it is stored and written as "user-data", while Value still returns
	/// CidType.user_data.
	/// </summary>
	[PSAXmlMap(new string[]{"user_data", @"user-data"})]
    public class CidTypeEntity : DumpObject
    {
		public CidTypeEntity(CidType value)
		{
			this.Value = value;
		}
		
		public CidType Value
		{
			get
			{
				return (CidType)Enum.Parse(typeof(CidType), getStrVal());
			}
			private set
			{
				setStrVal(value.ToString());
			}
		}
		
		// With useMap true, "user-data" parses to user_data; with it false, Enum.Parse throws for
		// "user-data" because no member has that name, even though case is ignored.
		public static CidTypeEntity Parse(string Value, bool useMap)
		{
			return new CidTypeEntity((CidType)ParseEnum(typeof(CidType), typeof(CidTypeEntity), Value, useMap));
		}
	}
}
