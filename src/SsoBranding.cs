/*
 * Data holders for SSO branding: a list of records, each pairing an idp URL with an HTTP request
 * domain.
 */
using System.Collections.Generic;
using psacommon;
using psadumpschema.Types;

namespace psadumpschema
{
    public class SsoBranding
    {
        /// <summary>
        /// A list, so several branding records can be held at once.
        /// </summary>
        [PSAXmlElement]
        public List<SsoBrandingRecord> record;
    }

    public class SsoBrandingRecord
    {
        [PSAXmlElement("idp-url")]
        public string idpUrl;

        [PSAXmlElement("http-request-domain")]
        public string httpRequestDomain;
    }
}
