using System;
using System.Windows.Forms;
using DorneRix.Akin.Engine.ProductManagement;
using DorneRix.Akin.CommonTypes.FileOperations;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;


namespace DorneRix.Akin.ProductManagement
{
	public partial class ProductUpdateDialog : Form
    {
        #region Fields

        private string currentUpdateVersion;
        private string releaseNotes = string.Empty;

        #endregion

        #region Properties

        public RequestResult ReturnValue { get; set; }

        #endregion

        #region Constructors

		/// <summary>
		/// A null or empty statusText keeps the designer text. A null or empty updateVersion skips
		/// reading the settings file, and checking the box then saves nothing.
		/// </summary>
		public ProductUpdateDialog(string statusText, string updateVersion, string setReleaseNotes)
		{
            this.InitializeComponent();
            this.releaseNotes = setReleaseNotes;
            
            if (!string.IsNullOrEmpty(statusText))
                this.lblStatus.Text = statusText;

            this.currentUpdateVersion = updateVersion;

            // Set Don't Remind to checked if we have set to be not remind again for this version
            if (!string.IsNullOrEmpty(this.currentUpdateVersion))
            {
                // Any read or parse failure is traced and leaves the box unchecked. The stored
                // version matches case-insensitively.
                try
                {
                    // The settings file is ComSettings.akn in AkinData under the user's Documents
                    // folder. chkDontRemind_CheckedChanged builds the same path, and the two must
                    // stay equal.
                    string akinDataDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AkinData";
                    string commSettingsPath = akinDataDir + @"\ComSettings." + "AKN".ToLowerInvariant();

                    string sline = string.Empty;
                    string postInformedVersion = string.Empty;
                    
                    // Check if we have already information this version
                    if (System.IO.File.Exists(commSettingsPath))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(commSettingsPath))
                        {
                            // Line one holds the post time and line two the version, in both file
                            // formats.
                            string postingLine = sr.ReadLine(); // Post time line not used in here
                            sline = sr.ReadLine(); // Version line
                        }

                        // If not there it is the older file format, so the line holds the version only
                        if (Array.IndexOf(sline.ToCharArray(), '=') == -1)
                        {
                            try
                            {
                                // The parsed value is unused; parsing only checks that the
                                // old-format line, for example "1.2.3", is a valid version.
                                System.Version tempVersion = new System.Version(sline);
                                postInformedVersion = sline;
                            }
                            catch // Bad version information, so set to nothing (so we can reset the version information in the file)
                            {
                                postInformedVersion = string.Empty;
                            }
                        }
                        else // We do have version information in the file
                        {
                            // "UpdateVersion=1.2.3" gives "1.2.3". "UpdateVersion=NULL" and
                            // "UpdateVersion=" both give an empty version, so nothing is
                            // suppressed.
                            string[] lineParts = sline.Split('=');
                            if (lineParts.Length > 1)
                            {
                                if (string.Compare(lineParts[1], "NULL") == 0)
                                    postInformedVersion = string.Empty;
                                else
                                    postInformedVersion = lineParts[1];
                            }
                            else
                                postInformedVersion = string.Empty;
                        }
                    }

                    // Should not show this update dialog if these match
                    if (!string.IsNullOrEmpty(postInformedVersion) && string.Compare(postInformedVersion, this.currentUpdateVersion, StringComparison.OrdinalIgnoreCase) == 0)
                        this.chkDontRemind.Checked = true;
                }
                catch (Exception e)
                {
                    FileOperationsCommon.TraceException(e, "ProductUpdateDialog - Check post information", "Failed to check the version.", true, GlobalsAkin.ProductVersion);
                }
			}

            // Always Pending here; the buttons report through DialogResult, and only Yes makes the
            // controller install.
            this.ReturnValue = RequestResult.Pending;
        }
		#endregion

        #region Event Handlers

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void ProductUpdateDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void ProductUpdateDialog_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            this.Refresh();

            // The release notes are shown as plain text in the rich text box.
            this.txtReleaseNotes.Text = releaseNotes;
        }

        private void btnDontUpdate_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// Writes only when the box becomes checked, so unchecking leaves the stored version in
        /// place. Checking it in the constructor also raises this handler and rewrites the same
        /// version.
        /// </summary>
        private void chkDontRemind_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDontRemind.Checked && !string.IsNullOrEmpty(this.currentUpdateVersion))
            {
                try
                {
                    string akinDataDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AkinData";
                    string commSettingsPath = akinDataDir + @"\ComSettings." + "AKN".ToLowerInvariant();
                    
                    string lastPostTime = string.Empty;

                    // If the directory doesn't exist, make it
                    if (!System.IO.Directory.Exists(akinDataDir))
                    {
                        System.IO.Directory.CreateDirectory(akinDataDir);
                    }

                    // Check if we need to update or create the file
                    if (System.IO.File.Exists(commSettingsPath))
                    {
                        string line1 = string.Empty;

                        // Read the post time line
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(commSettingsPath))
                        {
                            line1 = sr.ReadLine(); // Post time line
                        }

                        // Get the last post time (or NULL place holder), depending on the format of the file (i.e., if it has the new format with version in it).
                        if (Array.IndexOf(line1.ToCharArray(), '=') == -1)
                            lastPostTime = line1;
                        else
                        {
                            string[] lineParts = line1.Split('=');
                            if (lineParts.Length > 1)
                                lastPostTime = lineParts[1];
                            else
                                lastPostTime = "NULL";
                        }
                        
                        // Overwrite the file
                        using (System.IO.StreamWriter sw = new System.IO.StreamWriter(commSettingsPath, false))
                        {
                            sw.WriteLine("LastPostTime=" + lastPostTime);
                            sw.WriteLine("UpdateVersion=" + this.currentUpdateVersion);
                            sw.Flush();
                        }
                    }
                    else
                    {
                        using (System.IO.StreamWriter sw = System.IO.File.CreateText(commSettingsPath))
                        {
                            // NULL is the placeholder for no post time yet.
                            sw.WriteLine("LastPostTime=NULL");
                            sw.WriteLine("UpdateVersion=" + this.currentUpdateVersion);
                            sw.Flush();
                        }
                    }
                }
                catch (Exception exc)
                {
                    FileOperationsCommon.TraceException(exc, "Set post information", "Failed to set the post time.", true, GlobalsAkin.ProductVersion);
                }
            }// End if chkDontRemind checked
        }

        #endregion
    }
}
