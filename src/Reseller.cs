/*
 * Models a reseller and the parts nested under it: preferences, properties, limits and
 * permissions, pools, and containers for its domains, clients, users and roles. Users and Roles
 * read and write through those containers and create a container on first set. XmlReferences
 * exposes clients and domains under the reference names that MigrationDump and Resellers also use.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using psadumpschema.Types;

namespace psadumpschema
{
	public class Reseller : IReseller, IDomainOwner, IUsersOwner, INamedDumpObject, IRolesOwner, IContentOwner, IXmlReference, IXmlReferencesOwner
	{
		/// <summary>
		/// Unlike the fields below, this has no serialization attribute. As a sorted set it
		/// collapses duplicates and iterates in string order.
		/// </summary>
		public SortedSet<string> relatedDumps;

		[PSAXml]
		public string id;
		[PSAXml]
		public string guid;
		[PSAXml("external-id")]
		public string externalId;
		[PSAXml]
		public string name;
		[PSAXml]
		public string contact;
		[PSAXml("cr-date")]
		public CDate crDate;
		[PSAXml("max-button-length")]
		public string maxButtonLength;
		[PSAXml]
		public string skin;
		[PSAXml("lock-screen")]
		public CBoolean lockScreen;
		[PSAXml("vendor-guid")]
		public string vendor_guid;

		[PSAXmlElement]
		public Content content;

		[PSAXmlElement]
		public ResellerPreferences preferences;

		[PSAXmlElement]
		public ResellerProperties properties;

		[PSAXmlElement("limits-and-permissions")]
		public ResellerLimitsAndPermissions limitsAndPermissions;

		[PSAXmlElement]
		public IpPool ip_pool;

		[PSAXmlElement("sapp-pool")]
		public SAppPool sappPool;

		[PSAXmlElement]
		public string traffic;

		[PSAXmlElement]
		public Domains domains;

		[PSAXmlElement]
		public Clients clients;

		[PSAXmlElement]
		public Users users;

		[PSAXmlElement]
		public Roles roles;

		[PSAXmlElement("pmm-extension-package")]
		public XmlElement pmmExtensionPackage;

		[PSAXmlContainerElement("extensions", "extension")]
		public List<Extension> extensions;

		/// <summary>
		/// Only id, name and guid are set here; every element field stays null until filled.
		/// </summary>
		public Reseller (string id, string name, string guid)
		{
			this.id = id;
			this.name = name;
			this.guid = guid;
		}

		public string Name
		{
			get { return name; }
		}
		public List<User> Users
		{
			// Returns null, not an empty list, when the users container is absent.
			get { return users == null? null: users.user; }
			set
			{
				// Creates the container on demand, so setting null still leaves an empty Users
				// object in place.
				if (users == null)
				{
					users = new Users();
				}
				users.user = value;
			}
		}
		public List<Role> Roles
		{
			get { return roles == null? null: roles.role; }
			set
			{
				if (roles == null)
				{
					roles = new Roles();
				}
				roles.role = value;
			}
		}

		public Content Content
		{
			get { return content; }
		}

		public string Guid
		{
			get { return guid; }
		}

		/// <summary>
		/// A new dictionary on every read; clients or domains without a list add no key.
		/// </summary>
		public Dictionary<string, List<IXmlReference>> XmlReferences
		{
			// Each key maps to a new list with the same items, so adding to the result leaves
			// clients.client and domains.domain unchanged.
			get
			{
				Dictionary<string, List<IXmlReference>> refs = new Dictionary<string, List<IXmlReference>>();

				if (clients != null && clients.client != null)
				{
					refs["client-info"] = new List<IXmlReference>(clients.client);
				}
				if (domains != null && domains.domain != null)
				{
					refs["domain-info"] = new List<IXmlReference>(domains.domain);
				}

				return refs;
			}
		}

		public string Id
		{
			get { return id; }
		}

		public List<Extension> Extensions
		{
			get { return extensions; }
			set { extensions = value; }
		}
	}

	public class ResellerPreferences
	{
		[PSAXmlElement]
		public List<PInfo> pinfo;

		[PSAXmlElement("domain-template")]
		public List<Template> domainTemplate;

		[PSAXmlElement("client-template")]
		public List<Template> clientTemplate;

		[PSAXmlElement("custom-button")]
		public List<Custombutton> customButton;

		[PSAEmbeddedElement("iis-application-pool")]
		public IEmbeddedElement<IisApplicationPool> iisAppPool;

		[PSAXmlElement]
		public Subscription subscription;

		[PSAXmlElement("aps-bundle")]
		public ApsBundle apsBundle;

		[PSAXmlElement("descriptions")]
		public Descriptions descriptions;
	}

	public class ResellerProperties
	{
		[PSAXmlElement]
		public Password password;
		[PSAXmlElement]
		public Status status;

		/// <summary>
		/// Each cl-param container wraps param entries stored as name/value pairs.
		/// </summary>
		[PSAXmlContainerElement("cl-param", "param")]
		public List<NameValueElement> clParams;
	}

	public class ResellerLimitsAndPermissions
	{
		[PSAXmlElement]
		public List<Limit> limit;
		[PSAXmlElement]
		public List<Permission> permission;
	}
}
