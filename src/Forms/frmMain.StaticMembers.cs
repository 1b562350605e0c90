/*
 * Declares the static members of the main form's partial class: one shared reference to a form
 * instance, a private lock object, the Windows session-end query message code and a parameterless
 * delegate type.
 */
using System.Windows.Forms;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonAnalytics.Constants;
using DorneRix.Akin.CommonOperations;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.CommonTypes.ProgramStartup;
using DorneRix.Akin.CommonTypes.Query;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Language;
using DorneRix.Akin.Engine.ServiceOperations;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFAkinService.Serializable;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.WCFSharedContracts.DataObjects;
using DorneRix.Akin.WCFSharedContracts.Exceptions;
using DorneRix.Akin.WCFSharedContracts.Query;
using DorneRix.Akin.WCFSharedContracts.Serializable;
using DorneRix.GNT;

namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
        /// <summary>
        /// Starts as null, so any code reading it must handle the unset case.
        /// </summary>
        public static frmMain MainForm = null;
        static readonly object lockObj = new object();

        /// <summary>
        /// 0x11 is the Windows message sent to ask whether the user session may end at logoff or
        /// shutdown.
        /// </summary>
        static int WM_QUERYENDSESSION = 0x11;

        #region Delegates
        private delegate void ShowMeDelegate();
        #endregion
    }
}
