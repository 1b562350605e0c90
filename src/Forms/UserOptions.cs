using System;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.CommonTypes.Settings;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Options of the user interface (Program.AppUISettings) as check boxes; Save writes them back
    /// and saves them, Cancel leaves them as they were.
    /// </summary>
    public class UserOptions : Form
    {
        private readonly SettingsAppUI settings;
        private readonly CheckBox chkGroupEmails = new CheckBox();
        private readonly CheckBox chkNotifyOfNewOnMax = new CheckBox();
        private readonly CheckBox chkDontCloseToTray = new CheckBox();

        /// <summary>
        /// Builds the window with the check boxes set from Program.AppUISettings.
        /// </summary>
        public UserOptions()
        {
            settings = Program.AppUISettings;
            Button btnSave = new Button();
            Button btnCancel = new Button();
            this.SuspendLayout();

            AddOption(chkGroupEmails, "chkGroupEmails", "Group e-mails", 12, settings.GroupEmails);
            AddOption(chkNotifyOfNewOnMax, "chkNotifyOfNewOnMax", "Notify of new items when maximized", 40, settings.NotifyOfNewOnMax);
            AddOption(chkDontCloseToTray, "chkDontCloseToTray", "Don't close to the tray", 68, settings.DontCloseToTray);

            btnSave.Location = new Point(148, 104);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(80, 26);
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;

            btnCancel.Location = new Point(236, 104);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 26);
            btnCancel.Text = "Cancel";
            btnCancel.Click += (sender, e) => Close();

            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(328, 142);
            this.Controls.Add(btnSave);
            this.Controls.Add(btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserOptions";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.ResumeLayout(false);
        }

        private void AddOption(CheckBox box, string name, string text, int top, bool isChecked)
        {
            box.Checked = isChecked;
            box.Location = new Point(12, top);
            box.Name = name;
            box.Size = new Size(304, 24);
            box.Text = text;
            this.Controls.Add(box);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            settings.GroupEmails = chkGroupEmails.Checked;
            settings.NotifyOfNewOnMax = chkNotifyOfNewOnMax.Checked;
            settings.DontCloseToTray = chkDontCloseToTray.Checked;
            settings.Save();
            Close();
        }
    }
}
