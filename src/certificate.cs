/*
 * Holds one certificate: its name, default flag, certificate data, signing request, CA certificate
 * and private key text.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class Certificate
    {
        public Certificate()
        {
        }

        /// <summary>
        /// id carries no PSA tag, unlike every other field here.
        /// </summary>
        public string id;

        [PSAXml]
        public string name;

        [PSAXml("default")]
        public CBoolean Default;

        [PSAXmlElement("certificate-data")]
        public string certificateData;

        [PSAXmlElement("signing-request")]
        public string signingRequest;

        [PSAXmlElement("ca-certificate")]
        public string caCertificate;

        [PSAXmlElement("private-key")]
        public string privateKey;
    }
}
