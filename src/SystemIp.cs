/*
 * Server IP entry: certificate and ftps attributes, with the address, netmask and interface as ip,
 * ip-netmask and ip-interface child elements.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class SystemIp
    {
        [PSAXml]
        public string certificate;

        [PSAXml]
        public CBoolean ftps;

        [PSAXmlElement]
        public Ip ip;

        [PSAXmlElement("ip-netmask")]
        public string ipNetmask;

        [PSAXmlElement("ip-interface")]
        public string ipInterface;
    }
}
