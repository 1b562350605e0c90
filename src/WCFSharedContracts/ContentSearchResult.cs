namespace DorneRix.Akin.WCFSharedContracts
{
    /// <summary>
    /// One row of a desktop (Windows Search) content search.
    /// </summary>
    public class ContentSearchResult
    {
        /// <summary>
        /// Creates an empty row.
        /// </summary>
        public ContentSearchResult()
        {
        }

        /// <summary>
        /// Item type text of the row.
        /// </summary>
        public string ItemType { get; set; }

        /// <summary>
        /// Display path of the item.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Address of the item (a mail-store URL for mail items).
        /// </summary>
        public string URL { get; set; }
    }
}
