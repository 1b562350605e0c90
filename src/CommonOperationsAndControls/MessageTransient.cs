using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Small note shown at a screen location that closes itself after a set time. Constructing it
    /// shows it; it must be built on a UI thread.
    /// </summary>
    public class MessageTransient : Form
    {
        private readonly Timer closeTimer;

        /// <summary>
        /// Shows the text without taking the focus and starts the countdown to close.
        /// </summary>
        /// <param name="text">text of the note</param>
        /// <param name="durationMs">time in milliseconds before the note closes</param>
        /// <param name="screenLocation">top-left corner of the note on the screen</param>
        /// <param name="size">size of the note</param>
        public MessageTransient(string text, int durationMs, Point screenLocation, Size size)
        {
            Label lblText = new Label();
            this.SuspendLayout();

            lblText.Dock = DockStyle.Fill;
            lblText.Name = "lblText";
            lblText.Text = text;
            lblText.TextAlign = ContentAlignment.MiddleLeft;
            lblText.UseMnemonic = false;

            this.BackColor = SystemColors.Info;
            this.ForeColor = SystemColors.InfoText;
            this.Controls.Add(lblText);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MessageTransient";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Location = screenLocation;
            this.Size = size;
            this.ResumeLayout(false);

            closeTimer = new Timer();
            closeTimer.Interval = Math.Max(1, durationMs);
            closeTimer.Tick += closeTimer_Tick;

            this.Show();
            closeTimer.Start();
        }

        /// <summary>
        /// The note does not take the focus from the window the user works in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            closeTimer.Stop();
            this.Close();
        }

        /// <summary>
        /// Releases the timer with the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                closeTimer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
