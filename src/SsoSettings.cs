/*
 * Plain data holder for SSO settings: an enabled flag, server, relay, application and idp
 * identifiers, two certificates, and the nested branding records from SsoBranding.
 */
using psacommon;
using psadumpschema.Types;

namespace psadumpschema
{
    public class SsoSettings
    {
        /// <summary>
        /// Marked PSAXml rather than PSAXmlElement, unlike every other field here, and typed
        /// CBoolean instead of bool.
        /// </summary>
        [PSAXml]
        public CBoolean enabled;

        [PSAXmlElement("sso-server")]
        public string ssoServer;

        [PSAXmlElement("sso-relay")]
        public string ssoRelay;

        [PSAXmlElement("sso-application-id")]
        public string ssoApplicationId;

        [PSAXmlElement("sso-idp-api-version")]
        public string ssoIdpApiVersion;

        [PSAXmlElement("sso-idp-id")]
        public string ssoIdpId;

        [PSAXmlElement("sso-certificate")]
        public string ssoCertificate;

        [PSAXmlElement("sso-idp-cert")]
        public string ssoIdpCert;

        [PSAXmlElement("sso-branding")]
        public SsoBranding ssoBranding;
    }
}
