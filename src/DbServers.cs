/*
 * Wraps a list of DbServer entries under the tag name db-server.
 */
using System.Collections.Generic;

namespace psadumpschema
{
    public class DbServers
    {
        [PSAXmlElement("db-server")]
        public List<DbServer> dbServer;
    }
}
