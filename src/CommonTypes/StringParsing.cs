namespace DorneRix.Akin.CommonTypes
{
    /// <summary>
    ///   Splits file, folder and context paths; both '\' and '/' count as separators.
    /// </summary>
    public static class StringParsing
    {
        private static readonly char[] separators = { '\\', '/' };

        /// <summary>
        ///   The path without its last element, e.g. "C:\Users\ann" gives "C:\Users"; a path with no
        ///   separator gives an empty string.
        /// </summary>
        public static string ParseParentDirectoryFromFileOrDirPath(string path)
        {
            string trimmed = path.TrimEnd(separators);
            int last = trimmed.LastIndexOfAny(separators);
            if (last < 0)
            {
                return string.Empty;
            }
            // The root keeps its separator, so "/home" gives "/".
            return last == 0 ? trimmed.Substring(0, 1) : trimmed.Substring(0, last);
        }

        /// <summary>
        ///   The last element of a path, e.g. "Topics\Work\Plan.doc" gives "Plan.doc".
        /// </summary>
        public static string ParseLastElementNameFromFileOrContextPath(string path)
        {
            string trimmed = path.TrimEnd(separators);
            return trimmed.Substring(trimmed.LastIndexOfAny(separators) + 1);
        }
    }
}
