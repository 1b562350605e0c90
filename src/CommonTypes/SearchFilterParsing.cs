using System;
using System.Collections.Generic;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.CommonTypes
{
    /// <summary>
    ///   Reads the filter and relevance parts typed in the search text. The parts are words of the text:
    ///   "type:Email,Person" keeps only objects of those information types and "-type:Event" leaves
    ///   them out (names as in the InfoTypesMap, any case); "ext:pdf,docx" keeps only files of those
    ///   extensions and "-ext:tmp" leaves them out; "#word" asks for objects tagged with the keyword;
    ///   "from:" and "to:" ask for e-mails received from or sent to what follows (the rest of the word
    ///   after the colon stays in the search text). Every other word is search text.
    /// </summary>
    public static class SearchFilterParsing
    {
        /// <summary>
        ///   Splits the typed text into the plain search text, the include and exclude filters (null
        ///   when not typed), the keywords (upper case) and the e-mail specifier ("From" or "To",
        ///   matched as "[From:" or "[To:" in an e-mail's value). Text without any part is returned as typed.
        ///   When only keywords and filters were typed, the keywords are the search text.
        /// </summary>
        public static SearchFilterRelevanceParsed ParseSearchTextFilterAndRelevantPartsFromSearchString(string searchText, InfoTypesMap map)
        {
            SearchFilterRelevanceParsed parsed = new SearchFilterRelevanceParsed();
            parsed.SearchText = searchText;
            parsed.RelevantKeyWords = new List<string>();
            if (string.IsNullOrEmpty(searchText))
            {
                return parsed;
            }

            InformationTypesSpecification includeTypes = null;
            InformationTypesSpecification excludeTypes = null;
            string includeExtensions = null;
            string excludeExtensions = null;
            List<string> textWords = new List<string>();
            List<string> keyWords = new List<string>();
            bool partFound = false;

            foreach (string word in searchText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                bool exclude = word.Length > 1 && word[0] == '-';
                string part = exclude ? word.Substring(1) : word;
                int colon = part.IndexOf(':');
                string key = colon > 0 ? part.Substring(0, colon).ToUpperInvariant() : null;
                string value = colon > 0 ? part.Substring(colon + 1) : null;

                if (key == "TYPE")
                {
                    InformationTypesSpecification types = exclude ? (excludeTypes = excludeTypes ?? new InformationTypesSpecification(map))
                        : (includeTypes = includeTypes ?? new InformationTypesSpecification(map));
                    foreach (string name in value.Split(','))
                    {
                        foreach (InformationType type in map.Types)
                        {
                            if (string.Equals(type.Name, name.Trim(), StringComparison.OrdinalIgnoreCase))
                            {
                                types.SetType(type);
                            }
                        }
                    }
                }
                else if (key == "EXT")
                {
                    string extensions = exclude ? excludeExtensions : includeExtensions;
                    foreach (string extension in value.Split(','))
                    {
                        string normalized = extension.Trim().TrimStart('.').ToUpperInvariant();
                        if (normalized.Length > 0)
                        {
                            extensions += normalized + ",";
                        }
                    }
                    if (exclude)
                    {
                        excludeExtensions = extensions;
                    }
                    else
                    {
                        includeExtensions = extensions;
                    }
                }
                else if (!exclude && (key == "FROM" || key == "TO"))
                {
                    parsed.EmailReceivedOrSentSpecifier = key == "FROM" ? "From" : "To";
                    if (value.Length > 0)
                    {
                        textWords.Add(value);
                    }
                }
                else if (word.Length > 1 && word[0] == '#')
                {
                    keyWords.Add(word.Substring(1));
                    parsed.RelevantKeyWords.Add(word.Substring(1).ToUpperInvariant());
                }
                else
                {
                    textWords.Add(word);
                    continue;
                }
                partFound = true;
            }

            if (!partFound)
            {
                return parsed;
            }

            parsed.SearchText = string.Join(" ", textWords.Count > 0 ? textWords : keyWords);
            if (includeTypes != null || includeExtensions != null)
            {
                parsed.IncludeFilter = new SearchFilter(includeTypes ?? new InformationTypesSpecification(map), includeExtensions, map);
            }
            if (excludeTypes != null || excludeExtensions != null)
            {
                parsed.ExcludeFilter = new SearchFilter(excludeTypes ?? new InformationTypesSpecification(map), excludeExtensions, map);
            }
            return parsed;
        }
    }
}
