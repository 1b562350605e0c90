/*
 * Shows a topmost tool window with rich text read from a file. The constructor stores the file
 * path and an optional screen position. The Load handler reads the file into the text box and
 * moves the form, or closes it at once when the file is missing. Closing brings the main form
 * forward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DorneRix.Akin.Forms
{
    public partial class UserMessageRichText : Form
    {
        public UserMessageRichText(Point setNewLocation, string setRichTextFilePath, string setTitleText)
        {
            InitializeComponent();

            this.newLocation = setNewLocation;
            this.richTextFilePath = setRichTextFilePath;

            // A null or empty title keeps the designer's caption.
            if (!string.IsNullOrEmpty(setTitleText))
            {
                this.Text = setTitleText;
            }
        }

        string richTextFilePath;

        Point newLocation = new Point(0, 0);

        private void InitialUserMessage_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(richTextFilePath) && System.IO.File.Exists(richTextFilePath))
            {
                FileStream richTextFile = new FileStream(this.richTextFilePath, FileMode.Open, FileAccess.Read);

                StreamReader richTextStreamReader = new StreamReader(richTextFile);

                string richTextFileContents = richTextStreamReader.ReadToEnd();

                richTextFile.Close();

                // An empty file leaves the box blank instead of assigning empty RTF.
                if (!string.IsNullOrEmpty(richTextFileContents))
                {
                    this.txtUserMessage.Rtf = richTextFileContents;
                }

                // A point of (0, 0) means no position was given, so CenterScreen stays; (0, 40)
                // still moves the form because Y is above zero.
                if (newLocation.X > 0 || newLocation.Y > 0)
                {
                    this.Location = newLocation;
                }
            }
            else
            {
                this.Close();
            }
        }

        private void InitialUserMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmMain.MainForm != null)
            {
                frmMain.MainForm.BringToFront();
            }
        }
    }
}
