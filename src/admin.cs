/*
 * Models the top-level admin account in a dump, which owns resellers, clients, domains, users and
 * roles, along with preferences, properties and permissions. The Users and Roles properties read
 * and write the inner lists of the Users and Roles wrappers, creating a wrapper on the first set.
 * XmlReferences gathers resellers, clients and domains under keys such as client-info and
 * domain-info, and these keys match the names that Clients and Domains pass to their
 * PSAReferenceXmlElement tags. AdminPreferences and AdminProperties hold the nested settings.
 */
using psadumpschema;
using psadumpschema.Types;
using System.Collections.Generic;

namespace psadumpschema
{
    public class Admin : INamedDumpObject, IDomainOwner, IUsersOwner, IRolesOwner, IXmlReferencesOwner
    {
        [PSAXml]
        public string id;
        [PSAXml]
        public string guid;
        [PSAXml]
        public string name;
        [PSAXml("external-id")]
        public string externalId;
        [PSAXml]
        public string skin;
        [PSAXml("max-button-length")]
        public string maxButtonLength;
        [PSAXml("send-announce")]
        public CBoolean sendAnnounce;
        [PSAXmlElement]
        public Resellers resellers;
        [PSAXmlElement]
        public Clients clients;
        [PSAXmlElement]
        public Domains domains;
        [PSAXmlElement]
        public Users users;
        [PSAXmlElement]
        public Roles roles;
        [PSAXmlElement]
        public AdminPreferences preferences;
        [PSAXmlElement]
        public AdminProperties properties;
        [PSAXmlContainerElement("limits-and-permissions", "permission", false)]
        public List<Permission> permissions;

        /// <summary>
        /// Only id, guid and name are set; every section, such as clients or preferences, stays
        /// null until assigned.
        /// </summary>
        public Admin(string id, string guid, string name)
            :
            base()
        {
            this.id = id;
            this.guid = guid;
            this.name = name;
        }
        
        #region Properties
        /// <summary>
        /// Returns the fixed text admin rather than the name field, so admins with different names
        /// report the same Name.
        /// </summary>
        public string Name
        {
            get
            {
                return "admin";
            }
        }

        public List<User> Users
        {
            get
            {
                // Returns null rather than an empty list when there is no Users section, so
                // callers must check for null.
                return (users != null) ? users.user : null;
            }
            set
            {
                // Any set creates an empty Users wrapper first, even when the value is null, so
                // the section exists afterwards.
                if (users == null)
                    users = new Users();
                users.user = value;
            }
        }

        public List<Role> Roles
        {
            get
            {
                return (roles != null) ? roles.role : null;
            }
            set
            {
                if (roles == null)
                    roles = new Roles();
                roles.role = value;
            }
        }

        /// <summary>
        /// A new dictionary is built on each read, and each key gets a copy of its list. A null
        /// section, or one whose inner list is null, adds no key.
        /// </summary>
        public Dictionary<string, List<IXmlReference>> XmlReferences
        {
            get
            {
                Dictionary<string, List<IXmlReference>> references = new Dictionary<string, List<IXmlReference>>();
                if (resellers != null && resellers.reseller != null)
                    references["reseller-info"] = new List<IXmlReference>(resellers.reseller);
                if (clients != null && clients.client != null)
                    references["client-info"] = new List<IXmlReference>(clients.client);
                if (domains != null && domains.domain != null)
                    references["domain-info"] = new List<IXmlReference>(domains.domain);
                return references;
            }
        }
        #endregion Properties
    }
    public class AdminPreferences
    {
        [PSAXmlElement("admin-password")]
        public string adminPassword;
        [PSAXmlElement]
        public List<PInfo> pinfo;
        [PSAXmlElement]
        public string cron;
        /// <summary>
        /// This is the only container tag in these files whose third argument is true; every other
        /// one passes false.
        /// </summary>
        [PSAXmlContainerElement("scheduled-tasks", "scheduled-task", true)]
        public List<ScheduledTask> scheduledTasks;
        [PSAXmlElement("descriptions")]
        public Descriptions descriptions;
    }
    public class AdminProperties
    {
        [PSAXmlContainerElement("cl-param", "param", false)]
        public List<NameValueElement> clParams;
    }
}
