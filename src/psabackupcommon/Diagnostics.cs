// Stand-in for the maker's common library psabackupcommon, which is not to be had: only the
// member that this library calls.
using System;

namespace psabackupcommon
{
    public static class Diagnostics
    {
        /// <summary>
        /// Throws <see cref="InvalidOperationException"/> with the message when the condition is
        /// false.
        /// </summary>
        public static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }
}
