/*
 * Describes anonymous FTP settings: three boolean flags, content, a login message, and lists of
 * named limits and permissions. A limit carries a text value plus a typed name, while a permission
 * carries only a typed name.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{    
    public class AnonFtp
    {
        [PSAXml]
        public CBoolean pub;

        [PSAXml]
        public CBoolean incoming;

        [PSAXml("display-login")]
        public CBoolean displayLogin;
        
        [PSAXmlElement]
        public Content content;

        [PSAXmlElement("anonftp-limit")]
        public List<AnonFtpLimit> anonftpLimit;

        [PSAXmlElement("anonftp-permission")]
        public List<AnonFtpPermission> anonftpPermission;

        [PSAXmlElement("login-message")]
        public string loginMessage;
    }

    public class AnonFtpLimit : TextTypeEntity
    {
        /// <summary>
        /// The limit's text is passed to the TextTypeEntity base.
        /// </summary>
        public AnonFtpLimit(string Value)
            :
            base(Value)
        {
        }

        [PSAXml]
        public AnonFtpLimitNameTypeEntity name;
    }

    public class AnonFtpPermission : EmptyTypeEntity
    {
        [PSAXml]
        public AnonFtpPermissionNameTypeEntity name;
    }
}
