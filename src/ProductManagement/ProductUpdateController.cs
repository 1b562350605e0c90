/*
 * Runs update-related UI for callers on other threads by passing each piece of work through Invoke
 * to the thread that owns this hidden form's handle, reached through the lazily created Instance.
 * StartBusyWithOperationForm and CloseBusyWithOperationForm are meant to bracket an operation: the
 * start shows a busy form after a one-second delay and disables this form, and the close removes
 * the busy form and re-enables this form. The cancelBusyOperationForm flag they share decides
 * whether a pending busy form is still shown. StartUpdateDialog turns an update-check result into
 * a prompt and, when the user accepts, waits out any database save, shuts data down and runs the
 * installer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using DorneRix.Akin.CommonTypes.FileOperations;
using DorneRix.Akin.PrivateCloud;
using DorneRix.Akin.Engine.ProductManagement;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.Operations;
using DorneRix.Akin.CommonOperationsAndControls.UtilityForms;
using DorneRix.Akin.CommonTypes;

namespace DorneRix.Akin.ProductManagement
{
    /// <summary>
    /// Client code to implement product updates.
    /// </summary>
    /// 
    /// <remarks>
    /// The threads that make these calls are not the main UI thread, so all UI interaction is run through Invoke on this form.
    /// </remarks>
    /// 
    public class ProductUpdateController : Form
    {
        #region Fields

        /// <summary>
        /// Non-null only while a busy form is on screen; the start delegate's null check keeps a
        /// second one from being created.
        /// </summary>
        private Forms.BusyWithOperationForm busyWithOperationFrm;
        /// <summary>
        /// Set by CloseBusyWithOperationForm and cleared by StartBusyWithOperationForm, so a close
        /// cancels only the busy form of the operation started before it.
        /// </summary>
        private bool cancelBusyOperationForm;

        #endregion

        #region Properties

        /// <summary>
        /// Created on the first read of Instance; every caller shares this one form and its
        /// busy-form state.
        /// </summary>
        private static ProductUpdateController instance;
        public static ProductUpdateController Instance
        {
            get
            {
                if (ProductUpdateController.instance == null)
                    ProductUpdateController.instance = new ProductUpdateController();

                return ProductUpdateController.instance;
            }
        }

        #endregion

        #region Methods

        public void StartBusyWithOperationForm(string caption, string message)
        {
            this.cancelBusyOperationForm = false;

            // Invoke needs a window handle, so the handle is created on first use, by whichever
            // thread calls first.
            if (!this.IsHandleCreated)
                this.CreateHandle();

            this.Invoke((MethodInvoker)(() =>
            {
                if (this.busyWithOperationFrm == null)
                {
                    // Waits a second on the handle's thread before showing. If
                    // CloseBusyWithOperationForm has run since this start, the flag is set and no
                    // busy form appears.
                    Thread.Sleep(TimeSpan.FromSeconds(1.0));
                    if (!this.cancelBusyOperationForm)
                    {
                        busyWithOperationFrm = new Forms.BusyWithOperationForm(caption, message);
                        this.Enabled = false;
                        busyWithOperationFrm.Show();
                        busyWithOperationFrm.loadingGIF.Visible = true;
                        busyWithOperationFrm.Refresh();
                    }
                }
            }));
        }

        public void CloseBusyWithOperationForm()
        {
            if (!this.IsHandleCreated)
                this.CreateHandle();

            if (this.IsHandleCreated)
            {
                MethodInvoker DisposeForm = new MethodInvoker(() =>
                    {
                        // Set before the null check so that it applies whether or not a busy form
                        // was ever shown.
                        this.cancelBusyOperationForm = true;
                        if (this.busyWithOperationFrm != null && !this.busyWithOperationFrm.IsDisposed)
                        {
                            this.busyWithOperationFrm.Close();
                            // Cleared so that the next StartBusyWithOperationForm passes its null
                            // check and can show a new busy form.
                            this.busyWithOperationFrm = null;
                        }
                        // Re-enabled in every case, which undoes the disable done by a start whose
                        // busy form was shown.
                        this.Enabled = true;
                    });

                this.Invoke(DisposeForm);
            }
        }

        public void StartUpdateDialog(bool blockUIWhileUpdating, UpdateStatusResultTypes updateCheckResult, string updateVersion, string releaseNotes)
        {
            try
            {
                // A first call creates the handle; later calls rebuild it with RecreateHandle
                // before invoking.
                if (!this.IsHandleCreated)
                    this.CreateHandle();
                else
                    this.RecreateHandle();

                MethodInvoker DisplayDialog = new MethodInvoker(() =>
                {
                    // With UpToDate, a message appears only when blockUIWhileUpdating is true;
                    // otherwise nothing is shown.
                    if (updateCheckResult == UpdateStatusResultTypes.UpToDate)
                    {
                        if (blockUIWhileUpdating)
                        {
                            // The using block has no body; all the work happens in the UserMessage
                            // constructor and in its disposal.
                            using (CommonOperationsAndControls.UserMessage userMessage = new CommonOperationsAndControls.UserMessage("AKIN Update Status", "AKIN is up-to-date."))
                            {
                            }
                        }
                    }
                    else
                    {
                        DialogResult dialogDecision;

                        // Create proper dialog
                        if (updateCheckResult == UpdateStatusResultTypes.UpdateRequested)
                        {
                            // Passing null status text keeps the dialog's default prompt; any
                            // other result that is not UpToDate gets the stronger recommendation
                            // text below.
                            ProductUpdateDialog productUpdateDialog = new ProductUpdateDialog(null, updateVersion, releaseNotes);
                            // Blocks until the user clicks Install, which returns Yes, or Cancel,
                            // which returns No; the dialog has no control box.
                            dialogDecision = productUpdateDialog.ShowDialog();
                            productUpdateDialog.Dispose();
                        }
                        else
                        {
                            ProductUpdateDialog productUpdateDialog = new ProductUpdateDialog("A product update is available. We strongly encourage you to install it.", updateVersion, releaseNotes);
                            dialogDecision = productUpdateDialog.ShowDialog();
                            productUpdateDialog.Dispose();
                        }

                        // Update if the user wants to
                        if (dialogDecision == DialogResult.Yes)
                        {
                            // Records whether the main form was put into its blocking busy state;
                            // the value is passed on to FinalizeApplicationShutdown.
                            bool appUIBlocked = false;

                            // Block UI
                            if (blockUIWhileUpdating)
                            {
                                ((Forms.frmMain)Program.AppContext.MainForm).StartAppBusyWithOperationBlocking("Starting Update", "Initializing update process...");
                                appUIBlocked = true;
                            }

                            // If we are in the middle of a save, wait until that is complete.
                            bool retrySaveShutdown = false;
                            // If a save is running, this thread loops until SavingDatabase turns
                            // false, and retrySaveShutdown then tells the shutdown that a save had
                            // been in progress.
                            if (DataManager.Instance.SavingDatabase)
                            {
                                while (DataManager.Instance.SavingDatabase)
                                {
                                    // Just wait
                                }
                                retrySaveShutdown = true;
                            }
                            
                            // Shutdown data.
                            DataManager.Instance.FinalizeApplicationShutdown(retrySaveShutdown, appUIBlocked);
                            
                            // A non-zero result is treated as a failed install; 0 ends the flow
                            // with no further message here.
                            int installResult = Engine.ProductManagement.ProductUpdate.InstallProductUpdate();
                            
                            // Unblock UI
                            if (blockUIWhileUpdating)
                            {
                                ((Forms.frmMain)Program.AppContext.MainForm).StopAppBusyWithOperationBlocking();
                            }

                            // Issue with update.
                            if (installResult != 0)
                            {
                                // Only blocking calls show the manual-reinstall message; every
                                // failure is traced below.
                                if (blockUIWhileUpdating)
                                {
                                    new CommonOperationsAndControls.UserMessage("AKIN update error",
                                        "We downloaded a new AKIN auto updater, but for some reason it failed to start. If the auto-update continues to fail, you should uninstall the current version and " +
                                        "download the latest version from the website here: https://www.product-vendor.example/Products/Consumer/akinHyperSearch. You will need to manually install the new version " +
                                        "and re-enter your activation code again. To see your activation code, you can log into your account here: https://www.product-vendor.example/OnlineStore, click " +
                                        "on “Manage My Account”, and view the activation code associated with your purchase.");
                                }

                                FileOperationsCommon.TraceException(new Exception("Product update error"), "Product update", "Product update failed.", true, string.Empty);
                            }
                        }
                    }
                });

                // Runs the whole flow, dialog and install included, on the handle's thread; the
                // calling thread waits until it returns.
                this.Invoke(DisplayDialog);
            }
            catch (Exception e)
            {
                // Exceptions from the handle setup or from the invoked flow, which Invoke passes
                // back to this thread, are traced here instead of reaching the caller.
                FileOperationsCommon.TraceException(e, "Product update", "Product update invocation failed.", true, string.Empty);
            }
        }

        /// <summary>
        /// Displays a UserMessage on the handle's thread, after the same create-or-recreate handle
        /// step as StartUpdateDialog; it returns once the constructor call has finished.
        /// </summary>
        public void ShowMessage(string title, string message)
        {
            if (!this.IsHandleCreated)
                this.CreateHandle();
            else
                this.RecreateHandle();
                        
            this.Invoke((MethodInvoker)(() =>
                {
                    new CommonOperationsAndControls.UserMessage(title, message);
                }));
        }
        #endregion
    }
}
