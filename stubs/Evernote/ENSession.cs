// Stand-in for Evernote (the note service the program reads through the Evernote SDK's shared session),
// which cannot be reached from here: it serves the notes of an export folder instead of an account. The
// folder is the appSetting "EvernoteExportFolder" of the program's configuration (relative to the home
// folder, or a full path); in it each .enex file (Evernote's export format) holds notes and each .txt file
// is one note, titled by its file name.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace EvernoteSDK
{
    /// <summary>
    ///   The session with the user's Evernote account.
    /// </summary>
    public class ENSession
    {
        private readonly string exportFolder;

        private List<ENNote> notes;

        private ENSession(string exportFolder)
        {
            this.exportFolder = exportFolder;
        }

        /// <summary>
        ///   The session of the configured account (export folder).
        /// </summary>
        public static ENSession SharedSession
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["EvernoteExportFolder"] ?? string.Empty;
                return new ENSession(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), folder));
            }
        }

        /// <summary>
        ///   True when the account can be reached (the export folder exists).
        /// </summary>
        public bool IsAuthenticated
        {
            get { return Directory.Exists(this.exportFolder); }
        }

        /// <summary>
        ///   The notes of the account, by file name and order in the file; at most maxResults (0: all).
        /// </summary>
        public List<ENSessionFindNotesResult> FindNotes(int maxResults)
        {
            this.notes = this.ReadNotes().ToList();
            IEnumerable<ENSessionFindNotesResult> found = this.notes.Select(n => new ENSessionFindNotesResult { Title = n.Title, NoteRef = n.NoteRef });
            return (maxResults > 0 ? found.Take(maxResults) : found).ToList();
        }

        /// <summary>
        ///   A note found by FindNotes, with its content.
        /// </summary>
        public ENNote DownloadNote(ENNoteRef noteRef)
        {
            return this.notes.First(n => n.NoteRef.Guid == noteRef.Guid);
        }

        private IEnumerable<ENNote> ReadNotes()
        {
            foreach (string file in Directory.GetFiles(this.exportFolder).OrderBy(f => f, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(file);
                if (name.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                {
                    yield return new ENNote(name, Path.GetFileNameWithoutExtension(name), File.ReadAllText(file));
                }
                else if (name.EndsWith(".enex", StringComparison.OrdinalIgnoreCase))
                {
                    int index = 0;
                    foreach (XElement note in XDocument.Load(file).Root.Elements("note"))
                    {
                        // The content is the note's ENML (XHTML) document; its text is what the tags enclose.
                        string enml = (string)note.Element("content") ?? string.Empty;
                        string text = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(enml, @"<\?.*?\?>|<!DOCTYPE[^>]*>", string.Empty), "<[^>]+>", " "));
                        yield return new ENNote(name + "#" + index++, (string)note.Element("title"), Regex.Replace(text, @"\s+", " ").Trim());
                    }
                }
            }
        }
    }

    /// <summary>
    ///   A note found in the account.
    /// </summary>
    public class ENSessionFindNotesResult
    {
        public string Title { get; set; }

        public ENNoteRef NoteRef { get; set; }
    }

    /// <summary>
    ///   The reference of a note: its guid.
    /// </summary>
    public class ENNoteRef
    {
        public string Guid { get; set; }
    }

    /// <summary>
    ///   A note with its content as plain text.
    /// </summary>
    public class ENNote
    {
        internal ENNote(string source, string title, string textContent)
        {
            // A note keeps the same guid for the same place in the export folder.
            using (MD5 md5 = MD5.Create())
            {
                this.NoteRef = new ENNoteRef { Guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(source))).ToString() };
            }
            this.Title = title;
            this.TextContent = textContent;
        }

        public string Title { get; private set; }

        public string TextContent { get; private set; }

        internal ENNoteRef NoteRef { get; private set; }
    }
}
