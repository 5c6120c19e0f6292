// Stand-in for the maker's common library psabackupcommon, which is not to be had: only the
// member that this library calls.
using System;
using System.IO;

namespace psabackupcommon
{
    public static class FileUtils
    {
        /// <summary>
        /// Deletes the file; returns false instead of throwing when it cannot.
        /// </summary>
        public static bool TryDeleteFile(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
