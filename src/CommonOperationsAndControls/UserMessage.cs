using System;
using System.Drawing;
using System.Windows.Forms;
using DorneRix.Akin.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Modal message window with a title, a message and an OK button. Constructing it shows it and
    /// returns when the user has closed it.
    /// </summary>
    public class UserMessage : Form
    {
        private const int MessageWidth = 400;
        private const int Spacing = 12;

        /// <summary>
        /// Shows the message modally. On the main window's thread the main window owns the
        /// message; on any other thread the message runs its own modal loop there, on top of the
        /// other windows.
        /// </summary>
        /// <param name="title">caption of the window</param>
        /// <param name="message">text shown to the user</param>
        /// <param name="b3">passed as true by every caller; not used by the window</param>
        /// <param name="b4">passed as false by every caller; not used by the window</param>
        public UserMessage(string title, string message, bool b3 = true, bool b4 = false)
        {
            Label lblMessage = new Label();
            Button btnOk = new Button();
            this.SuspendLayout();

            Size textSize = TextRenderer.MeasureText(message ?? string.Empty, this.Font, new Size(MessageWidth, 0), TextFormatFlags.WordBreak);
            int clientWidth = Math.Max(textSize.Width, 200) + 2 * Spacing;

            lblMessage.Location = new Point(Spacing, Spacing);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(clientWidth - 2 * Spacing, textSize.Height + 4);
            lblMessage.Text = message;
            lblMessage.UseMnemonic = false;

            btnOk.DialogResult = DialogResult.OK;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(80, 26);
            btnOk.Location = new Point((clientWidth - btnOk.Width) / 2, lblMessage.Bottom + Spacing);
            btnOk.Text = "OK";

            this.AcceptButton = btnOk;
            this.CancelButton = btnOk;
            this.ClientSize = new Size(clientWidth, btnOk.Bottom + Spacing);
            this.Controls.Add(lblMessage);
            this.Controls.Add(btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMessage";
            this.ShowInTaskbar = false;
            this.Text = title;
            this.ResumeLayout(false);

            Form owner = frmMain.MainForm;
            if (owner != null && !owner.IsDisposed && owner.IsHandleCreated && owner.Visible && !owner.InvokeRequired)
            {
                this.StartPosition = FormStartPosition.CenterParent;
                this.ShowDialog(owner);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.TopMost = true;
                this.ShowDialog();
            }

            // The window's whole life is inside the constructor; callers that dispose it again do
            // no harm.
            this.Dispose();
        }
    }
}
