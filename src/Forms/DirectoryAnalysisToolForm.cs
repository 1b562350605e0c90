using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Compares two folders with their sub-folders by relative path: lists the files found only in
    /// the first, only in the second, and those in both whose contents differ.
    /// </summary>
    public class DirectoryAnalysisToolForm : Form
    {
        private readonly TextBox txtFirstFolder = new TextBox();
        private readonly TextBox txtSecondFolder = new TextBox();
        private readonly ListView lstDifferences = new ListView();

        /// <summary>
        /// Builds the window: two folder boxes with browse buttons, Compare, and the list of differences.
        /// </summary>
        public DirectoryAnalysisToolForm()
        {
            Button btnCompare = new Button();
            this.SuspendLayout();

            AddFolderRow(txtFirstFolder, "txtFirstFolder", "First folder:", 12);
            AddFolderRow(txtSecondFolder, "txtSecondFolder", "Second folder:", 42);

            btnCompare.Location = new Point(492, 72);
            btnCompare.Name = "btnCompare";
            btnCompare.Size = new Size(80, 26);
            btnCompare.Text = "Compare";
            btnCompare.Click += btnCompare_Click;

            lstDifferences.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstDifferences.Columns.Add("File", 400);
            lstDifferences.Columns.Add("Difference", 150);
            lstDifferences.FullRowSelect = true;
            lstDifferences.Location = new Point(12, 106);
            lstDifferences.Name = "lstDifferences";
            lstDifferences.Size = new Size(560, 300);
            lstDifferences.Sorting = SortOrder.Ascending;
            lstDifferences.View = View.Details;

            this.AcceptButton = btnCompare;
            this.ClientSize = new Size(584, 418);
            this.Controls.Add(btnCompare);
            this.Controls.Add(lstDifferences);
            this.Name = "DirectoryAnalysisToolForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Directory Compare Tool";
            this.ResumeLayout(false);
        }

        private void AddFolderRow(TextBox box, string name, string caption, int top)
        {
            Label label = new Label { Location = new Point(12, top + 3), Size = new Size(90, 20), Text = caption };
            Button browse = new Button { Location = new Point(492, top - 1), Size = new Size(80, 24), Text = "Browse..." };
            box.Location = new Point(104, top);
            box.Name = name;
            box.Size = new Size(380, 20);
            browse.Click += (sender, e) =>
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = box.Text;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        box.Text = dialog.SelectedPath;
                    }
                }
            };
            this.Controls.Add(label);
            this.Controls.Add(box);
            this.Controls.Add(browse);
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            string first = txtFirstFolder.Text.Trim();
            string second = txtSecondFolder.Text.Trim();
            lstDifferences.Items.Clear();
            if (!Directory.Exists(first) || !Directory.Exists(second))
            {
                MessageBox.Show(this, "Both folders must exist.", Text);
                return;
            }

            Cursor = Cursors.WaitCursor;
            lstDifferences.BeginUpdate();
            try
            {
                Dictionary<string, string> firstFiles = FilesByRelativePath(first);
                Dictionary<string, string> secondFiles = FilesByRelativePath(second);
                foreach (KeyValuePair<string, string> file in firstFiles)
                {
                    string other;
                    if (!secondFiles.TryGetValue(file.Key, out other))
                    {
                        AddDifference(file.Key, "Only in first folder");
                    }
                    else if (!SameContents(file.Value, other))
                    {
                        AddDifference(file.Key, "Contents differ");
                    }
                }
                foreach (string relativePath in secondFiles.Keys)
                {
                    if (!firstFiles.ContainsKey(relativePath))
                    {
                        AddDifference(relativePath, "Only in second folder");
                    }
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A folder or file that cannot be read ends the comparison with its reason.
                MessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                lstDifferences.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        private void AddDifference(string relativePath, string difference)
        {
            lstDifferences.Items.Add(new ListViewItem(new[] { relativePath, difference }));
        }

        /// <summary>
        /// Every file under the folder, keyed by its path relative to the folder.
        /// </summary>
        private static Dictionary<string, string> FilesByRelativePath(string folder)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (string path in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                files[path.Substring(root.Length)] = path;
            }
            return files;
        }

        private static bool SameContents(string firstPath, string secondPath)
        {
            if (new FileInfo(firstPath).Length != new FileInfo(secondPath).Length)
            {
                return false;
            }
            using (FileStream first = File.OpenRead(firstPath))
            using (FileStream second = File.OpenRead(secondPath))
            {
                byte[] firstBuffer = new byte[65536];
                byte[] secondBuffer = new byte[65536];
                int read;
                while ((read = ReadBlock(first, firstBuffer)) > 0)
                {
                    if (ReadBlock(second, secondBuffer) != read)
                    {
                        return false;
                    }
                    for (int i = 0; i < read; i++)
                    {
                        if (firstBuffer[i] != secondBuffer[i])
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the buffer from the stream as far as the stream goes; returns the bytes read.
        /// </summary>
        private static int ReadBlock(Stream stream, byte[] buffer)
        {
            int total = 0;
            int read;
            while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
            {
                total += read;
            }
            return total;
        }
    }
}
