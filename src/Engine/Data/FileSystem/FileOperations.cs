using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.Engine.Data.FileSystem
{
    public static class FileOperations
    {
        public static DirectoryValidationResult ValidateSelectedDirectory(string path, bool interactive, bool b3)
        {
            throw new NotImplementedException();
        }

        public static FileSystemWatcher[] FileDirWatchers = new FileSystemWatcher[10];

        public static void StartFileSystemWatcher(string path, int slot)
        {
            throw new NotImplementedException();
        }

        public static bool IsNetworkDrive(string path)
        {
            throw new NotImplementedException();
        }

        public static void OverwriteTextLinesToFile(string path, IEnumerable<string> lines)
        {
            throw new NotImplementedException();
        }

        public static ICollection<string> ReadAllLinesFromFile(string path)
        {
            throw new NotImplementedException();
        }

        public static HashSet<string> FilesAlreadyAddedHashSet { get; set; }

        public static List<string> FuzzyContentDirs { get; set; }
    }
}
