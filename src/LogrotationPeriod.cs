/*
 * Wraps the rotation period, written as a single period attribute.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class LogrotationPeriod
    {
        [PSAXml]
        public LogrotationPeriodTypeEntity period;
    }
}
