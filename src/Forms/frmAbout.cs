using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// About box: the product's name and version, closed with OK.
    /// </summary>
    public class frmAbout : Form
    {
        /// <summary>
        /// Builds the box with the version the program runs (GlobalsAkin.ProductVersion).
        /// </summary>
        public frmAbout()
        {
            Label lblProduct = new Label();
            Label lblVersion = new Label();
            Button btnOk = new Button();
            this.SuspendLayout();

            lblProduct.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
            lblProduct.Location = new Point(12, 12);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(296, 28);
            lblProduct.Text = "AKIN";

            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(12, 46);
            lblVersion.Name = "lblVersion";
            lblVersion.Text = "Version " + GlobalsAkin.ProductVersion;
            int width = Math.Max(320, lblVersion.PreferredWidth + 24);

            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(width - 92, 78);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(80, 26);
            btnOk.Text = "OK";

            this.AcceptButton = btnOk;
            this.CancelButton = btnOk;
            this.ClientSize = new Size(width, 116);
            this.Controls.Add(lblProduct);
            this.Controls.Add(lblVersion);
            this.Controls.Add(btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About AKIN";
            this.ResumeLayout(false);
        }
    }
}
