using System.Collections.Generic;

namespace DorneRix.Akin.CommonAnalytics
{
    /// <summary>
    ///   Builds strings out of parts.
    /// </summary>
    public static class StringComposition
    {
        /// <summary>
        ///   Joins the non-empty tokens into one search string, separated by single spaces.
        /// </summary>
        public static string ComposeStringFromTokens(List<string> tokens)
        {
            return string.Join(" ", tokens.FindAll(t => !string.IsNullOrWhiteSpace(t)).ConvertAll(t => t.Trim()));
        }
    }
}
