/*
 * Models a domain and its nested parts. Domains holds the list under the domain-info reference
 * name, which Admin and Client also use as their XmlReferences key. Domain extends Site, keeps its
 * owner as an IDomainOwner, and adds PHP settings, hosting and ICP fields that are ordered by
 * WriteAfter names. The other classes hold preferences, aliases, properties, limits, the domain
 * user and ICP status.
 */
using psadumpschema;
using psadumpschema.Types;
using System;
using System.Collections.Generic;

namespace psadumpschema
{
    public sealed class Domains
    {
        public Domains()
        {
        }

        [PSAReferenceXmlElement("domain", "domain-info")]
        public List<Domain> domain;
    }

    public sealed class Domain : Site, IXmlReference, INamedDumpObject
    {
        /// <summary>
        /// id, Name, ascName and guid pass to the Site base, while parentInSchema is stored on this
        /// object.
        /// </summary>
        public Domain(string id, string Name, string ascName, string guid, IDomainOwner parentInSchema)
            :
            base(id, Name, ascName, guid)
        {
            this.ParentInSchema = parentInSchema;
        }

        /// <summary>
        /// The setter is public, so the owner can change after construction; Admin and Client both
        /// implement IDomainOwner and can be stored here.
        /// </summary>
        public IDomainOwner ParentInSchema { get; set; }

        public string Guid
        {
            get
            {
                return guid;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// WriteAfter ties phpSettings to domainuser and phosting to phpSettings by field name, so
        /// renaming phpSettings means updating the phosting tag as well.
        /// </summary>
        [PSAXmlElement("php-settings", WriteAfter = "domainuser")]
        public PhpSettings phpSettings;

        [PSAXmlElement(WriteAfter = "phpSettings")]
        public DomainPhosting phosting;

        [PSAXmlElement("icp", WriteAfter = "composerInstances")]
        public IcpParams icp;

    }

    public class DomainPreferences
    {
        [PSAXmlElement("default-domain")]
        public EmptyTypeEntity defaultDomain;
        [PSAXmlElement("domain-alias")]
        public List<DomainAlias> domainAlias;
        [PSAXmlElement("custom-button")]
        public List<Custombutton> customButton;
        [PSAXmlElement]
        public Subscription subscription;
        [PSAXmlElement("template-plan-item")]
        public List<TemplatePlanItem> templatePlanItem;
        [PSAXmlElement("aps-bundle")]
        public ApsBundle apsBundle;
        /// <summary>
        /// Tagged as supported from panel version 11.0.0, unlike the other preference fields.
        /// </summary>
        [PSAXmlElement("default-db-servers")]
        [SupportedPanelVersion(FromVersion = "11.0.0")]
        public DbServers defualtDbServers;
        [PSAXmlElement("descriptions")]
        public Descriptions descriptions;
    }

    public class DomainAlias
    {
        [PSAXml]
        public string name;

        [PSAXml]
        public CBoolean idn;

        [PSAXml]
        public CBoolean mail;

        [PSAXml]
        public CBoolean web;

        [PSAXml]
        public CBoolean dns;

        [PSAXml("seo-redirect")]
        public CBoolean seoRedirect;

        [PSAXml("external-id")]
        public string externalId;

        [PSAXmlElement]
        public Status status;

        [PSAXmlElement("dns-zone")]
        public DnsZone dnsZone;

        /// <summary>
        /// An alias has its own ICP settings, separate from the domain's icp field.
        /// </summary>
        [PSAXmlElement("icp")]
        public IcpParams icp;
    }
        
    public class DomainProperties
    {
        [PSAXmlElement]
        public List<Ip> ip;

        /// <summary>
        /// There are two separate Status values, one for the webspace and one for the domain.
        /// </summary>
        [PSAXmlElement("webspace-status")]
        public Status webspaceStatus;

        [PSAXmlElement]
        public Status status;

        [PSAXmlElement("dns-zone")]
        public DnsZone dnsZone;

        [PSAXmlContainerElement("dom-param", "param", false)]
        public List<NameValueElement> domParams;
    }

    public class DomainLimitsAndPermissions
    {
        [PSAXmlElement]
        public List<Limit> limit;

        [PSAXmlElement]
        public List<Permission> permission;
    }

    public class DomainUser
    {
        [PSAXml]
        public String contact;

        /// <summary>
        /// status here is a CBoolean, unlike the Status element used by DomainAlias and
        /// DomainProperties.
        /// </summary>
        [PSAXml]
        public CBoolean status;

        [PSAXml("max-button-length")]
        public String maxButtonLength;

        [PSAXml]
        public String skin;

        [PSAXml("lock-screen")]
        public CBoolean lockScreen;

        [PSAXmlElement]
        public Password password;

        [PSAXmlElement]
        public List<PInfo> pinfo;

        [PSAXmlElement]
        public List<Permission> permission;
    }

    public class IcpParams
    {

        [PSAXml("status")]
        public CBoolean status;
        [PSAXml("permit")]
        public String permit;

    }
}
