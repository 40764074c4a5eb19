/*
 * Finds and creates folders for '/'-separated paths, turning any exception from the file system
 * calls into a false result instead of letting it escape.
 */
using System.IO;

namespace Sylania
{
    public static class DirectoryUtils
    {
        /// <summary>
        /// Only '/' counts as a separator. A path with no slash has no folder and returns "".
        /// </summary>
        public static string GetFileDirectory(string filename)
        {
            int index = filename.LastIndexOf('/');
            return index < 0 ? string.Empty : filename.Substring(0, index);
        }

        /// <summary>
        /// Creates the folder before the last '/'; a name with no slash creates nothing and returns
        /// true. "/file" gives an empty folder name, which Directory.CreateDirectory rejects, so
        /// the method returns false.
        /// </summary>
        public static bool CreateDirectoryForFile(string filename)
        {
            try
            {
                int index = filename.LastIndexOf('/');
                if (index >= 0)
                {
                    string dir = filename.Substring(0, index);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also makes any missing parent folders.
        /// </summary>
        public static bool CreateDirectory(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
