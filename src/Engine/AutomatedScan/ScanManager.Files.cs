using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.CommonTypes.Settings;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.SearchIndexes;
using DorneRix.Akin.WCFSharedContracts;
using Sheet = DocumentFormat.OpenXml.Spreadsheet;
using Word = DocumentFormat.OpenXml.Wordprocessing;

namespace DorneRix.Akin.Engine.AutomatedScan
{
    /// <summary>
    ///   The file-system source: a scanned folder becomes a topic (under the Files topic), each
    ///   sub-folder a sub-topic and each file an item, found again by their paths; a file is added
    ///   once (Data.FileSystem.FileOperations.FilesAlreadyAddedHashSet). The content of text files, of the extra text
    ///   extensions and of Word and Excel documents goes into the content index.
    /// </summary>
    public partial class ScanManager
    {
        private const uint FilesTopicId = 1;

        /// <summary>
        ///   The folder of the test files in the data folder (see DataManager.ResetFileScanDirectories).
        /// </summary>
        private const string TestFilesDirectoryName = "TestFiles";

        /// <summary>
        ///   The folders of the job: the test-files folder with UseTestFiles, else the folders listed,
        ///   each once.
        /// </summary>
        private static List<string> FoldersToScan(ScanSettings settings)
        {
            if (settings.UseTestFiles)
            {
                return new List<string> { NormalizeFolder(Path.Combine(GlobalsAkin.AkinDataDirectoryPath, TestFilesDirectoryName)) };
            }

            return (settings.FileScanDirectories ?? new List<string>()).Where(f => !string.IsNullOrEmpty(f)).Select(NormalizeFolder).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        ///   True when the content of the folder's files is indexed: with test files when any content
        ///   folder is listed, else when the folder is listed among the content folders.
        /// </summary>
        private static bool IsContentFolder(ScanSettings settings, string folder)
        {
            ICollection<string> contentFolders = settings.FileScanContentDirectories ?? new List<string>();
            return settings.UseTestFiles ? contentFolders.Count > 0 : contentFolders.Any(c => !string.IsNullOrEmpty(c) && NormalizeFolder(c).Equals(folder, StringComparison.OrdinalIgnoreCase));
        }

        private static string NormalizeFolder(string folder)
        {
            string full = Path.GetFullPath(UnifySeparators(folder));
            string trimmed = full.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return trimmed.Length == 0 || trimmed.EndsWith(":", StringComparison.Ordinal) ? full : trimmed;
        }

        /// <summary>
        ///   The path with the separators of the platform: on Linux a backslash (a separator under
        ///   MONO_IOMAP, as in the data folder's path) becomes '/', so each file has one path.
        /// </summary>
        private static string UnifySeparators(string path)
        {
            return IsUnix ? path.Replace('\\', '/') : path;
        }

        /// <summary>
        ///   Scans a folder below (or at) the scan root, with its sub-folders; a folder that is gone, or
        ///   the data folder, is skipped.
        /// </summary>
        private void ScanFolder(string root, string folder, bool content, ScanRun run)
        {
            if (!Directory.Exists(folder) || IsInDataFolder(folder))
            {
                return;
            }

            FolderRules rules = new FolderRules(root, content);
            List<KeyValuePair<string, List<string>>> tree = new List<KeyValuePair<string, List<string>>>();
            CollectFolder(folder, rules, tree, run);
            scanProgress.BatchSteps = tree.Sum(t => t.Value.Count);
            scanProgress.BatchStepsCompleted = 0;

            Dictionary<string, InfoObjectAkin> topics = new Dictionary<string, InfoObjectAkin>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, List<string>> entry in tree)
            {
                InfoObjectAkin topic = GetFolderTopic(entry.Key, rules, topics, run);
                foreach (string file in entry.Value)
                {
                    Checkpoint(run.Cancel);
                    if (rules.MaxNumItems > 0 && rules.ItemsTaken >= rules.MaxNumItems)
                    {
                        return;
                    }
                    ScanFile(file, topic, rules, false, run);
                    scanProgress.BatchStepsCompleted++;
                    ReportProgress("Scanning: " + file);
                }
            }
        }

        /// <summary>
        ///   Scans what the watchers reported: a new folder with all it holds, a new or changed file
        ///   (whose content is indexed again), each under the deepest watched folder holding it.
        /// </summary>
        private void ScanChangedPaths(ScanSettings settings, ScanRun run)
        {
            List<string> roots = FoldersToScan(settings).OrderByDescending(r => r.Length).ToList();
            Dictionary<string, InfoObjectAkin> topics = new Dictionary<string, InfoObjectAkin>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, FolderRules> rulesByRoot = new Dictionary<string, FolderRules>(StringComparer.OrdinalIgnoreCase);
            foreach (string path in settings.ChangedPaths.OrderBy(p => p.Length))
            {
                Checkpoint(run.Cancel);
                string root = roots.FirstOrDefault(r => IsAtOrBelow(path, r));
                if (root == null)
                {
                    continue;
                }

                FolderRules rules;
                if (!rulesByRoot.TryGetValue(root, out rules))
                {
                    rules = new FolderRules(root, IsContentFolder(settings, root));
                    rulesByRoot.Add(root, rules);
                }
                if (!rules.TakesPath(path))
                {
                    continue;
                }

                if (Directory.Exists(path))
                {
                    ScanFolder(root, path, rules.Content, run);
                }
                else if (File.Exists(path))
                {
                    ScanFile(path, GetFolderTopic(Path.GetDirectoryName(path), rules, topics, run), rules, true, run);
                }
            }
        }

        /// <summary>
        ///   Lists the folder and its sub-folders (parents first) with their files, leaving out what
        ///   the rules leave out and folders that cannot be read.
        /// </summary>
        private static void CollectFolder(string folder, FolderRules rules, List<KeyValuePair<string, List<string>>> tree, ScanRun run)
        {
            Stack<string> pending = new Stack<string>();
            pending.Push(folder);
            while (pending.Count > 0)
            {
                run.Cancel.ThrowIfCancellationRequested();
                string current = pending.Pop();
                try
                {
                    List<string> files = Directory.GetFiles(current).Where(rules.TakesEntry).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
                    tree.Add(new KeyValuePair<string, List<string>>(current, files));
                    foreach (string sub in Directory.GetDirectories(current).Where(rules.TakesEntry).OrderByDescending(d => d, StringComparer.OrdinalIgnoreCase))
                    {
                        pending.Push(sub);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    FileOperationsCommon.TraceException(ex, "ScanManager.CollectFolder", current, false, GlobalsAkin.ProductVersion);
                }
                catch (IOException ex)
                {
                    FileOperationsCommon.TraceException(ex, "ScanManager.CollectFolder", current, false, GlobalsAkin.ProductVersion);
                }
            }
        }

        /// <summary>
        ///   The topic of a folder, found by its path or added: the scan root under the Files topic
        ///   (a root topic when that is gone), a sub-folder under its parent folder's topic.
        /// </summary>
        private InfoObjectAkin GetFolderTopic(string folder, FolderRules rules, Dictionary<string, InfoObjectAkin> topics, ScanRun run)
        {
            InfoObjectAkin topic;
            if (topics.TryGetValue(folder, out topic))
            {
                return topic;
            }

            topic = DataManager.Instance.GetItemBasedOnFilePath(folder, true, false);
            if (topic == null || topic.ObjectType != InfoObjectTypes.Topic)
            {
                string parentFolder = Path.GetDirectoryName(folder);
                InfoObjectAkin parent = parentFolder == null || IsAtOrBelow(rules.Root, folder)
                    ? DataManager.Instance.GetTopicById(FilesTopicId, 0, 0, false, false, false) : GetFolderTopic(parentFolder, rules, topics, run);
                string name = Path.GetFileName(folder);
                topic = new InfoObjectAkin(0, string.IsNullOrEmpty(name) ? folder : name, folder, null, string.Empty, InfoObjectTypes.Topic);
                if (parent != null)
                {
                    topic.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, topic, parent, null, false, true, parent.ContextRelationId));
                }
                DataManager.Instance.AddInfoObject(topic);
                run.Changed = true;
            }

            topics[folder] = topic;
            return topic;
        }

        /// <summary>
        ///   Takes one file the rules allow: adds its item under the topic unless it was added before
        ///   (or finds it by its path), and indexes its content when the folder and its type ask for
        ///   it; a file added before has its content indexed again only with reindex.
        /// </summary>
        private void ScanFile(string path, InfoObjectAkin topic, FolderRules rules, bool reindex, ScanRun run)
        {
            string extension = Path.GetExtension(path).TrimStart('.').ToUpperInvariant();
            FileScanSetting typeSetting = rules.TypeSetting(extension);
            if (!rules.TakesType(extension) || (typeSetting != null && !typeSetting.Enabled))
            {
                return;
            }

            rules.ItemsTaken++;
            HashSet<string> added = Data.FileSystem.FileOperations.FilesAlreadyAddedHashSet;
            if (added.Contains(path) && !reindex)
            {
                return;
            }

            InfoObjectAkin item = DataManager.Instance.GetItemBasedOnFilePath(path, false, false);
            if (item == null)
            {
                item = new InfoObjectAkin(0, Path.GetFileName(path), path, null, string.Empty, extension == "URL" ? InfoObjectTypes.WebFavorite : InfoObjectTypes.File);
                item.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, item, topic, null, false, false, topic.ContextRelationId));
                DataManager.Instance.AddInfoObject(item);
                run.ItemsAdded++;
                run.Changed = true;
            }
            added.Add(path);

            if (rules.Content && TakesContentOfType(typeSetting, run))
            {
                IndexContent(item.InfoObjectId, path, extension, run);
            }
        }

        /// <summary>
        ///   True when the content of a file of the type is indexed: always for types without their own
        ///   settings, else when the type's content scan is on and its most items (0: all) not reached.
        /// </summary>
        private static bool TakesContentOfType(FileScanSetting typeSetting, ScanRun run)
        {
            if (typeSetting == null)
            {
                return true;
            }

            ContentScanSetting content = typeSetting.ContentScanSettings;
            int indexed;
            run.ContentIndexedByType.TryGetValue(typeSetting.Title, out indexed);
            if (!content.EnableContentScan || (typeSetting.MaxNumItems > 0 && indexed >= typeSetting.MaxNumItems))
            {
                return false;
            }

            run.ContentIndexedByType[typeSetting.Title] = indexed + 1;
            return true;
        }

        /// <summary>
        ///   Puts the text of the file into the content index under the item's id, with the top-N terms
        ///   of ContentIndexSettings; a type without text or a file that cannot be read is left out.
        /// </summary>
        private static void IndexContent(uint itemId, string path, string extension, ScanRun run)
        {
            try
            {
                string text = ReadContentText(path, extension);
                if (text != null)
                {
                    SearchIndexManager.ContentIndex.AddDocument(itemId, text, ContentIndexSettings.LimitToTopNTerms);
                    run.Changed = true;
                }
            }
            catch (Exception ex)
            {
                FileOperationsCommon.TraceException(ex, "ScanManager.IndexContent", path, false, GlobalsAkin.ProductVersion);
            }
        }

        /// <summary>
        ///   The text of a text file (TXT or an extension of GlobalsAkin.OtherTextFileExtensions), a
        ///   Word (DOCX) or an Excel (XLSX) document; null for other types.
        /// </summary>
        internal static string ReadContentText(string path, string extension)
        {
            string others = GlobalsAkin.OtherTextFileExtensions ?? string.Empty;
            if (extension == "TXT" || (extension.Length > 0 && others.ToUpperInvariant().Contains("," + extension + ",")))
            {
                return File.ReadAllText(path);
            }
            if (extension == "DOCX")
            {
                return ReadWordText(path);
            }
            if (extension == "XLSX")
            {
                return ReadExcelText(path);
            }
            return null;
        }

        /// <summary>
        ///   The paragraphs of the document, after the parts ContentIndexSettings allows to count more:
        ///   headings and the title, subtitles, and highlighted, bold or italic runs. Taken twice,
        ///   their words rank higher among the document's top-N terms.
        /// </summary>
        private static string ReadWordText(string path)
        {
            StringBuilder emphasis = new StringBuilder();
            StringBuilder text = new StringBuilder();
            using (WordprocessingDocument document = WordprocessingDocument.Open(path, false))
            {
                Word.Body body = document.MainDocumentPart == null || document.MainDocumentPart.Document == null ? null : document.MainDocumentPart.Document.Body;
                if (body == null)
                {
                    return string.Empty;
                }

                foreach (Word.Paragraph paragraph in body.Descendants<Word.Paragraph>())
                {
                    string paragraphText = paragraph.InnerText;
                    text.AppendLine(paragraphText);
                    string style = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value ?? string.Empty;
                    if ((ContentIndexSettings.AllowHeadings && (style.StartsWith("Heading", StringComparison.OrdinalIgnoreCase) || style == "Title"))
                        || (ContentIndexSettings.AllowSubTitles && style == "Subtitle"))
                    {
                        emphasis.AppendLine(paragraphText);
                        continue;
                    }

                    foreach (Word.Run textRun in paragraph.Descendants<Word.Run>())
                    {
                        Word.RunProperties properties = textRun.RunProperties;
                        if (properties != null && ((ContentIndexSettings.AllowBold && IsOn(properties.Bold)) || (ContentIndexSettings.AllowItalic && IsOn(properties.Italic))
                                                   || (ContentIndexSettings.AllowHighlighted && properties.Highlight != null)))
                        {
                            emphasis.AppendLine(textRun.InnerText);
                        }
                    }
                }
            }

            return emphasis.Append(text).ToString();
        }

        private static bool IsOn(Word.OnOffType value)
        {
            return value != null && (value.Val == null || value.Val.Value);
        }

        /// <summary>
        ///   The cell texts of the first ContentIndexSettings.LimitToTopNRowsExcel rows (0: all) of each sheet.
        /// </summary>
        private static string ReadExcelText(string path)
        {
            StringBuilder text = new StringBuilder();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart workbook = document.WorkbookPart;
                if (workbook == null)
                {
                    return string.Empty;
                }

                List<string> shared = workbook.SharedStringTablePart == null || workbook.SharedStringTablePart.SharedStringTable == null
                    ? new List<string>() : workbook.SharedStringTablePart.SharedStringTable.Elements<Sheet.SharedStringItem>().Select(s => s.InnerText).ToList();
                foreach (WorksheetPart sheet in workbook.WorksheetParts)
                {
                    IEnumerable<Sheet.Row> rows = sheet.Worksheet.Descendants<Sheet.Row>();
                    if (ContentIndexSettings.LimitToTopNRowsExcel > 0)
                    {
                        rows = rows.Take(ContentIndexSettings.LimitToTopNRowsExcel);
                    }
                    foreach (Sheet.Row row in rows)
                    {
                        foreach (Sheet.Cell cell in row.Elements<Sheet.Cell>())
                        {
                            text.Append(CellText(cell, shared)).Append(' ');
                        }
                        text.AppendLine();
                    }
                }
            }

            return text.ToString();
        }

        private static string CellText(Sheet.Cell cell, List<string> shared)
        {
            if (cell.DataType != null && cell.DataType.Value == Sheet.CellValues.InlineString)
            {
                return cell.InlineString == null ? string.Empty : cell.InlineString.InnerText;
            }

            string value = cell.CellValue == null ? string.Empty : cell.CellValue.Text;
            int index;
            if (cell.DataType != null && cell.DataType.Value == Sheet.CellValues.SharedString && int.TryParse(value, out index) && index >= 0 && index < shared.Count)
            {
                return shared[index];
            }
            return value;
        }

        /// <summary>
        ///   What is scanned below a scan root: its folder settings when it is a stored scan folder
        ///   (allowed and ignored types, ignored sub-folders, most items, per-type settings); never the
        ///   data folder, hidden or system entries, or links to folders.
        /// </summary>
        private class FolderRules
        {
            private readonly HashSet<string> allowedTypes;
            private readonly HashSet<string> ignoredTypes;
            private readonly List<string> ignoredFolders;
            private readonly Dictionary<string, FileScanSetting> typeSettings;

            public FolderRules(string root, bool content)
            {
                Root = root;
                Content = content;
                ScanDirSetting folder = DataManager.Instance.CoreSettings.GetDirectorySetting(root);
                allowedTypes = SplitTypes(folder == null ? null : folder.AllowedFileTypes);
                ignoredTypes = SplitTypes(folder == null ? null : folder.IgnoreFileTypes);
                ignoredFolders = folder == null ? new List<string>() : folder.IgnoreDirectories.Where(d => !string.IsNullOrEmpty(d)).ToList();
                MaxNumItems = folder == null ? 0 : folder.MaxNumItems;
                if (folder != null)
                {
                    typeSettings = folder.FileScanSettingsSpecifcByType;
                }
                else
                {
                    FileScanSetting word = new FileScanSettingMSWord(), excel = new FileScanSettingMSExcel();
                    typeSettings = new Dictionary<string, FileScanSetting> { { "DOC", word }, { "DOCX", word }, { "XLS", excel }, { "XLSX", excel } };
                }
            }

            public string Root { get; private set; }

            public bool Content { get; private set; }

            public int MaxNumItems { get; private set; }

            public int ItemsTaken { get; set; }

            public FileScanSetting TypeSetting(string extension)
            {
                FileScanSetting setting;
                return typeSettings.TryGetValue(extension, out setting) ? setting : null;
            }

            public bool TakesType(string extension)
            {
                return (allowedTypes.Count == 0 || allowedTypes.Contains(extension)) && !ignoredTypes.Contains(extension);
            }

            /// <summary>
            ///   True for a file or folder that is not hidden, a system entry, a link, the data folder or
            ///   an ignored sub-folder.
            /// </summary>
            public bool TakesEntry(string path)
            {
                FileAttributes attributes;
                try
                {
                    attributes = File.GetAttributes(path);
                }
                catch (IOException)
                {
                    return false;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }

                return (attributes & (FileAttributes.Hidden | FileAttributes.System | FileAttributes.ReparsePoint)) == 0
                       && !IsInDataFolder(path)
                       && !ignoredFolders.Any(ignored => IsAtOrBelow(path, ignored));
            }

            /// <summary>
            ///   True when the path and every folder between it and the root are taken.
            /// </summary>
            public bool TakesPath(string path)
            {
                for (string current = path; current != null && !IsAtOrBelow(Root, current); current = Path.GetDirectoryName(current))
                {
                    if (!TakesEntry(current))
                    {
                        return false;
                    }
                }
                return true;
            }

            private static HashSet<string> SplitTypes(string types)
            {
                return new HashSet<string>((types ?? string.Empty).Split(',').Select(t => t.Trim().TrimStart('.').ToUpperInvariant()).Where(t => t.Length > 0));
            }
        }
    }
}
