/*
 * Declares a pool class wrapping a list of license records, and the record class whose fields each
 * carry a PSAXmlElement name; every field starts null.
 */
using System.Collections.Generic;

namespace psadumpschema
{
    public class SAppLicensesPool
    {
        [PSAXmlElement("sapp-license")]
        public List<SAppLicense> sappLicense = null;
    }

    public class SAppLicense
    {
        [PSAXmlElement("aps-registry-id")]
        public Types.ApsRegistryId apsRegistryId = null;

        [PSAXmlElement("key-number")]
        public string keyNumber = null;

        [PSAXmlElement("license-type")]
        public string licenseType = null;

        [PSAXmlElement("license-text")]
        public string licenseText = null;

        [PSAXmlElement("activation-code")]
        public string activationCode = null;

        [PSAXmlElement("use-stub")]
        public Types.CBoolean useStub = null;
    }
}
