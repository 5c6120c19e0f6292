/*
 * Root of a dump. Header attributes such as the dump version come first, then the admin,
 * resellers, clients, roles, users, domains, mail users, databases, hostings and server. Users and
 * roles are exposed through the owner interfaces. XmlReferences is keyed by the same reference
 * names that the PSAReferenceXmlElement attributes carry. SerializeToStream chooses how references
 * are written from DumpVersion and IsMigrationDump, then passes the serializer's cid size back
 * through its ref parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using psadumpschema.Types;

namespace psadumpschema
{
	public class MigrationDump : IDomainOwner, IUsersOwner, INamedDumpObject, IRolesOwner, IXmlReferencesOwner
	{
		[PSAXml("agent-name")]
		public string AgentName;
		[PSAXml("dump-version")]
		public string DumpVersion;
		[PSAXml("dump-original-version")]
		public string DumpOriginalVersion;
		[PSAXml("dump-format")]
		public string DumpFormat;
		[PSAXml("base")]
		public string Base;
		[PSAXml("content-included")]
		public CBoolean contentIncluded;

		[PSAXmlElement("dump-info")]
		public DumpInfo DumpInfo;

		[PSAXmlElement]
		public Admin admin;

		[PSAReferenceXmlElement("reseller", "reseller-info")]
		public List<Reseller> reseller;

		[PSAReferenceXmlElement("client", "client-info")]
		public List<Client> client;

		[PSAXmlElement]
		public List<Role> role;

		[PSAXmlElement]
		public List<User> user;

		[PSAReferenceXmlElement("domain", "domain-info")]
		public List<Domain> domain;

		[PSAXmlElement]
		public List<MailUser> mailuser;

		[PSAXmlElement]
		public List<Database> database;

		[PSAXmlElement]
		public List<DomainPhosting> phosting;

		[PSAXmlElement]
		public Server server;

		public MigrationDump()
		{
			IsMain = true;
		}

		/// <summary>
		/// Copies only the header values and IsMigrationDump from source, so every element list and
		/// object stays null. A null source gives a main dump; a non-null source gives one that is
		/// not main.
		/// </summary>
		public MigrationDump(MigrationDump source)
		{
			IsMain = source == null;
			if (source != null)
			{
				AgentName = source.AgentName;
				DumpVersion = source.DumpVersion;
				DumpOriginalVersion = source.DumpOriginalVersion;
				DumpFormat = source.DumpFormat;
				Base = source.Base;
				contentIncluded = source.contentIncluded;
				IsMigrationDump = source.IsMigrationDump;
			}
		}

		public bool IsMigrationDump { get; set; }
		public bool IsMain { get; private set; }

		public string Name
		{
			get { throw new NotSupportedException(); }
		}

		public List<User> Users
		{
			get { return user; }
			set { user = value; }
		}
		public List<Role> Roles
		{
			get { return role; }
			set { role = value; }
		}

		/// <summary>
		/// Each read builds a new dictionary of copied lists. A null list leaves its key out
		/// instead of mapping to an empty list.
		/// </summary>
		public Dictionary<string, List<IXmlReference>> XmlReferences
		{
			get
			{
				Dictionary<string, List<IXmlReference>> refs = new Dictionary<string, List<IXmlReference>>();
				if (reseller != null)
				{
					refs["reseller-info"] = new List<IXmlReference>(reseller);
				}
				if (client != null)
				{
					refs["client-info"] = new List<IXmlReference>(client);
				}
				if (domain != null)
				{
					refs["domain-info"] = new List<IXmlReference>(domain);
				}

				return refs;
			}
		}

		public void SerializeToStream(Stream stream, ref long cidSize, string startcidPath)
		{
			StructureSerializer s = createSerializer(startcidPath);
			s.Serialize(stream);
			cidSize = s.SerializedCidSize;
		}

		private StructureSerializer createSerializer(string startcidPath)
		{
			StructureSerializer.ReferencesWritingMethod referencesWritingMethod = StructureSerializer.ReferencesWritingMethod.Ignore;
			// A null or empty DumpVersion keeps Ignore; any other value must parse as a Version or
			// this line throws. For example, 11.0.5 is below 11.1 and keeps Ignore, while 11.1 or
			// 12.0 picks MigrationMode when IsMigrationDump is set and BackupMode otherwise.
			if (!string.IsNullOrEmpty(DumpVersion) &&  new Version(DumpVersion) >= new Version(11, 1))
			{
				referencesWritingMethod = IsMigrationDump ? StructureSerializer.ReferencesWritingMethod.MigrationMode : StructureSerializer.ReferencesWritingMethod.BackupMode;
			}
			return new StructureSerializer(this, startcidPath, referencesWritingMethod);
		}
	}
}
