/*
 * Models a client account and its list wrapper. Clients holds the list under the client-info
 * reference name. Each Client owns domains, users, roles, extensions and content, along with
 * preferences, properties, limits, and IP and application pools. The Users and Roles properties
 * read through to the inner wrapper lists, and XmlReferences exposes domains under domain-info.
 * The remaining classes hold nested preference, property, limit, custom button and URL option
 * data.
 */
using psadumpschema;
using psadumpschema.Types;
using System;
using System.Xml;
using System.Collections.Generic;

namespace psadumpschema
{
    public class Clients
    {
        public Clients()
            :
            base()
        {
        }

        [PSAReferenceXmlElement("client", "client-info")]
        public List<Client> client;
    }

    public class Client : INamedDumpObject, IDomainOwner, IUsersOwner, IRolesOwner,
        IXmlReference, IXmlReferencesOwner, IExtensionOwner, IContentOwner
    {
        /// <summary>
        /// The arguments come in the order id, name, guid, while Admin takes id, guid, name;
        /// swapping them still compiles but stores the wrong values.
        /// </summary>
        public Client(string id, string name, string guid)
            :
            base()
        {
            this.id = id;
            this.name = name;
            this.guid = guid;
        }

        /// <summary>
        /// Carries no PSA tag and sits outside the Schema region. Nothing here creates it, so it
        /// stays null until assigned.
        /// </summary>
        public SortedSet<string> relatedDumps;

        #region Schema

        [PSAXml]
        public string id;

        [PSAXml]
        public string guid;

        [PSAXml("external-id")]
        public String externalId;

        [PSAXml("owner-guid")]
        public string ownerGuid;

        [PSAXml("owner-name")]
        public string ownerName;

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

        [PSAXml("vendor-login")]
        public string vendor_login;

        [PSAXmlElement]
        public Content content;

        [PSAXmlElement]
        public ClientPreferences preferences;

        [PSAXmlElement]
        public ClientProperties properties;

        [PSAXmlElement("limits-and-permissions")]
        public ClientLimitsAndPermissions limitsAndPermissions;

        [PSAXmlElement]
        public IpPool ip_pool;

        [PSAXmlElement("sapp-pool")]
        public SAppPool sappPool;

        [PSAXmlElement]
        public string traffic;

        [PSAXmlElement]
        public Domains domains;

        [PSAXmlElement]
        public Users users;

        [PSAXmlElement]
        public Roles roles;

        /// <summary>
        /// Kept as a raw System.Xml XmlElement rather than as a typed class.
        /// </summary>
        [PSAXmlElement("pmm-extension-package")]
        public XmlElement pmmExtensionPackage;

        /// <summary>
        /// The Extensions property below gets and sets this field directly, so both share one list
        /// object.
        /// </summary>
        [PSAXmlContainerElement("extensions", "extension", false)]
        public List<Extension> extensions;
        #endregion Schema

        #region Methods
        public string Name
        {
            // Unlike Admin.Name, this returns the stored name field.
            get { return name; }
        }

        public List<User> Users
        {
            get { return (users != null) ? users.user : null; }
            // When no wrapper exists, setting creates an empty Users wrapper first, even when the
            // value is null.
            set
            {
                if (users == null)
                    users = new Users();
                users.user = value;
            }
        }

        public List<Role> Roles
        {
            get { return (roles != null) ? roles.role : null; }
            // Creates the Roles wrapper on demand in the same way as Users.
            set
            {
                if (roles == null)
                    roles = new Roles();
                roles.role = value;
            }
        }

        public string Guid
        {
            get
            {
                return guid;
            }
        }

        public Dictionary<string, List<IXmlReference>> XmlReferences
        {
            get
            {
                // Only domains are referenced, under domain-info. A client with no domains, or
                // with a null inner list, yields an empty dictionary, and the list is a copy, so
                // editing it leaves domains.domain unchanged.
                Dictionary<string, List<IXmlReference>> references = new Dictionary<string, List<IXmlReference>>();
                if (domains != null && domains.domain != null)
                    references["domain-info"] = new List<IXmlReference>(domains.domain);
                return references;
            }
        }
        public string Id
        {
            get
            {
                return id;
            }
        }

        public List<Extension> Extensions
        {
            get
            {
                return extensions;
            }
            set
            {
                extensions = value;
            }
        }

        /// <summary>
        /// Read-only; content can be changed only through the public field.
        /// </summary>
        public Content Content
        {
            get
            {
                return content;
            }
        }

        #endregion Methods
    }
    public class ClientPreferences
    {
        [PSAXmlElement]
        public List<PInfo> pinfo;
        [PSAXmlElement("domain-template")]
        public List<Template> domainTemplate;
        [PSAXmlElement("custom-button")]
        public List<Custombutton> customButton;
        /// <summary>
        /// Embedded through IEmbeddedElement, like CpDescription.services, rather than held as a
        /// plain element.
        /// </summary>
        [PSAEmbeddedElement("iis-application-pool")]
        public IEmbeddedElement<IisApplicationPool> iisAppPool;
        [PSAXmlElement]
        public Subscription subscription;
        [PSAXmlElement("aps-bundle")]
        public ApsBundle apsBundle;
    }
    public class ClientProperties
    {
        [PSAXmlElement]
        public Password password;
        [PSAXmlElement]
        public Status status;
        [PSAXmlContainerElement("cl-param", "param", false)]
        public List<NameValueElement> clParams;
    }
    /// <summary>
    /// Limits and permissions are two plain lists here, whereas Admin keeps only permissions, in a
    /// limits-and-permissions container.
    /// </summary>
    public class ClientLimitsAndPermissions
    {
        [PSAXmlElement]
        public List<Limit> limit;
        [PSAXmlElement]
        public List<Permission> permission;
    }
    public class Custombutton
    {
        [PSAXml]
        public string url;
        [PSAXml]
        public string text;
        [PSAXml("sort-priority")]
        public string sortPriority;
        [PSAXml("interface-place")]
        public InterfacePlaceTypeEntity interfacePlace;
        [PSAXml]
        public string conhelp;
        [PSAXml("open-in-same-frame")]
        public CBoolean openInSameFrame;
        [PSAXml("visible-to-sublogins")]
        public CBoolean visibleToSublogins;
        [PSAXml("no-frame")]
        public CBoolean noFrame;
        [PSAXmlElement]
        public Content content;
        [PSAXmlElement("url-option")]
        public List<UrlOption> urlOption;
        [PSAXmlElement("template-plan-item")]
        public TemplatePlanItem templatePlanItem;
    }

    public class UrlOption
    {
        /// <summary>
        /// The enum name is wrapped in a new UrlOptionNameEntity, so name is never null right after
        /// construction.
        /// </summary>
        public UrlOption(UrlOptionName name)
        {
            this.name = new UrlOptionNameEntity(name);
        }

        [PSAXml]
        public UrlOptionNameEntity name;
    }
}
