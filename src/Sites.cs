/*
 * Models the per-site part of a dump, along with the subscription, template, user and filter
 * settings it refers to. These are data classes whose fields are tagged with PSA attributes naming
 * their XML nodes. Site is the main type: its constructor fixes its identity fields, and
 * everything else, from mail and databases to hosting and extensions, is filled by assigning
 * fields. Template is the only class that derives a value, picking is-addon from the template
 * type. Like Server, Site answers IContentOwner and IExtensionOwner.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
	/// <summary>
	/// Holds the sites as a plain array, which is null until assigned.
	/// </summary>
	public sealed class Sites
	{
		[PSAXmlElement]
		public Site[] site;
	}

	public class Site :
		IExtensionOwner,
		IContentOwner
	{
		/// <summary>
		/// Sets the four readonly fields, which cannot change afterwards. The parameter order is
		/// id, Name, ascName, guid, with ascName before guid, so callers must pass the values in
		/// that order.
		/// </summary>
		public Site(string id, string Name, string ascName, string guid)
		{
			this.id = id;
			this.name = Name;
			this.guid = guid;
			this.ascName = ascName;
		}

		/// <summary>
		/// ascName and relatedDumps carry no PSA attribute, unlike the fields below. relatedDumps
		/// is a SortedSet, so it drops duplicate entries and keeps them ordered; it is null until
		/// assigned.
		/// </summary>
		public readonly string ascName;
		public SortedSet<string> relatedDumps;

		[PSAXml]
		public readonly string id;
		[PSAXml]
		public readonly string guid;
		[PSAXml("owner-guid")]
		public string ownerGuid;
		[PSAXml]
		public readonly string name;

		[PSAXml]
		public CBoolean www;
		[PSAXml("cr-date")]
		public CDate crDate;
		[PSAXml("external-id")]
		public string externalId;
		[PSAXml("vendor-guid")]
		public string vendor_guid;
		[PSAXml("vendor-login")]
		public string vendor_login;
		[PSAXml("owner-name")]
		public string ownerName;
		[PSAXml("parent-domain-name")]
		public string parentDomainName;
		[PSAXmlElement]
		public Content content;
		[PSAXmlElement]
		public DomainPreferences preferences;
		[PSAXmlElement]
		public DomainProperties properties;
		[PSAXmlElement("limits-and-permissions")]
		public DomainLimitsAndPermissions limitsAndPermissions;
		[PSAXmlElement]
		public Mailsystem mailsystem;
		[PSAXmlElement]
		public Databases databases;
		[PSAXmlElement("odbc-dsn")]
		public List<OdbcDsn> odbcDsn;
		[PSAXmlElement]
		public MailLists maillists;
		[PSAXmlElement]
		public string traffic;
		[PSAXmlContainerElement("certificates", "certificate")]
		public List<Certificate> certificates;
		[PSAXmlElement]
		public DomainUser domainuser;
		/// <summary>
		/// Both hosting variants use the Forwarding type, and both are marked as supported from
		/// panel version 10.2.0.
		/// </summary>
		[PSAXmlElement("shosting"), SupportedPanelVersion(FromVersion = "10.2.0")]
		public Forwarding shostingObject;
		[PSAXmlElement("fhosting"), SupportedPanelVersion(FromVersion = "10.2.0")]
		public Forwarding fhostingObject;
		[PSAXmlElement]
		public Phosting phosting;
		[PSAXmlContainerElement("composer-instances", "composer-instance")]
		public List<ComposerInstance> composerInstances;
		/// <summary>
		/// Unlike the server's extensions container, this one also sets WriteAfter to icp.
		/// </summary>
		[PSAXmlContainerElement("extensions", "extension", WriteAfter = "icp")]
		public List<Extension> extensions;

		#region IContentOwner Members

		public Content Content
		{
			get { return content; }
		}

		#endregion

		#region IExtensionOwner Members

		/// <summary>
		/// Returns the id given to the constructor. IExtensionOwner callers therefore see a real id
		/// for a site, while Server returns null.
		/// </summary>
		public string Id
		{
			get { return id; }
		}

		/// <summary>
		/// Reads and replaces the extensions field directly, as Server does.
		/// </summary>
		public List<Extension> Extensions
		{
			get { return extensions; }
			set { extensions = value; }
		}

		#endregion
	}

	public class RelatedSite
	{
		[PSAXml("name")]
		public string name;
	}

	public class SbReseller
	{
		[PSAXml]
		public CBoolean enabled;
		[PSAXmlElement]
		public Content content;
		[PSAXmlElement("sb-client-login")]
		public string sbClientLogin;
		[PSAXmlElement("sb-reseller-id")]
		public string sbResellerId;
	}

	public class SbDomain
	{
		[PSAXml]
		public CBoolean enabled;
		[PSAXmlElement]
		public Content content;
		[PSAXmlElement("sb-site-id")]
		public string sbSiteId;
		[PSAXmlElement("sb-site-dir-name")]
		public string sbSiteDirName;
		[PSAXmlElement("sb-site-vdir-name")]
		public string sbSiteVDirName;
	}

	public class SbConfig
	{
		[PSAXmlElement("sb-param")]
		public List<SbParam> sbParam;
	}

	public class SbParam
	{
		[PSAXmlElement("sb-param-name")]
		public string sbParamName;
		[PSAXmlElement("sb-param-value")]
		public string sbParamValue;
	}

	/// <summary>
	/// Thresholds and limits such as hits, max-mail and max-spam-threads are strings, so no numeric
	/// check happens here.
	/// </summary>
	public class Spamassassin
	{
		[PSAXml]
		public OnOffStatusTypeEntity status;
		[PSAXml("server-conf")]
		public CBoolean serverConf;
		[PSAXml]
		public string hits;
		[PSAXml]
		public SpamassassinActionTypeEntity action;
		[PSAXml("modify-subj")]
		public CBoolean modifySubj;
		[PSAXml("subj-text")]
		public string subjText;
		[PSAXml("alert-text")]
		public string alertText;
		[PSAXml("max-mail")]
		public string maxMail;
		[PSAXml("max-spam-threads")]
		public string maxSpamThreads;

		[PSAXmlElement]
		public Content content;

		[PSAXmlElement("blacklist-member")]
		public List<string> blacklistMember;

		[PSAXmlElement("whitelist-member")]
		public List<string> whitelistMember;

		[PSAXmlElement("trusted-locale")]
		public List<string> trustedLocale;

		[PSAXmlElement("trusted-language")]
		public List<string> trustedLanguage;

		[PSAXmlElement("trusted-network")]
		public List<string> trustedNetwork;
	}

	/// <summary>
	/// disabledBy lists the DisabledBy entries, and enabled is a DumpObject, as in ExternalWebmail.
	/// </summary>
	public class Status
	{
		[PSAXmlElement("disabled-by")]
		public List<DisabledBy> disabledBy;
		[PSAXmlElement]
		public DumpObject enabled;
	}

	public class DisabledBy
	{
		[PSAXml]
		public DisabledByNameEntity name;
	}

	public class Subscription
	{
		/// <summary>
		/// The parameterless constructor leaves every field null.
		/// </summary>
		public Subscription() { }

		[PSAXml]
		public CBoolean locked;

		[PSAXml]
		public CBoolean synchronized;

		[PSAXml]
		public CBoolean custom;

		[PSAXml("external-id")]
		public string externalId;

		[PSAXmlElement]
		public List<Plan> plan;

		[PSAXmlElement("properties")]
		public SubscriptionProperties properties;
	}

	public class Plan
	{
		/// <summary>
		/// Only quantity and planGuid are set, both as strings, so is_addon stays null.
		/// </summary>
		public Plan(string quantity, string planGuid)
		{
			this.quantity = quantity;
			this.planGuid = planGuid;
		}

		[PSAXml]
		public string quantity;

		[PSAXml("plan-guid")]
		public string planGuid;

		[PSAXml("is-addon")]
		public CBoolean is_addon;
	}

	public sealed class SubscriptionProperties
	{
		[PSAXmlElement("property")]
		public List<NameValueElement> property;
	}

	public class SysUser
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public string quota;
		[PSAXml]
		public string shell;
		[PSAXml]
		public string home;
		[PSAXmlElement]
		public Password password;
		[PSAXmlElement]
		public string cron;
		[PSAXmlContainerElement("scheduled-tasks", "scheduled-task", true)]
		public List<ScheduledTask> scheduledTasks;
	}

	/// <summary>
	/// id and type carry no PSA attribute. They are set by the constructor, and type decides
	/// isAddon.
	/// </summary>
	public class Template
	{
		public string id;
		public TemplateType type;
		[PSAXml]
		public string name;
		[PSAXml]
		public string guid;
		[PSAXml("external-id")]
		public string externalId;
		[PSAXml("owner-guid")]
		public string ownerGuid;
		[PSAXml("is-addon")]
		public CBoolean isAddon;
		[PSAXml]
		public CBoolean shared;

		/// <summary>
		/// Only the domain and domain_addon types set isAddon, to false and true respectively. Any
		/// other TemplateType leaves it null.
		/// </summary>
		public Template(string id, TemplateType type)
		{
			this.id = id;
			this.type = type;

			switch (type)
			{
				case TemplateType.domain:
					isAddon = new CBoolean(false);
					break;
				case TemplateType.domain_addon:
					isAddon = new CBoolean(true);
					break;
			}
		}

		[PSAXmlElement("template-item")]
		public List<TemplateItem> templateItem;

		[PSAXmlElement("template-plan-item")]
		public List<TemplatePlanItem> templatePlanItem;

		[PSAXmlElement]
		public LogRotation logrotation;

		[PSAXmlElement]
		public IpPool ip_pool;

		[PSAXmlElement("aps-bundle")]
		public ApsBundle apsBundle;

		[PSAXmlElement("php-settings")]
		public PhpSettings phpSettings;
		/// <summary>
		/// Marked as supported from panel version 11.0.0.
		/// </summary>
		[PSAXmlElement("default-db-servers"),SupportedPanelVersion(FromVersion = "11.0.0")]
		public DbServers defualtDbServers;
	}

	public class TemplateItem : TextTypeEntity
	{
		public TemplateItem(string _value)
			: base(_value)
		{ }

		/// <summary>
		/// Chains to the one-argument constructor for the text, then sets name. TemplateItem("n",
		/// "v") therefore holds text v and name n.
		/// </summary>
		public TemplateItem(string name, string _value)
			: this(_value)
		{ 
			this.name = name;
		}

		[PSAXml]
		public string name;
	}

	/// <summary>
	/// Domain, client and reseller templates all share the Template class.
	/// </summary>
	public class AccountTemplates
	{
		[PSAXmlElement("domain-template")]
		public List<Template> domainTemplate;

		[PSAXmlElement("client-template")]
		public List<Template> clientTemplate;

		[PSAXmlElement("reseller-template")]
		public List<Template> resellerTemplate;

		[PSAXmlElement("plan-item")]
		public List<PlanItem> planItem;
	}

	public sealed class Users
	{
		[PSAXmlElement]
		public List<User> user;
	}

	public sealed class User
	{
		/// <summary>
		/// Only name is set, so every other field, id included, starts null.
		/// </summary>
		public User(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// id carries no PSA attribute, unlike guid and the fields after it.
		/// </summary>
		public string id;
		[PSAXml]
		public string guid;
		[PSAXml]
		public string name;
		[PSAXml]
		public string contact;
		[PSAXml]
		public string email;
		[PSAXml("cr-date")]
		public CDate crDate;
		[PSAXml("is-built-in")]
		public CBoolean isBuiltIn;
		[PSAXml("is-domain-admin")]
		public CBoolean isDomainAdmin;
		[PSAXml("external-id")]
		public string externalId;
		[PSAXml("external-email")]
		public CBoolean externalEmail;

		[PSAXmlElement]
		public UserProperties properties;

		[PSAXmlElement("limits-and-permissions")]
		public UserLimitsAndPermissions limitsAndPermissions;

		[PSAXmlContainerElement("preferences", "pinfo", true)]
		public List<PInfo> pinfos;
		[PSAXml("is-legacy-user")]
		public CBoolean isLegacyUser;
		[PSAXml("file-sharing-id")]
		public string fileSharingId;
		[PSAXml("subscription-name")]
		public string subscriptionName;
	}

	public sealed class UserProperties
	{
		[PSAXmlElement]
		public Password password;
		[PSAXmlElement]
		public Status status;
	}

	public sealed class UserLimitsAndPermissions
	{
		[PSAXmlElement("role-ref")]
		public string roleRef;
		/// <summary>
		/// Starts as an empty list, so a new object never has it null unless it is reassigned.
		/// </summary>
		[PSAXmlElement("assigned-application")]
		public List<string> assignedApplication = new List<string>();
	}

	public class Virusfilter
	{
		[PSAXml]
		public VirusfilterStateEntity state;
		[PSAXml("allow-personal")]
		public VirusfilterPersonalTypeEntity allowPersonal;
	}

	public class Webalizer
	{
		[PSAXml("hide-direct-referrer")]
		public CBoolean hideDirectReferrer;

		[PSAXmlElement("webalizer-hidden-referrer")]
		public List<string> webalizerHiddenReferrer;

		[PSAXmlElement("webalizer-group-referrer")]
		public List<WebalizerGroupReferrer> webalizerGroupReferrer;
	}

	public class WebalizerGroupReferrer
	{
		[PSAXml("group-name")]
		public string groupName;
	}
}
