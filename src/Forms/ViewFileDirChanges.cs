using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Watches a chosen folder with its sub-folders and lists each file or folder that is created,
    /// changed, deleted or renamed there, newest last, until the watch is stopped or the window closed.
    /// </summary>
    public class ViewFileDirChanges : Form
    {
        private readonly TextBox txtFolder = new TextBox();
        private readonly Button btnWatch = new Button();
        private readonly ListView lstChanges = new ListView();
        private FileSystemWatcher watcher;

        /// <summary>
        /// Builds the window: the folder box with a browse button, Watch/Stop, and the list of changes.
        /// </summary>
        public ViewFileDirChanges()
        {
            Label lblFolder = new Label();
            Button btnBrowse = new Button();
            this.SuspendLayout();

            lblFolder.Location = new Point(12, 15);
            lblFolder.Size = new Size(50, 20);
            lblFolder.Text = "Folder:";

            txtFolder.Location = new Point(64, 12);
            txtFolder.Name = "txtFolder";
            txtFolder.Size = new Size(336, 20);

            btnBrowse.Location = new Point(406, 11);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(80, 24);
            btnBrowse.Text = "Browse...";
            btnBrowse.Click += btnBrowse_Click;

            btnWatch.Location = new Point(492, 11);
            btnWatch.Name = "btnWatch";
            btnWatch.Size = new Size(80, 24);
            btnWatch.Text = "Watch";
            btnWatch.Click += btnWatch_Click;

            lstChanges.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstChanges.Columns.Add("Time", 70);
            lstChanges.Columns.Add("Change", 80);
            lstChanges.Columns.Add("Path", 400);
            lstChanges.FullRowSelect = true;
            lstChanges.Location = new Point(12, 44);
            lstChanges.Name = "lstChanges";
            lstChanges.Size = new Size(560, 330);
            lstChanges.View = View.Details;

            this.ClientSize = new Size(584, 386);
            this.Controls.Add(lblFolder);
            this.Controls.Add(txtFolder);
            this.Controls.Add(btnBrowse);
            this.Controls.Add(btnWatch);
            this.Controls.Add(lstChanges);
            this.Name = "ViewFileDirChanges";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "File and Directory Changes";
            this.FormClosed += (sender, e) => StopWatching();
            this.ResumeLayout(false);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = txtFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Starts watching the folder in the box, or stops the running watch.
        /// </summary>
        private void btnWatch_Click(object sender, EventArgs e)
        {
            if (watcher != null)
            {
                StopWatching();
                return;
            }
            if (!Directory.Exists(txtFolder.Text.Trim()))
            {
                MessageBox.Show(this, "The folder does not exist.", Text);
                return;
            }

            // The watcher raises its events on the window's thread, so they can go into the list directly.
            watcher = new FileSystemWatcher(txtFolder.Text.Trim());
            watcher.IncludeSubdirectories = true;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite | NotifyFilters.Size;
            watcher.SynchronizingObject = this;
            watcher.Created += watcher_Changed;
            watcher.Changed += watcher_Changed;
            watcher.Deleted += watcher_Changed;
            watcher.Renamed += watcher_Renamed;
            watcher.EnableRaisingEvents = true;
            txtFolder.Enabled = false;
            btnWatch.Text = "Stop";
        }

        private void StopWatching()
        {
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
                watcher = null;
            }
            txtFolder.Enabled = true;
            btnWatch.Text = "Watch";
        }

        private void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            AddChange(e.ChangeType.ToString(), e.FullPath);
        }

        private void watcher_Renamed(object sender, RenamedEventArgs e)
        {
            AddChange(e.ChangeType.ToString(), e.OldFullPath + " -> " + e.FullPath);
        }

        private void AddChange(string change, string path)
        {
            ListViewItem row = lstChanges.Items.Add(new ListViewItem(new[] { DateTime.Now.ToLongTimeString(), change, path }));
            row.EnsureVisible();
        }
    }
}
