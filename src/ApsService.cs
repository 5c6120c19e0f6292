/*
 * Holds two ApsRegistryId fields, each tagged with a PSAXmlElement name; both stay null until
 * assigned.
 */
namespace psadumpschema
{
    public sealed class ApsService
    {
        [PSAXmlElement("application-registry-id")]
        public Types.ApsRegistryId applicationRegistryId = null;

        [PSAXmlElement("resource-registry-id")]
        public Types.ApsRegistryId resourceregistryId = null;
    }
}
