/*
 * Three string fields, null by default; only dnsTarget passes an element name to PSAXmlElement.
 */
namespace psadumpschema
{
    public sealed class UnityMobileSite
    {
        [PSAXmlElement("dns-target")]
        public string dnsTarget = null;

        [PSAXmlElement]
        public string key = null;

        [PSAXmlElement]
        public string prefix = null;
    }
}
