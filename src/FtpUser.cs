/*
 * FTP user record: name and external-id serialize as attributes, sysuser as a child element, and
 * each permission as a separate permission element.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    public class FtpUser
    {
        [PSAXml]
        public string name;

        [PSAXml("external-id")]
        public string externalId;

        [PSAXmlElement]
        public SysUser sysuser;

        [PSAXmlElement]
        public List<FtpUserPermission> permission;
    }
}
