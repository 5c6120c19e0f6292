/*
 * Describes one extension in a dump. It holds tagged name, version, release and enabled values,
 * plus settings, config text, content and a list of path strings. Client keeps a list of these.
 */
using System.Collections.Generic;
using psadumpschema.Types;

namespace psadumpschema
{
    public sealed class Extension
    {
        public Extension()
        {
        }

        [PSAXml]
        public string name;
        [PSAXml]
        public string version;
        [PSAXml]
        public string release;
        [PSAXml]
        public CBoolean enabled;
        [PSAXmlContainerElement("settings", "setting", false)]
        public List<NameValueElement> settings;
        [PSAXmlElement]
        public string config;
        [PSAXmlElement]
        public Content content;
        [PSAXmlContainerElement("webspace-paths", "path", false)]
        public List<string> wespacePaths;
    }
}
