using System.Runtime.InteropServices;
using System.Text;

namespace DorneRix.Akin.Engine.Data.FileSystem
{
    /// <summary>
    /// Turns a path on a mapped network drive letter into the \\server\share path behind it.
    /// </summary>
    public static class MappedDriveResolver
    {
        private const int NoError = 0;

        /// <summary>
        /// The UNC form of a path on a mapped drive (X:\dir becomes \\server\share\dir); any other
        /// path, or a drive whose connection cannot be read, is returned as it is.
        /// </summary>
        public static string ResolveToUNC(string path)
        {
            if (string.IsNullOrEmpty(path) || path.Length < 2 || path[1] != ':' || !char.IsLetter(path[0]))
            {
                return path;
            }

            StringBuilder remoteName = new StringBuilder(512);
            int length = remoteName.Capacity;
            if (WNetGetConnection(path.Substring(0, 2), remoteName, ref length) != NoError)
            {
                return path;
            }

            return remoteName.ToString().TrimEnd('\\') + path.Substring(2);
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);
    }
}
