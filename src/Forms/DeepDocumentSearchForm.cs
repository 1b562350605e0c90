using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Searches the documents under chosen folders, with their sub-folders, for a text: a file is
    /// found when its name holds the text, or when it is a text file (an extension in the list,
    /// by default TXT and GlobalsAkin.OtherTextFileExtensions) whose contents hold it.
    /// </summary>
    public class DeepDocumentSearchForm : Form
    {
        private readonly TextBox txtSearchText = new TextBox();
        private readonly TextBox txtFolders = new TextBox();
        private readonly TextBox txtExtensions = new TextBox();
        private readonly NumericUpDown numMaxResults = new NumericUpDown();
        private readonly CheckBox chkMatchCase = new CheckBox();
        private readonly ListView lstResults = new ListView();

        /// <summary>
        /// Builds the window with its boxes filled from the arguments.
        /// </summary>
        /// <param name="searchText">text to look for</param>
        /// <param name="folders">folders to search, separated by ';'</param>
        /// <param name="maxResults">the search stops after this many documents</param>
        /// <param name="matchCase">whether upper and lower case must match</param>
        /// <param name="extensions">extensions of the files whose contents are read, separated by ','; empty for TXT and the extra text extensions</param>
        public DeepDocumentSearchForm(string searchText, string folders, int maxResults, bool matchCase, string extensions)
        {
            Button btnAddFolder = new Button();
            Button btnSearch = new Button();
            this.SuspendLayout();

            AddRow("Search for:", txtSearchText, "txtSearchText", searchText, 12);
            AddRow("Folders (;):", txtFolders, "txtFolders", folders, 40);
            AddRow("Extensions:", txtExtensions, "txtExtensions", string.IsNullOrEmpty(extensions) ? DefaultExtensions() : extensions, 68);

            btnAddFolder.Location = new Point(492, 39);
            btnAddFolder.Name = "btnAddFolder";
            btnAddFolder.Size = new Size(80, 24);
            btnAddFolder.Text = "Add...";
            btnAddFolder.Click += btnAddFolder_Click;

            numMaxResults.Location = new Point(104, 96);
            numMaxResults.Maximum = 100000;
            numMaxResults.Minimum = 1;
            numMaxResults.Name = "numMaxResults";
            numMaxResults.Size = new Size(80, 20);
            numMaxResults.Value = Math.Max(1, Math.Min(100000, maxResults));
            this.Controls.Add(new Label { Location = new Point(12, 99), Size = new Size(90, 20), Text = "Most results:" });

            chkMatchCase.Checked = matchCase;
            chkMatchCase.Location = new Point(200, 95);
            chkMatchCase.Name = "chkMatchCase";
            chkMatchCase.Size = new Size(120, 24);
            chkMatchCase.Text = "Match case";

            btnSearch.Location = new Point(492, 94);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(80, 26);
            btnSearch.Text = "Search";
            btnSearch.Click += btnSearch_Click;

            lstResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstResults.Columns.Add("Document", 330);
            lstResults.Columns.Add("Found in", 60);
            lstResults.Columns.Add("Text", 170);
            lstResults.FullRowSelect = true;
            lstResults.Location = new Point(12, 128);
            lstResults.Name = "lstResults";
            lstResults.Size = new Size(560, 280);
            lstResults.View = View.Details;

            this.AcceptButton = btnSearch;
            this.ClientSize = new Size(584, 420);
            this.Controls.Add(btnAddFolder);
            this.Controls.Add(numMaxResults);
            this.Controls.Add(chkMatchCase);
            this.Controls.Add(btnSearch);
            this.Controls.Add(lstResults);
            this.Name = "DeepDocumentSearchForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Deep Document Search";
            this.ResumeLayout(false);
        }

        private void AddRow(string caption, TextBox box, string name, string text, int top)
        {
            this.Controls.Add(new Label { Location = new Point(12, top + 3), Size = new Size(90, 20), Text = caption });
            box.Location = new Point(104, top);
            box.Name = name;
            box.Size = new Size(380, 20);
            box.Text = text;
            this.Controls.Add(box);
        }

        /// <summary>
        /// TXT and the extra text extensions, e.g. "TXT,LOG,CFG" for ",LOG,CFG,".
        /// </summary>
        private static string DefaultExtensions()
        {
            string others = (GlobalsAkin.OtherTextFileExtensions ?? string.Empty).Trim(',');
            return others.Length > 0 ? "TXT," + others : "TXT";
        }

        private void btnAddFolder_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolders.Text = txtFolders.Text.Trim().Length > 0 ? txtFolders.Text.Trim() + ";" + dialog.SelectedPath : dialog.SelectedPath;
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            string text = txtSearchText.Text.Trim();
            lstResults.Items.Clear();
            if (text.Length == 0)
            {
                return;
            }

            HashSet<string> extensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string extension in txtExtensions.Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                extensions.Add(extension.TrimStart('.'));
            }
            StringComparison comparison = chkMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            int maxResults = (int)numMaxResults.Value;

            Cursor = Cursors.WaitCursor;
            lstResults.BeginUpdate();
            try
            {
                foreach (string folder in txtFolders.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (Directory.Exists(folder.Trim()) && !SearchFolder(folder.Trim(), text, extensions, comparison, maxResults))
                    {
                        break;
                    }
                }
            }
            finally
            {
                lstResults.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Searches the folder and its sub-folders; false once the most results are listed.
        /// Folders and files that cannot be read are passed over.
        /// </summary>
        private bool SearchFolder(string folder, string text, HashSet<string> extensions, StringComparison comparison, int maxResults)
        {
            string[] files;
            string[] subFolders;
            try
            {
                files = Directory.GetFiles(folder);
                subFolders = Directory.GetDirectories(folder);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return true;
            }

            foreach (string file in files)
            {
                string found = null;
                string where = null;
                if (Path.GetFileName(file).IndexOf(text, comparison) >= 0)
                {
                    where = "Name";
                    found = Path.GetFileName(file);
                }
                else if (extensions.Contains(Path.GetExtension(file).TrimStart('.')))
                {
                    found = FindInContents(file, text, comparison);
                    where = "Contents";
                }

                if (found != null)
                {
                    lstResults.Items.Add(new ListViewItem(new[] { file, where, found }));
                    if (lstResults.Items.Count >= maxResults)
                    {
                        return false;
                    }
                }
            }

            foreach (string subFolder in subFolders)
            {
                if (!SearchFolder(subFolder, text, extensions, comparison, maxResults))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The part of the file's text around the first place that holds the text, or null.
        /// </summary>
        private static string FindInContents(string file, string text, StringComparison comparison)
        {
            string contents;
            try
            {
                contents = File.ReadAllText(file);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return null;
            }

            int index = contents.IndexOf(text, comparison);
            if (index < 0)
            {
                return null;
            }
            int start = Math.Max(0, index - 40);
            return contents.Substring(start, Math.Min(contents.Length - start, text.Length + 80)).Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}
