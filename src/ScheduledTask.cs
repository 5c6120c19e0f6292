/*
 * Records one scheduled task: the system user it runs as, its active flag, PHP handler, command
 * and arguments, notification and timing. AdminPreferences keeps a list of these under
 * scheduled-tasks.
 */
using psadumpschema.Types;

namespace psadumpschema
{
    public class ScheduledTask
    {
        [PSAXml("sys-user-login")]
        public string sysUserLogin;
        [PSAXml("is-active")]
        public CBoolean isActive;
        [PSAXml]
        public string type;
        [PSAXml("php-handler-id")]
        public string phpHandlerId;
        [PSAXml("php-handler-type")]
        public string phpHandlerType;
        [PSAXml("php-version")]
        public string phpVersion;
        [PSAXml]
        public string command;
        [PSAXml]
        public string arguments;
        [PSAXml]
        public string description;
        [PSAXml]
        public string notify;
        [PSAXml("email-type")]
        public string emailType;
        [PSAXml]
        public string email;
        /// <summary>
        /// The five timing fields are strings, so no numeric range is enforced here; only period is
        /// numeric, and as a uint it cannot be negative.
        /// </summary>
        [PSAXml]
        public string minute;
        [PSAXml]
        public string hour;
        [PSAXml("day-of-month")]
        public string dayOfMonth;
        [PSAXml]
        public string month;
        [PSAXml("day-of-week")]
        public string dayOfWeek;
        [PSAXml]
        public uint period;
    }
}
