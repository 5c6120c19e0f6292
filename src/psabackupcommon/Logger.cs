// Stand-in for the maker's common library psabackupcommon, which is not to be had: only the
// member that this library calls.
using System.Diagnostics;

namespace psabackupcommon.Logger
{
    public static class Logger
    {
        /// <summary>
        /// Writes the message as a debug line through <see cref="Trace"/>.
        /// </summary>
        public static void Debug(string message)
        {
            Trace.WriteLine(message, "Debug");
        }
    }
}
