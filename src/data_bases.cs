/*
 * Models databases and database users. Databases pairs a list of databases with a container of
 * DbUser entries. Each user carries a password, access hosts, a server, remote access rules, an
 * allowed-host list and named privileges with a granted flag. OdbcDsn describes one ODBC data
 * source.
 */
using psadumpschema;
using psadumpschema.Types;
using System.Collections.Generic;

namespace psadumpschema
{
    public class Databases
    {
        public Databases()
            :
            base()
        {
        }

        [PSAXmlElement]
        public List<Database> database;
        [PSAXmlContainerElement("dbusers", "dbuser", false)]
        public List<DbUser> dbusers;
    }

    public class DbUser
    {
        public DbUser()
        {
        }

        [PSAXml]
        public string name;
        [PSAXml]
        public string id;
        [PSAXmlElement]
        public Password password;
        /// <summary>
        /// accesshost uses a plain element tag, while acl uses a container tag naming acl and
        /// allowed-host.
        /// </summary>
        [PSAXmlElement]
        public List<string> accesshost;
        [PSAXmlElement("db-server")]
        public DbServer dbServer;
        [PSAXmlContainerElement("remote-access-rules", "rule-item", false)]
        public List<RuleItem> remoteAccessRules;
        [PSAXmlContainerElement("acl", "allowed-host", false)]
        public List<string> acl;
        [PSAXmlContainerElement("privileges", "privilege", false)]
        public List<DbUserPrivilege> privileges;

        /// <summary>
        /// default is a C# keyword, so the field is named isDefault while its tag carries default.
        /// </summary>
        [PSAXml("default")]
        public CBoolean isDefault;

        [PSAXml("external-id")]
        public string externalId;
        
        [PSAXml("aps-registry-id")]
        public ApsRegistryId apsRegistryId;

        [PSAXml("db-user-existent")]
        public string dbUserExistent;

        [PSAXml]
        public string role;
    }

    public sealed class RuleItem
    {
        public RuleItem()
        {
        }

        [PSAXml("type")]
        public AccessTypeEntity accessType;

        /// <summary>
        /// The address is typed CIpAddress, while the subnet mask stays a plain string.
        /// </summary>
        [PSAXml("ip-address")]
        public CIpAddress ipAddress;

        [PSAXml("ip-subnet-mask")]
        public string ipSubnetMask;
    }

    public class DbUserPrivilege
    {
        public DbUserPrivilege()
        {
        }

        [PSAXml("name")]
        public string name;

        [PSAXml("granted")]
        public CBoolean granted;
    }

    public class OdbcDsn
    {
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public string description;

        [PSAXmlElement]
        public string driver;

        [PSAXmlElement("connection-string")]
        public string connectionString;
    }


}
