using System.Drawing;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// Small borderless window shown on top while an operation keeps the program busy: a caption, a
    /// message and the loading animation, as the main window's busy panel has them.
    /// </summary>
    public class BusyWithOperationForm : Form
    {
        /// <summary>
        /// The loading animation under the message.
        /// </summary>
        public PictureBox loadingGIF;

        public BusyWithOperationForm(string caption, string message)
        {
            Label lblOperationHeader = new Label();
            Label lblOperationMessage = new Label();
            this.loadingGIF = new PictureBox();
            this.SuspendLayout();

            lblOperationHeader.BackColor = Color.FromArgb(138, 190, 253);
            lblOperationHeader.Font = new Font("Segoe UI", 10F);
            lblOperationHeader.Bounds = new Rectangle(0, 0, 457, 24);
            lblOperationHeader.Name = "lblOperationHeader";
            lblOperationHeader.Text = caption;
            lblOperationHeader.TextAlign = ContentAlignment.MiddleCenter;

            lblOperationMessage.Font = new Font("Segoe UI", 10F);
            lblOperationMessage.Bounds = new Rectangle(12, 28, 431, 47);
            lblOperationMessage.Name = "lblOperationMessage";
            lblOperationMessage.Text = message;
            lblOperationMessage.TextAlign = ContentAlignment.MiddleCenter;

            this.loadingGIF.Image = Properties.Resources.Loading3;
            this.loadingGIF.Bounds = new Rectangle(211, 78, 31, 31);
            this.loadingGIF.Name = "loadingGIF";

            this.BackColor = Color.White;
            this.ClientSize = new Size(457, 125);
            this.Controls.Add(lblOperationHeader);
            this.Controls.Add(lblOperationMessage);
            this.Controls.Add(this.loadingGIF);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BusyWithOperationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = caption;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
