namespace DorneRix.Akin.ProductManagement
{
    /// <summary>
    /// Texts of the activation and purchase messages.
    /// </summary>
    public static class ProductManagementStrings
    {
        /// <summary>Title of an activation or purchase error.</summary>
        public static string ErrorTitle { get { return "AKIN Product Activation Error"; } }

        /// <summary>Title of a successful activation.</summary>
        public static string SuccessTitle { get { return "AKIN Product Activation"; } }

        /// <summary>Message of a successful activation.</summary>
        public static string ProductActivated { get { return "Thank you! AKIN has been activated."; } }

        /// <summary>Message of an activation that the licence server did not accept.</summary>
        public static string NotActivactedError { get { return "AKIN could not be activated. Please check your activation code and try again. You can see your activation code by logging into your account at the online store."; } }

        /// <summary>Message of an upgrade that the licence server did not accept.</summary>
        public static string NotUpgradedError { get { return "AKIN could not be upgraded. Please check the activation code of your upgrade and try again. You can see your activation code by logging into your account at the online store."; } }

        /// <summary>Message when no web browser could be started for the online store.</summary>
        public static string NoBrowserError { get { return "No web browser could be started to open the AKIN online store. Please open the online store in your web browser."; } }

        /// <summary>Message when the online store could not be opened.</summary>
        public static string CannotAccessStoreError { get { return "The AKIN online store could not be opened. Please check your internet connection and try again."; } }
    }
}
