/*
 * Describes the hosting settings of a site as annotated data classes. Scalar settings carry
 * [PSAXml], some with a hyphenated name. Nested parts carry [PSAXmlElement] or one of its
 * subclasses, and the smaller types below nest inside Phosting. DomainPhosting adds only a sites
 * field to the Phosting base, and MigrationDump keeps its phosting entries as DomainPhosting. None
 * of these classes declares a method.
 */
using System;
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
	public sealed class DomainPhosting : Phosting
	{
		/// <summary>
		/// WriteAfter holds the name of the subdomains field declared in Phosting. PSAXmlElement
		/// only stores this string, so renaming that field leaves it naming nothing.
		/// </summary>
		[PSAXmlElement(WriteAfter = "subdomains")]
		public Sites sites;
	}

	public class Phosting
	{
		[PSAXml]
		public string guid;
		[PSAXml("owner-guid")]
		public string ownerGuid;
		[PSAXml]
		public CBoolean https;
		[PSAXml]
		public WebstatValueEntity webstat;
		[PSAXml]
		public CBoolean errdocs;
		[PSAXml("www-root")]
		public string wwwRoot;
		[PSAXml("shared-content")]
		public CBoolean sharedContent;
		[PSAXml("at-domains")]
		public CBoolean atDomains;
		[PSAXml]
		public CBoolean wu_script;
		[PSAXml("iis-app-pool")]
		public CBoolean iisAppPool;
		[PSAXml("sitebuilder-site-id")]
		public string siteBuilderSiteId;
		[PSAXml("sitebuilder-site-published")]
		public CBoolean siteBuilderSitePublished;
		[PSAXml("certificate")]
		public string certificate;
		[PSAXml]
		public CBoolean sslRedirect;

		[PSAXmlElement]
		public Content content;

		[PSAXmlElement]
		public PhostingPreferences preferences;

		/// <summary>
		/// FromVersion is set to 10.2.0 and ToVersion keeps its default upper bound. For a panel
		/// version of 10.1.5, mustIgnore returns true because 10.2.0 is greater than 10.1.5.
		/// </summary>
		[PSAXmlElement]
		[SupportedPanelVersion(FromVersion = "10.2.0")]
		public PhostingProperties properties;

		[PSAXmlElement("limits-and-permissions")]
		public PhostingLimitsAndPermissions limitsAndPermissions;

		[PSAXmlElement("php-settings")]
		public PhpSettings phpSettings;

		/// <summary>
		/// Holds a list of name/value pairs under the name web-settings. UseNameAsContainerElement
		/// keeps its default of false here.
		/// </summary>
		[PSAEmbeddedElement("web-settings")]
		public IEmbeddedElement<List<NameValueElement>> webSettings;

		/// <summary>
		/// Each container attribute gives the wrapper name first and the per-item name second, as
		/// in mime-types around mime-type. WriteEmptyContainer is left false.
		/// </summary>
		[PSAXmlContainerElement("applications", "sapp-installed")]
		public List<SappInstalled> sappInstalled;

		[PSAXmlContainerElement("mime-types", "mime-type")]
		public List<MimeType> mimetypes;

		[PSAXmlContainerElement("webusers", "webuser")]
		public List<WebUser> webusers;

		[PSAXmlContainerElement("ftpusers", "ftpuser")]
		public List<FtpUser> ftpusers;

		[Obsolete("Should be removed. Now it is used in writeBefore/writeAfter")]
		[PSAXmlElement]
		public object subdomains;		
	}

	public class PhostingPreferences
	{
		[PSAXmlElement]
		public SysUser sysuser;

		[PSAXmlElement]
		public LogRotation logrotation;

		[PSAXmlElement]
		public AnonFtp anonftp;

		[PSAXmlElement]
		public List<PDir> pdir;

		[PSAXmlElement]
		public Webalizer webalizerr;

		[PSAXmlElement("sb-domain")]
		public SbDomain sbDomain;

		[PSAXmlElement]
		public Performance perfomance;

		[PSAXmlElement("hotlink-protection")]
		public HotlinkProtection hotlinkProtection;

		[PSAXmlElement("web-stat")]
		public WebStat webStat;

		[PSAEmbeddedElement("iis-application-pool")]
		public IEmbeddedElement<IisApplicationPool> iisAppPool;
		[PSAEmbeddedElement("dynamic-ip-security")]
		public IEmbeddedElement<DynamicIpSecurity> dynamicIpSecurity;

		/// <summary>
		/// Only this embedded element sets UseNameAsContainerElement to true, and it holds an
		/// EmbeddedXml of string rather than an IEmbeddedElement.
		/// </summary>
		[PSAEmbeddedElement("virtual-directories", UseNameAsContainerElement = true)]
		public EmbeddedXml<string> virtualDirs;
		
	}

	public class Performance
	{
		[PSAXmlElement("max-connections")]
		public string maxConnections;

		[PSAXmlElement("traffic-bandwidth")]
		public string trafficBandwidth;
	}

	public class HotlinkProtection
	{
		[PSAXml]
		public CBoolean enabled;

		[PSAXmlElement]
		public List<string> extension;

		[PSAXmlElement]
		public List<string> friend;
	}

	public class WebStat
	{
		[PSAXml("stat-ttl")]
		public string statTtl;
	}

	public class PhostingLimitsAndPermissions
	{
		[PSAXmlElement]
		public Scripting scripting;
	}

	public class MimeType
	{
		[PSAXml]
		public string ext;
		[PSAXml]
		public string value;
	}

	public sealed class PhostingProperties
	{
		[PSAXmlElement]
		public List<Ip> ip;
	}
}
