/*
 * Describes the server-level part of a panel dump as plain data classes. Server is the root, and
 * each of its fields holds one settings group modelled by the smaller classes below, such as IP
 * properties, mail, DNS, certificates, preferences, events and notifications. Fields carry PSAXml,
 * PSAXmlElement, PSAXmlContainerElement or PSAEmbeddedElement attributes that give the hyphenated
 * XML names they map to, and some attributes are used bare with no name. Apart from the
 * constructors of ExternalWebmail, UpdateSettings and PoolModeEntity, the types hold no logic, so
 * values are set by filling fields directly. Server also answers IContentOwner and
 * IExtensionOwner, so code written against those interfaces can handle it the same way as a Site.
 */
using System.Collections.Generic;
using System.Xml;
using psadumpschema.Types;

namespace psadumpschema
{
	/// <summary>
	/// Root of the server section. Every field is a reference or list that stays null until
	/// assigned, so any group may be absent.
	/// </summary>
	public class Server :
		IExtensionOwner,
		IContentOwner
	{
		[PSAXmlElement]
		public Content content;
		[PSAXmlElement]
		public ServerProperties properties;
		[PSAXmlElement("db-servers")]
		public DbServers dbServers;
		[PSAXmlElement("odbc-dsn")]
		public List<OdbcDsn> odbcDsn;
		/// <summary>
		/// The container attribute takes two names, which pair a wrapping node with a per-item
		/// node: here keys and key.
		/// </summary>
		[PSAXmlContainerElement("keys", "key")]
		public List<Key> keys;
		[PSAXmlElement("mail-settings")]
		public MailSettings mailSettings;
		[PSAXmlElement("dns-settings")]
		public DnsSettings dnsSettings;
		[PSAXmlElement("ftp-settings")]
		public FtpSettings ftpSettings;
		/// <summary>
		/// These two fields use embedded elements rather than plain ones. This one is held through
		/// the IEmbeddedElement interface and webSettings through EmbeddedXml of string, so their
		/// content is typed differently from the ordinary element fields.
		/// </summary>
		[PSAEmbeddedElement("iis-app-pool-global-settings")]
		public IEmbeddedElement<IisAppPoolGlobalSettings> iisAppPoolSettings;
		[PSAEmbeddedElement("web-settings")]
		public EmbeddedXml<string> webSettings;
		[PSAXmlElement]
		public ServerCertificates certificates;
		[PSAXmlElement("interface-preferences")]
		public InterfacePreferences interfacePreferences;
		[PSAXmlElement("account-templates")]
		public AccountTemplates accountTemplates;
		[PSAXmlElement("application-vault")]
		public ApplicationVault applicationVault;
		[PSAXmlElement("sb-config")]
		public SbConfig sbConfig;
		[PSAXmlElement("backup-settings")]
		public BackupSettings backupSettings;
		[PSAXmlElement("server-preferences")]
		public ServerPreferences serverPreferences;
		[PSAXmlElement]
		public Spamassassin spamassassin;
		[PSAXmlElement]
		public Virusfilter virusfilter;
		[PSAEmbeddedElement("events")]
		public IEmbeddedElement<PanelEvents> events;
		[PSAXmlElement("site-isolation")]
		public SiteIsolation siteIsolation;
		[PSAXmlElement]
		public Notifications notifications;
		[PSAXmlElement("file-sharing-settings")]
		public FileSharingServerSettings fileSharingServerSettings;
		/// <summary>
		/// This container passes a third argument, true. The scheduled tasks and user preferences
		/// containers in the site file do the same, but the other container fields here do not.
		/// </summary>
		[PSAXmlContainerElement("file-sharing-unlisted-files", "file-sharing-unlisted-file", true)]
		public List<FileSharingUnlistedFile> fileSharingUnlistedFiles;
		[PSAXmlElement]
		public ServerMisc misc;
		/// <summary>
		/// Kept as a raw System.Xml XmlElement, so no class here models its content.
		/// </summary>
		[PSAXmlElement("pmm-extension-package")]
		public XmlElement pmmExtensionPackage;
		[PSAXmlElement("customization")]
		public Customization customization;
		[PSAXmlElement("restricted-domains")]
		public RestrictedDomains restrictedDomains;
		[PSAXmlContainerElement("extensions", "extension")]
		public List<Extension> extensions;

		#region IContentOwner Members

		/// <summary>
		/// Exposes the content field for IContentOwner. It has no setter, so content is assigned
		/// through the field itself.
		/// </summary>
		public Content Content
		{
			get { return content; }
		}

		#endregion

		#region IExtensionOwner Members

		/// <summary>
		/// The server has no id of its own, so this always returns null. Code that reads Id from an
		/// IExtensionOwner gets null for the server and the constructor-given id for a Site.
		/// </summary>
		public string Id
		{
			get { return null; }
		}

		/// <summary>
		/// Both the getter and the setter go straight to the extensions field. Setting replaces the
		/// whole list, and setting null leaves the server without extensions.
		/// </summary>
		public List<Extension> Extensions
		{
			get { return extensions; }
			set { extensions = value; }
		}

		#endregion

	}

	/// <summary>
	/// Free-form name and value pairs for server options that have no dedicated field.
	/// </summary>
	public sealed class ServerMisc
	{
		[PSAXmlElement]
		public List<NameValueElement> param;
	}

	public class FileSharingServerSettings
	{
		[PSAXmlElement("setting")]
		public List<FileSharingSetting> fileSharingServerSetting;
	}

	/// <summary>
	/// The name is typed as FileSharingSettingType, while the value stays a plain string with no
	/// checking.
	/// </summary>
	public class FileSharingSetting
	{
		[PSAXml]
		public FileSharingSettingType name;
		[PSAXml]
		public string value;
	}

	public class FileSharingUnlistedFile
	{
		[PSAXml("creation-date")]
		public string creationDate;
		[PSAXml]
		public string salt;
		[PSAXml]
		public string name;
		[PSAXml]
		public string path;
		/// <summary>
		/// An int rather than a string, so it defaults to 0 when unset, while the string fields
		/// beside it default to null.
		/// </summary>
		[PSAXml]
		public int expiration;
	}

	/// <summary>
	/// The system IPs are a list, while the default IP is a single CIpAddress and the hostname is a
	/// plain string element.
	/// </summary>
	public class ServerProperties
	{
		[PSAXmlElement("system-ip")]
		public List<SystemIp> systemIp;
		[PSAXmlElement("default-ip")]
		public CIpAddress defaultIp;
		[PSAXmlElement()]
		public string hostname;

		[PSAXmlElement("ppb-connection")]
		public PpbConnection ppbConnection;
	}

	public class Key
	{
		[PSAXml]
		public CBoolean additional;

		[PSAXml("instance-id")]
		public string instanceId;

		[PSAXmlElement]
		public Content content;
	}

	/// <summary>
	/// Flags are CBoolean wrappers, while sizes and times such as max-letter-size and poplock-time
	/// are kept as strings, so no numeric range is enforced here.
	/// </summary>
	public class MailSettings
	{
		[PSAXml("use-vocabulary")]
		public CBoolean useVocabulary;
		[PSAXml("relay")]
		public RelayEntity relay;
		[PSAXml("poplock-time")]
		public string poplockTime;
		[PSAXml("short-pop3-names")]
		public CBoolean ushortPop3Names;
		[PSAXml("max-letter-size")]
		public string maxLetterSize;
		[PSAXml("smtp-auth")]
		public CBoolean smtpAuth;
		[PSAXml("pop-auth")]
		public CBoolean popAuth;
		[PSAXml("message-submission")]
		public CBoolean messageSubmission;
		[PSAXml("sign-outgoing-mail")]
		public CBoolean signOutgoingMail;
		[PSAXml]
		public string certificate;
		[PSAXml("dmarc-enabled")]
		public CBoolean dmarcEnabled;
		[PSAXmlElement]
		public Rbl rbl;
		[PSAXmlElement("black-list")]
		public ListItems blackList;
		[PSAXmlElement("white-list")]
		public ListItems whiteList;
		[PSAXmlElement("external-webmail")]
		public List<ExternalWebmail> externalWebmails;
		[PSAXmlContainerElement("outgoing-messages", "parameter")]
		public List<NameValueElement> outgoingMessages;
	}
	public sealed class ExternalWebmail
	{
		/// <summary>
		/// Enabled is stored as presence. True gives an empty DumpObject and false leaves the field
		/// null, so ExternalWebmail("a", "u", false) has no enabled value at all.
		/// </summary>
		public ExternalWebmail(string name, string url, bool enabled)
		{
			this.name = name;
			this.url = url;
			this.enabled = enabled ? new DumpObject() : null;
		}

		[PSAXmlElement]
		public string name;
		[PSAXmlElement]
		public string url;
		[PSAXmlElement]
		public DumpObject enabled;
	}

	public class Rbl
	{
		[PSAXml]
		public CBoolean status;
		[PSAXmlElement("rbl-server")]
		public string rblServer;
	}

	public class ListItems
	{
		[PSAXmlElement("list-item")]
		public List<ListItem> listItem;
	}

	/// <summary>
	/// A text entity plus an action attribute; the text goes to TextTypeEntity through base(value).
	/// </summary>
	public class ListItem : TextTypeEntity
	{
		/// <summary>
		/// Only the text is set here, so action stays null until assigned.
		/// </summary>
		public ListItem(string value) : base(value) { }
		[PSAXml]
		public ListItemActionEntity action;
	}

	/// <summary>
	/// A bare text entity that holds one hostname for RestrictedDomains.
	/// </summary>
	public class RestrictedDomain : TextTypeEntity
	{
		public RestrictedDomain(string value) : base(value) { }
	}

	public class DnsSettings
	{
		[PSAXml]
		public DnsSettingsRecursionEntity recursion;
		[PSAXmlElement("dns-zone")]
		public DnsZone dnsZone;
		[PSAXmlElement("common-acl")]
		public ListItems commonAcl;
		[PSAXmlElement("subdomain-own-zones")]
		public CBoolean subdomainOwnZones;
	}

	public sealed class FtpSettings
	{
		[PSAXml("passive-mode-port-range")]
		public string passiveModePortRange;
	}

	public sealed class IisAppPoolGlobalSettings
	{
		public sealed class PoolModeEntity : DumpObject
		{
			/// <summary>
			/// The input is run through ParseEnum against PoolMode. The ToString of the result is
			/// then stored with setStrVal, so the stored string is what ParseEnum returns, not the
			/// raw argument.
			/// </summary>
			public PoolModeEntity(string value)
			{
				this.setStrVal(ParseEnum(typeof(PoolMode), typeof(PoolModeEntity), value, false).ToString());
			}
		}

		/// <summary>
		/// The three pool modes that PoolModeEntity parses against.
		/// </summary>
		public enum PoolMode
		{
			shared,
			mixed,
			dedicated
		};

		[PSAXml]
		public PoolModeEntity mode;

		[PSAXmlElement("iis-app-pool-cpu-usage-monitoring")]
		public IisAppPoolCpuUsageMonitoring cpuUsageMonitoring;
	}

	/// <summary>
	/// The four hide switches are CBoolean child elements, and the four URLs are kept as plain
	/// strings.
	/// </summary>
	public class ControlsVisibility
	{
		[PSAXmlElement("hide-domain-registration-buttons")]
		public CBoolean hideDomainRegistrationButtons;

		[PSAXmlElement("hide-certificate-purchasing-buttons")]
		public CBoolean hideCertificatePurchasingButtons;

		[PSAXmlElement("hide-extra-services-buttons")]
		public CBoolean hideExtraServicesButtons;

		[PSAXmlElement("hide-mail-bouncing-controls")]
		public CBoolean hideMailBouncingControls;

		[PSAXmlElement("domain-registration-url")]
		public string domainRegistrationUrl;

		[PSAXmlElement("domain-management-url")]
		public string domainManagementUrl;

		[PSAXmlElement("cert-purchasing-url")]
		public string certPurchasingUrl;

		[PSAXmlElement("mpc-portal-url")]
		public string mpcPortalUrl;
	}

	public class InterfacePreferences
	{
		[PSAXmlElement("custom-button")]
		public List<Custombutton> customButton;
		[PSAXmlElement]
		public List<Skin> skin;
		[PSAXmlElement("controls-visibility")]
		public ControlsVisibility controlsVisibility;
		[PSAXmlElement("ui-mode")]
		public UiModeEntity uiMode;
	}

	public class Skin
	{
		[PSAXml]
		public string id;
		[PSAXml]
		public string name;
		[PSAXml]
		public string place;
		[PSAXmlElement]
		public Content content;
	}

	/// <summary>
	/// maxProcesses is a string, so no process-count range is enforced here.
	/// </summary>
	public class BackupSettings
	{
		[PSAXml("low-priority")]
		public CBoolean lowPriority;
		[PSAXml("do-not-compress")]
		public CBoolean doNotCompress;
		[PSAXml("max-processes")]
		public string maxProcesses;
	}

	/// <summary>
	/// Every setting in this group is tagged PSAXmlElement, including the CBoolean flags, while
	/// groups such as MailSettings and BackupSettings tag their flags PSAXml.
	/// </summary>
	public class ServerPreferences
	{
		[PSAXmlElement("forbid-create-dns-subzone")]
		public CBoolean forbidCreateDnsSubzone;
		[PSAXmlElement("force-db-user-prefix")]
		public CBoolean forceDbUserPrefix;
		[PSAXmlElement("db-user-length")]
		public string dbUserLength;
		[PSAXmlElement("hide-top-advertisement")]
		public HideTopAdvertisement hideTopAdvertisement;
		[PSAXmlElement("traffic-direction")]
		public TrafficDirection trafficDirection;
		[PSAXmlElement("restart-apache")]
		public string restartApache;
		[PSAXmlElement("stat-keep")]
		public string statKeep;
		[PSAXmlElement("disk-space-count-type")]
		public DiskSpaceCountType diskSpaceCountType;
		[PSAXmlElement("disk-usage")]
		public DiskUsage diskUsage;
		[PSAXmlElement("multiple-session")]
		public CBoolean multipleSession;
		[PSAXmlElement("lock-screen")]
		public CBoolean lockScreen;
		[PSAXmlElement("aps-catalog-url")]
		public string apsCatalogUrl;
		[PSAXmlElement("mode")]
		public PanelModeTypeEntity panelMode;
		[PSAXmlElement("admin-access-restrictions")]
		public AdminAccessRestrictions adminAccessRestrictions;
		[PSAXmlElement("disable-mail-ui")]
		public CBoolean disableMailUi;
		[PSAXmlElement("technical-domain")]
		public string technicalDomain;
		[PSAXmlElement("update-settings")]
		public UpdateSettings updateSettings;
		[PSAXmlElement("disable-sni")]
		public CBoolean disableSni;
		[PSAXmlElement("ftp-over-ssl")]
		public string ftpOverSsl;
	}

	public sealed class AdminAccessRestrictions
	{
		[PSAXmlElement("restriction-item")]
		public List<AdminAccessRestrictionsItem> items;
	}

	/// <summary>
	/// The address is a typed CIpAddress, while the subnet mask is kept as a plain string.
	/// </summary>
	public sealed class AdminAccessRestrictionsItem
	{
		[PSAXml("type")]
		public AccessTypeEntity accessType;
		[PSAXml("ip-address")]
		public CIpAddress ipAddress;
		[PSAXml("ip-subnet-mask")]
		public string ipSubnetMask;
	}

	/// <summary>
	/// Each include option is an EmptyTypeEntity rather than the CBoolean used elsewhere. A null
	/// field leaves that option unset.
	/// </summary>
	public class DiskUsage
	{
		[PSAXmlElement("include-logs")]
		public EmptyTypeEntity includeLogs;
		[PSAXmlElement("include-databases")]
		public EmptyTypeEntity includeDatabases;
		[PSAXmlElement("include-mailboxes")]
		public EmptyTypeEntity includeMailboxes;
		[PSAXmlElement("include-maillists")]
		public EmptyTypeEntity includeMaillists;
		[PSAXmlElement("include-domaindumps")]
		public EmptyTypeEntity includeDomaindumps;
		[PSAXmlElement("include-mysql-databases")]
		public EmptyTypeEntity includeMysqlDatabases;
		[PSAXmlElement("include-mssql-databases")]
		public EmptyTypeEntity includeMssqlDatabases;
		[PSAXmlElement("include-admindumps")]
		public EmptyTypeEntity includeAdmindumps;
	}

	public class DiskSpaceCountType
	{
		[PSAXml("count-type")]
		public DiskSpaceCountTypeEntity countType;
	}

	public class HideTopAdvertisement
	{
		[PSAXml]
		public CBoolean hide;
	}

	public class TrafficDirection
	{
		[PSAXml]
		public TrafficDirectionEntity traffic;
	}

	/// <summary>
	/// events is declared as ICollection rather than List, so any collection type may be assigned
	/// to it.
	/// </summary>
	public sealed class PanelEvents
	{
		[PSAXmlElement]
		public PanelEventsRotation rotation;
		[PSAXmlElement("event")]
		public ICollection<PanelEvent> events;
	}
	/// <summary>
	/// Three separate rotation fields: disabled, by time and by entry count. Each is null unless
	/// assigned.
	/// </summary>
	public sealed class PanelEventsRotation
	{
		[PSAXmlElement("disabled")]
		public EmptyTypeEntity disabled;
		[PSAXmlElement("by-time")]
		public PanelEventsRotationByTime byTime;
		[PSAXmlElement("by-entires")]
		public PanelEventsRotationByEntires byEntires;
	}
	/// <summary>
	/// The period is a CInt, read together with periodType for its unit.
	/// </summary>
	public sealed class PanelEventsRotationByTime
	{

		[PSAXml]
		public CInt period;
		[PSAXml("period-type")]
		public EventRotationPeriodTypeEntity periodType;
	}
	public sealed class PanelEventsRotationByEntires
	{
		[PSAXml]
		public CInt count;
	}
	public sealed class PanelEvent
	{
		[PSAXml]
		public string name;
		[PSAXml]
		public CBoolean enabled;
		[PSAXmlElement("handler")]
		public List<PanelEventHandler> handlers;
	}
	/// <summary>
	/// Priority is a CInt, while user and command are stored as plain strings.
	/// </summary>
	public sealed class PanelEventHandler
	{
		[PSAXml]
		public CInt priority;
		[PSAXml]
		public string user;
		[PSAXml]
		public string command;

	}
	public sealed class SiteIsolation
	{
		[PSAXmlElement]
		public string config;
	}

	/// <summary>
	/// The send2 flags are independent CBoolean values, and email and subj are plain strings.
	/// </summary>
	public sealed class Notification
	{

		[PSAXml]
		public CInt id;
		[PSAXml]
		public CBoolean send2admin;
		[PSAXml]
		public CBoolean send2reseller;
		[PSAXml]
		public CBoolean send2client;
		[PSAXml]
		public CBoolean send2email;
		[PSAXml]
		public string email;
		[PSAXml]
		public string subj;
		[PSAXmlElement("notice-text")]
		public NoticeText noticeText;
	}
	/// <summary>
	/// Text goes to TextTypeEntity, and encoding stays null unless assigned.
	/// </summary>
	public class NoticeText : TextTypeEntity
	{
		[PSAXml]
		public EncodingEntity encoding;
		public NoticeText(string value) : base(value) { }
	}
	/// <summary>
	/// A single CInt for the warning days, plus one Notification per entry in the list.
	/// </summary>
	public sealed class Notifications
	{
		[PSAXml("expiration-warning-days")]
		public CInt expirationWarningDays;
		[PSAXmlElement("notification")]
		public List<Notification> notifications;
	}

	/// <summary>
	/// Holds a list of general certificates and one separate panel certificate.
	/// </summary>
	public sealed class ServerCertificates
	{
		[PSAXmlElement]
		public List<Certificate> certificate;
		[PSAXmlElement("panel-certificate")]
		public PanelCertificate panelCertificate;
	}
	/// <summary>
	/// The certificate and root chain are kept as plain strings.
	/// </summary>
	public sealed class PanelCertificate
	{
		[PSAXmlElement("cp-certificate")]
		public string certificate;
		[PSAXmlElement("cp-rootchain")]
		public string rootchain;
	}
	public sealed class UpdateSettings
	{
		/// <summary>
		/// Both bools are wrapped in new CBoolean objects, so neither flag field is null after
		/// construction. releaseTier is stored exactly as given, null included.
		/// </summary>
		public UpdateSettings(bool autoupdates, bool autoupgradeStable, string releaseTier)
		{
			this.autoupdates = new CBoolean(autoupdates);
			this.autoupgradeStable = new CBoolean(autoupgradeStable);
			this.releaseTier = releaseTier;
		}

		[PSAXmlElement]
		public CBoolean autoupdates;
		[PSAXmlElement("autoupgrade-stable")]
		public CBoolean autoupgradeStable;
		[PSAXmlElement("release-tier")]
		public string releaseTier;
	}

	public sealed class Customization
	{
		[PSAXmlElement]
		public string config;
	}

	/// <summary>
	/// Each hostname entry becomes a RestrictedDomain text entity in this list.
	/// </summary>
	public sealed class RestrictedDomains
	{
		[PSAXmlElement("hostname")]
		public List<RestrictedDomain> restrictedDomain;
	}
}
