using psadumpschema.Types;

namespace psadumpschema
{
    /// <summary>
    /// An IP address with its type, both written as child elements.
    /// </summary>
    public class Ip
    {
        [PSAXmlElement("ip-type")]
        public IpTypeEntity ipType;

        [PSAXmlElement("ip-address")]
        public CIpAddress ipAddress;
    }
}
