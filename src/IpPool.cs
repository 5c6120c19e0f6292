/*
 * Pool of IPs; each entry serializes as its own ip element with no wrapper.
 */
using System.Collections.Generic;

namespace psadumpschema
{
    public class IpPool
    {
        [PSAXmlElement]
        public List<Ip> ip;
    }
}
