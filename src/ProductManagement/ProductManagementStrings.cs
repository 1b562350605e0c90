using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DorneRix.Akin.ProductManagement
{
    public static class ProductManagementStrings
    {
        public static string ErrorTitle { get { throw new NotImplementedException(); } }

        public static string SuccessTitle { get { throw new NotImplementedException(); } }

        public static string ProductActivated { get { throw new NotImplementedException(); } }

        public static string NotActivactedError { get { throw new NotImplementedException(); } }

        public static string NotUpgradedError { get { throw new NotImplementedException(); } }

        public static string NoBrowserError { get { throw new NotImplementedException(); } }

        public static string CannotAccessStoreError { get { throw new NotImplementedException(); } }
    }
}
