using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRix.Akin.CommonOperationsAndControls
{
    /// <summary>
    /// Base form of the program's main windows: a header strip with an icon and the title, thin
    /// border panels, and a body panel that holds each form's own content.
    /// </summary>
    public class AkinFormBase : Form
    {
        private static readonly Color chromeColor = Color.FromArgb(0, 84, 147);

        private string formTitle = string.Empty;
        private bool allowResize = true;

        /// <summary>
        /// Client area of the form; subclasses add their controls here.
        /// </summary>
        protected internal Panel panelFormBody;

        /// <summary>
        /// Small icon at the left of the header.
        /// </summary>
        protected internal PictureBox pictureBox1;

        /// <summary>
        /// Header strip at the top of the form, holding the icon and the title.
        /// </summary>
        protected internal Panel panelHeader;

        /// <summary>
        /// Title shown in the header.
        /// </summary>
        protected internal Label lblFormTitle;

        /// <summary>
        /// Left border.
        /// </summary>
        protected internal Panel panelLeft;

        /// <summary>
        /// Right border.
        /// </summary>
        protected internal Panel panelRight;

        /// <summary>
        /// Bottom border.
        /// </summary>
        protected internal Panel panelBottom;

        /// <summary>
        /// Builds the header, the border panels and the body panel.
        /// </summary>
        public AkinFormBase()
        {
            this.panelFormBody = new Panel();
            this.pictureBox1 = new PictureBox();
            this.panelHeader = new Panel();
            this.lblFormTitle = new Label();
            this.panelLeft = new Panel();
            this.panelRight = new Panel();
            this.panelBottom = new Panel();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();

            this.pictureBox1.Location = new Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 20);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;

            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.ForeColor = Color.White;
            this.lblFormTitle.Location = new Point(30, 5);
            this.lblFormTitle.Name = "lblFormTitle";

            this.panelHeader.BackColor = chromeColor;
            this.panelHeader.Controls.Add(this.lblFormTitle);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Height = 28;
            this.panelHeader.Name = "panelHeader";

            this.panelLeft.BackColor = chromeColor;
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Width = 3;

            this.panelRight.BackColor = chromeColor;
            this.panelRight.Dock = DockStyle.Right;
            this.panelRight.Name = "panelRight";
            this.panelRight.Width = 3;

            this.panelBottom.BackColor = chromeColor;
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Height = 3;
            this.panelBottom.Name = "panelBottom";

            this.panelFormBody.Dock = DockStyle.Fill;
            this.panelFormBody.Name = "panelFormBody";

            // Docking runs from the last child to the first: the side borders take the full
            // height, the bottom border and the header fit between them, and the body fills the
            // rest.
            this.Controls.Add(this.panelFormBody);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);

            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Title of the form, shown in the header and the window caption.
        /// </summary>
        public string FormTitle
        {
            get { return formTitle; }
            set
            {
                formTitle = value;
                lblFormTitle.Text = value;
                Text = value;
            }
        }

        /// <summary>
        /// True lets the user resize and maximise the form; false keeps it at a fixed size.
        /// </summary>
        public bool AllowResize
        {
            get { return allowResize; }
            set
            {
                allowResize = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                MaximizeBox = value;
            }
        }

        /// <summary>
        /// Shows the form's icon in the header unless a subclass has set an image of its own.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (pictureBox1.Image == null && Icon != null)
            {
                pictureBox1.Image = Icon.ToBitmap();
            }

            base.OnLoad(e);
        }
    }
}
