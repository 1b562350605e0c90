using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.WCFSharedContracts;
using Microsoft.Data.Sqlite;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   The browsers' favourites: Internet Explorer's .url files, Chrome's Bookmarks file and
    ///   Firefox's places.sqlite, each favourite an item (its address as its path) under the Web
    ///   topic, added once.
    /// </summary>
    public partial class ScanManager
    {
        private const uint WebTopicId = 8;

        private static bool IsUnix
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
        }

        private static string HomeFolder
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile); }
        }

        /// <summary>
        ///   Chrome's bookmarks of its default profile: ~/.config/google-chrome/Default/Bookmarks, or
        ///   under the local application data on Windows.
        /// </summary>
        internal static string ChromeBookmarksPath
        {
            get
            {
                return IsUnix ? Path.Combine(HomeFolder, ".config", "google-chrome", "Default", "Bookmarks")
                              : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google", "Chrome", "User Data", "Default", "Bookmarks");
            }
        }

        /// <summary>
        ///   The folder of Firefox's profiles: ~/.mozilla/firefox, or under the application data on Windows.
        /// </summary>
        internal static string FirefoxProfilesPath
        {
            get
            {
                return IsUnix ? Path.Combine(HomeFolder, ".mozilla", "firefox")
                              : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox", "Profiles");
            }
        }

        /// <summary>
        ///   The .url files of the favourites folder and its sub-folders; nothing when there is no such folder.
        /// </summary>
        private void ScanIEFavorites(string folder, ScanRun run)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Where(f => f.EndsWith(".url", StringComparison.OrdinalIgnoreCase)))
            {
                string address = File.ReadAllLines(file).Where(l => l.StartsWith("URL=", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(4).Trim()).FirstOrDefault();
                AddWebFavorite(Path.GetFileNameWithoutExtension(file), address, run);
            }
        }

        /// <summary>
        ///   The bookmarks of Chrome's bookmark bar, other and mobile folders; nothing when Chrome has no
        ///   bookmarks file.
        /// </summary>
        private void ScanChromeBookmarks(ScanRun run)
        {
            string path = ChromeBookmarksPath;
            if (!File.Exists(path))
            {
                return;
            }

            ChromeBookmarksFile bookmarks;
            using (FileStream stream = File.OpenRead(path))
            {
                bookmarks = (ChromeBookmarksFile)new DataContractJsonSerializer(typeof(ChromeBookmarksFile)).ReadObject(stream);
            }

            Stack<ChromeBookmark> pending = new Stack<ChromeBookmark>();
            if (bookmarks.Roots != null)
            {
                foreach (ChromeBookmark root in new[] { bookmarks.Roots.Synced, bookmarks.Roots.Other, bookmarks.Roots.BookmarkBar }.Where(r => r != null))
                {
                    pending.Push(root);
                }
            }
            while (pending.Count > 0)
            {
                ChromeBookmark bookmark = pending.Pop();
                if (bookmark.Type == "url")
                {
                    AddWebFavorite(bookmark.Name, bookmark.Url, run);
                }
                foreach (ChromeBookmark child in Enumerable.Reverse(bookmark.Children ?? new List<ChromeBookmark>()))
                {
                    pending.Push(child);
                }
            }
        }

        /// <summary>
        ///   The bookmarks of every Firefox profile, read from a copy of its places.sqlite (Firefox
        ///   keeps the file locked while it runs); nothing when Firefox has no profile.
        /// </summary>
        private void ScanFirefoxBookmarks(ScanRun run)
        {
            string profiles = FirefoxProfilesPath;
            if (!Directory.Exists(profiles))
            {
                return;
            }

            foreach (string places in Directory.GetDirectories(profiles).Select(p => Path.Combine(p, "places.sqlite")).Where(File.Exists))
            {
                string copy = Path.Combine(Path.GetTempPath(), "AkinPlaces" + Guid.NewGuid().ToString("N") + ".sqlite");
                try
                {
                    File.Copy(places, copy);
                    if (File.Exists(places + "-wal"))
                    {
                        File.Copy(places + "-wal", copy + "-wal");
                    }

                    List<KeyValuePair<string, string>> found = new List<KeyValuePair<string, string>>();
                    using (SqliteConnection connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = copy, Pooling = false }.ToString()))
                    {
                        connection.Open();
                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "SELECT b.title, p.url FROM moz_bookmarks b JOIN moz_places p ON p.id = b.fk WHERE b.type = $type ORDER BY b.id";
                            command.Parameters.AddWithValue("$type", 1);
                            using (SqliteDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    found.Add(new KeyValuePair<string, string>(reader.IsDBNull(0) ? null : reader.GetString(0), reader.GetString(1)));
                                }
                            }
                        }
                    }

                    foreach (KeyValuePair<string, string> bookmark in found.Where(b => !b.Value.StartsWith("place:", StringComparison.OrdinalIgnoreCase)))
                    {
                        AddWebFavorite(bookmark.Key, bookmark.Value, run);
                    }
                }
                finally
                {
                    File.Delete(copy);
                    File.Delete(copy + "-wal");
                }
            }
        }

        /// <summary>
        ///   Adds the favourite (named by its title, else its address) under the Web topic unless its
        ///   address was added before; one without an address is left out.
        /// </summary>
        private void AddWebFavorite(string name, string address, ScanRun run)
        {
            Checkpoint(run.Cancel);
            HashSet<string> added = Data.FileSystem.FileOperations.FilesAlreadyAddedHashSet;
            if (string.IsNullOrEmpty(address) || added.Contains(address))
            {
                return;
            }

            if (DataManager.Instance.GetItemBasedOnFilePath(address, false, false) == null)
            {
                InfoObjectAkin favorite = new InfoObjectAkin(0, string.IsNullOrEmpty(name) ? address : name, address, null, string.Empty, InfoObjectTypes.WebFavorite);
                InfoObjectAkin web = DataManager.Instance.GetTopicById(WebTopicId, 0, 0, false, false, false);
                if (web != null)
                {
                    favorite.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, favorite, web, null, false, false, web.ContextRelationId));
                }
                DataManager.Instance.AddInfoObject(favorite);
                run.ItemsAdded++;
                run.Changed = true;
            }
            added.Add(address);
        }

        [DataContract]
        private class ChromeBookmarksFile
        {
            [DataMember(Name = "roots")]
            public ChromeBookmarkRoots Roots { get; set; }
        }

        [DataContract]
        private class ChromeBookmarkRoots
        {
            [DataMember(Name = "bookmark_bar")]
            public ChromeBookmark BookmarkBar { get; set; }

            [DataMember(Name = "other")]
            public ChromeBookmark Other { get; set; }

            [DataMember(Name = "synced")]
            public ChromeBookmark Synced { get; set; }
        }

        [DataContract]
        private class ChromeBookmark
        {
            [DataMember(Name = "type")]
            public string Type { get; set; }

            [DataMember(Name = "name")]
            public string Name { get; set; }

            [DataMember(Name = "url")]
            public string Url { get; set; }

            [DataMember(Name = "children")]
            public List<ChromeBookmark> Children { get; set; }
        }
    }
}
