using System;
using System.Windows.Forms;

namespace DorneRix.Akin.ProductManagement
{
    /// <summary>
    /// Takes the activation key from the user: Activate closes it with OK, Cancel with Cancel. The
    /// window's text is its heading.
    /// </summary>
    public partial class ActivationRegistrationDialog : Form
    {
        public ActivationRegistrationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key as entered, without surrounding spaces.
        /// </summary>
        public string ActivationKey
        {
            get { return this.txtActivationKey.Text.Trim(); }
        }

        private void ActivationRegistrationDialog_Load(object sender, EventArgs e)
        {
            this.lblHeading.Text = this.Text;
        }
    }
}
