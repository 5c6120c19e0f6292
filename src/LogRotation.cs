/*
 * Log rotation settings. The file count, compression, email and enabled flags serialize as
 * attributes, while the period and maximum size become logrotation-period and logrotation-maxsize
 * child elements.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class LogRotation
    {
        [PSAXml("max-number-of-logfiles")]
        public string maxNumberOfLogfiles;

        [PSAXml]
        public CBoolean compress;

        [PSAXml]
        public CEmail email;

        [PSAXml]
        public CBoolean enabled;

        [PSAXmlElement("logrotation-period")]
        public LogrotationPeriod logrotationPeriod;

        [PSAXmlElement("logrotation-maxsize")]
        public string logrotationMaxsize;
    }
}
