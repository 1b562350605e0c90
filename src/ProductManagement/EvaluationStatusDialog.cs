/*
 * Shows how many evaluation days remain and makes the user choose between continuing the
 * evaluation and activating. The caller reads the choice from DialogResult: No for continuing, Yes
 * for activating. Closing is refused until one of the two buttons has been clicked.
 */
using System;
using System.Windows.Forms;
using DorneRix.Akin.Engine;
using DorneRix.Akin.CommonTypes;

namespace DorneRix.Akin.ProductManagement
{
    public partial class EvaluationStatusDialog : Form
    {
        #region Fields

        /// <summary>
        /// Set only by the two button handlers; while it is false, FormClosing cancels every close,
        /// including the title-bar close button.
        /// </summary>
        private bool optionChosen;
        internal int evalDaysLeft;

        #endregion
        #region Constructors

        public EvaluationStatusDialog()
        {
            InitializeComponent();
        }

        public EvaluationStatusDialog(int daysLeft)
        {
            InitializeComponent();

            this.evalDaysLeft = daysLeft;
            
            // Values above 1 get the plural wording, e.g. 15 gives "You have 15 more days to
            // evaluate the product."; 1 or less uses "day".
            if (this.evalDaysLeft > 1)
                this.lblStatus.Text = string.Format("You have {0} more days to evaluate the product.", this.evalDaysLeft);
            else
                this.lblStatus.Text = string.Format("You have {0} more day to evaluate the product.", this.evalDaysLeft);
        }

        #endregion

        #region EventHandlers

        private void btnContinueEval_Click(object sender, EventArgs e)
        {
            // Replaces the OK result the designer gives this button, so continuing the evaluation
            // reports No to the caller.
            this.DialogResult = DialogResult.No;
            this.optionChosen = true;
            this.Close();
        }

        private void btnActivation_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.optionChosen = true;
            this.Close();
        }

        private void EvaluationStatusDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.optionChosen)
                e.Cancel = true;
        }

        private void EvaluationStatusDialog_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.White;
            this.Refresh();
        }
        #endregion
    }
}
