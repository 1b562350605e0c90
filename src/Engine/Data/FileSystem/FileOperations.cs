using System;
using System.Collections.Generic;
using System.IO;
using DorneRix.Akin.Engine.AutomatedScan;

namespace DorneRix.Akin.Engine.Data.FileSystem
{
    public static class FileOperations
    {
        /// <summary>
        /// Checks a folder chosen for scanning: it must be given, exist and, with checkAccess, be
        /// readable; a whole drive is accepted with a warning. The messages for the user are
        /// collected only when interactive.
        /// </summary>
        public static DirectoryValidationResult ValidateSelectedDirectory(string path, bool interactive, bool checkAccess)
        {
            DirectoryValidationResult result = new DirectoryValidationResult();
            string message = null;
            if (string.IsNullOrEmpty(path))
            {
                message = "No directory was selected.";
            }
            else if (!Directory.Exists(path))
            {
                message = "The directory '" + path + "' does not exist.";
            }
            else
            {
                try
                {
                    if (checkAccess)
                    {
                        Directory.GetFileSystemEntries(path);
                    }

                    result.IsValid = true;
                    string fullPath = Path.GetFullPath(path);
                    if (string.Equals(fullPath, Path.GetPathRoot(fullPath), StringComparison.OrdinalIgnoreCase))
                    {
                        message = "The directory '" + path + "' is a whole drive. Scanning it can take a long time.";
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    message = "AKIN is not allowed to read the directory '" + path + "'.";
                }
            }

            if (interactive && message != null)
            {
                result.ValidationMessages.Add(message);
            }

            return result;
        }

        /// <summary>
        /// The watchers of the scan folders: slots 0-4 the My Documents group, 5-8 the optional folders 6-9.
        /// </summary>
        public static FileSystemWatcher[] FileDirWatchers = new FileSystemWatcher[10];

        /// <summary>
        /// Watches the folder and its sub-folders in the slot (a watcher of another folder there is
        /// replaced): new, renamed and changed files and folders go to the scan manager, which scans them.
        /// </summary>
        public static void StartFileSystemWatcher(string path, int slot)
        {
            FileSystemWatcher watcher = FileDirWatchers[slot];
            if (watcher != null && !string.Equals(watcher.Path, path, StringComparison.OrdinalIgnoreCase))
            {
                watcher.Dispose();
                watcher = null;
            }

            if (watcher == null)
            {
                watcher = new FileSystemWatcher(path) { IncludeSubdirectories = true, NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite };
                watcher.Created += FileDirWatcherChanged;
                watcher.Changed += FileDirWatcherChanged;
                watcher.Renamed += FileDirWatcherChanged;
                FileDirWatchers[slot] = watcher;
            }

            watcher.EnableRaisingEvents = true;
        }

        private static void FileDirWatcherChanged(object sender, FileSystemEventArgs e)
        {
            // A folder's own change (a file in it changed) is not scanned: the file's event comes too.
            if (e.ChangeType != WatcherChangeTypes.Changed || File.Exists(e.FullPath))
            {
                ScanManager.Instance.AddFileSystemChange(((FileSystemWatcher)sender).Path, e.FullPath);
            }
        }

        /// <summary>
        /// True when the path starts with the letter of a mapped network drive.
        /// </summary>
        public static bool IsNetworkDrive(string path)
        {
            if (string.IsNullOrEmpty(path) || path.Length < 2 || path[1] != ':' || !char.IsLetter(path[0]))
            {
                return false;
            }

            return new DriveInfo(path.Substring(0, 1)).DriveType == DriveType.Network;
        }

        /// <summary>
        /// Replaces the content of the file (created when missing) with the lines, one a line.
        /// </summary>
        public static void OverwriteTextLinesToFile(string path, IEnumerable<string> lines)
        {
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// The lines of the file.
        /// </summary>
        public static ICollection<string> ReadAllLinesFromFile(string path)
        {
            return File.ReadAllLines(path);
        }

        public static HashSet<string> FilesAlreadyAddedHashSet { get; set; }

        public static List<string> FuzzyContentDirs { get; set; }
    }
}
