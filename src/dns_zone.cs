/*
 * Models a DNS zone: contact email, zone type, serial format, parent sync flag and status, plus
 * lists of zone parameters and records. Parameters pair a typed name and unit with a string value.
 * Records hold a typed record type along with src, dst and opt strings.
 */
using psadumpschema;
using psadumpschema.Types;
using System.Collections.Generic;

namespace psadumpschema
{
    public class DnsZone
    {
        public DnsZone()
            :
            base()
        {
        }

        [PSAXml]
        public CEmail email;

        [PSAXml]
        public DnsZoneTypeEntity type;

        [PSAXml("serial-format")]
        public DnsZoneSertialFormatEntity serialFormat;

        [PSAXml("sync-with-parent")]
        public CBoolean syncWithParent;

        [PSAXml("external-id")]
        public string externalId;
                
        /// <summary>
        /// Both the field and its tag use the camel-case rnameType, unlike the hyphenated tags
        /// around it.
        /// </summary>
        [PSAXml("rnameType")]
        public string rnameType;
                
        [PSAXmlElement]
        public Status status;

        [PSAXmlElement("dns-zone-param")]
        public List<DnsZoneParam> dnsZoneParam;

        [PSAXmlElement]
        public List<DnsRec> dnsrec;
    }

    public class DnsZoneParam
    {
        public DnsZoneParam()
            :
            base()
        {
        }

        [PSAXml]
        public DnsZoneParamNameEntity name;

        [PSAXml]
        public DnsZoneParamUnitEntity unit;

        /// <summary>
        /// value is a plain string; its unit is kept in the separate unit field.
        /// </summary>
        [PSAXml]
        public string value;
    }

    public class DnsRec
    {
        public DnsRec()
            :
            base()
        {
        }

        [PSAXml]
        public DnsRecTypeEntity type;

        [PSAXml]
        public string src;

        [PSAXml]
        public string dst;

        [PSAXml]
        public string opt;

        [PSAXml("external-id")]
        public string externalId;
    }
}
