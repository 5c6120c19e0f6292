/*
 * Data holders for a Tomcat section: domain service properties plus a list of web apps, each with
 * a name, content and status.
 */
using System.Collections.Generic;
using psacommon;
using psadumpschema.Types;

namespace psadumpschema
{
    public class Tomcat
    {
        [PSAXmlElement]
        public DomainServiceProperties properties;

        [PSAXmlElement]
        public List<WebApp> webapp;
    }

    public class WebApp
    {
        /// <summary>
        /// Marked PSAXml, unlike content and status, which use PSAXmlElement.
        /// </summary>
        [PSAXml]
        public string name;

        [PSAXmlElement]
        public Content content;

        [PSAXmlElement]
        public Status status;
    }
}
