using System;
using System.IO;
using System.Windows.Forms;
using DorneRix.Akin.ProductManagement;
using DorneRix.Licensing;

namespace DorneRix.Akin.Engine.ProductManagement
{
    /// <summary>
    /// Activation of the product with the licence server, and the evaluation period until then.
    /// </summary>
    public class ProductActivation
    {
        private const int EvaluationPeriodDays = 15;

        private static ProductActivation instance;

        /// <summary>
        /// The one product activation of the program.
        /// </summary>
        public static ProductActivation Instance
        {
            get
            {
                if (instance == null)
                    instance = new ProductActivation();

                return instance;
            }
        }

        /// <summary>
        /// True once the licence server has accepted an activation or upgrade key.
        /// </summary>
        public bool ProductActivated { get; private set; }

        /// <summary>
        /// Days left of the evaluation, counted from the first start: Program creates the marker file
        /// X1Z1TX.akn with the data folder and never writes it, so its last write time is that start.
        /// Never below 0; without the marker the evaluation counts as used up.
        /// </summary>
        public int EvaluationDaysLeft
        {
            get
            {
                DateTime firstStart = File.GetLastWriteTime(Path.Combine(GlobalsAkin.AkinDataDirectoryPath, "X1Z1TX.akn"));
                return Math.Max(0, EvaluationPeriodDays - (DateTime.Today - firstStart.Date).Days);
            }
        }

        /// <summary>
        /// Asks the user for the activation key (of the upgrade when isUpgrade) and has the licence
        /// server register it. True when the server accepted it; false when it refused or the user
        /// cancelled.
        /// </summary>
        public bool StartActivationKeyRegistration(bool isUpgrade)
        {
            using (ActivationRegistrationDialog dialog = new ActivationRegistrationDialog())
            {
                if (isUpgrade)
                    dialog.Text = "AKIN Upgrade Activation";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;

                bool accepted = new LicenceServer().RegisterActivationKey(dialog.ActivationKey, isUpgrade);
                if (accepted)
                    this.ProductActivated = true;

                return accepted;
            }
        }
    }
}
