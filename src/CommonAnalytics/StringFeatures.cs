namespace DorneRix.Akin.CommonAnalytics
{
    /// <summary>
    ///   Simple measures of strings.
    /// </summary>
    public static class StringFeatures
    {
        /// <summary>
        ///   The depth of a path: the count of its separators, '\' or, where that is the separator, '/'.
        /// </summary>
        public static int GetCountOfBackSlashesInPath(string path)
        {
            int count = 0;
            if (path != null)
            {
                foreach (char c in path)
                {
                    if (c == '\\' || c == '/')
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
