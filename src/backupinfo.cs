/*
 * Models the dump's metadata: a description, OS, host and control panel descriptions, the server
 * id, dump markers and a list of related dumps. The control panel part adds directories and an
 * embedded list of services, each with a name and an availability flag. DumpInfo can be cloned.
 */
using System.Collections.Generic;
using System;
using psadumpschema;
using psadumpschema.Types;

namespace psadumpschema
{
    // dump metainfo
    public class DumpInfo : ICloneable
    {
        [PSAXmlElement]
        public string description;

        [PSAXmlElement("os-description")]
        public OsDescription OsDescription;

        [PSAXmlElement("host-description")]
        public HostDescription HostDescription;

        [PSAXmlElement("cp-description")]
        public CpDescription CpDescription;

        [PSAXmlElement("server-id")]
        public string serverId;

        [PSAXmlElement("dump-marker")]
        public List<string> DumpMarker;

        [PSAXmlContainerElement("related-dumps", "related-dump", false)]
        public List<RelatedDump> RelatedDumps;

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares its lists and description
        /// objects; adding a related dump to one shows up in the other.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class OsDescription
    {
        [PSAXml]
        public OsDescriptionEntity type;

        [PSAXml]
        public string version;
    }

    public class HostDescription
    {
        [PSAXml("netbios-name")]
        public string NetbiosName;
    }

    public class CpDescription
    {
        [PSAXml]
        public string type;

        [PSAXml("db-version")]
        public string DbVersion;

        [PSAXml]
        public string version;

        [PSAXmlElement("directories")]
        public Directories Directories;

        /// <summary>
        /// Unlike the other fields, services is an IEmbeddedElement wrapping the list, and it is
        /// tagged PSAEmbeddedElement rather than PSAXmlElement.
        /// </summary>
        [PSAEmbeddedElement("services")]
        public IEmbeddedElement<List<Service>> services;
    }

    public class Directories
    {
        [PSAXml]
        public string vhosts;

        [PSAXml("product_data")]
        public string ProductData;

        [PSAXml("product_root")]
        public string ProductRoot;
    }

    public class RelatedDump : TextTypeEntity
    {
        public RelatedDump(string Value)
            :
            base(Value)
        {
        }
    }

    public class Service
    {
        [PSAXml]
        public string name;

        [PSAXml]
        public CBoolean available;
    }
}
