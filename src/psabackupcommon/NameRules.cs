// Stand-in for the maker's common library psabackupcommon, which is not to be had: only the
// member that this library calls.
using System.Text.RegularExpressions;

namespace psabackupcommon
{
    public static class NameRules
    {
        /// <summary>
        /// local@domain: one @, no white space, a non-empty local part and a domain of
        /// dot-separated labels of letters, digits and hyphens.
        /// </summary>
        private static readonly Regex emailName = new Regex(@"^[^@\s]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\z");

        public static bool IsCorrectEmailName(string name)
        {
            return emailName.IsMatch(name);
        }
    }
}
