/*
 * Handles the main form's menu items, hover effects and activation, mostly by opening other forms
 * or starting work off the UI thread. Web pages, update checks, shutdown and memory optimisation
 * run on background threads or tasks so the window stays responsive. Scan-affecting actions pause,
 * interrupt or suppress the shared ScanManager first and resume it afterwards. Shutdown
 * coordinates with DataManager: if the database is still saving, the final exit is left to a
 * callback that DataManager is given. The result-tab hover handlers share one target field and a
 * restartable timer, and ToggleVisibleResultsPane shows one pane from resultPaneControls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.ExportData;
using DorneRix.Akin.Engine.ProductManagement;
using DorneRix.Akin.Engine.WebBrowserIntegration;
using DorneRix.Akin.PrivateCloud;
using DorneRix.Akin.ProductManagement;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.DynamicProcessing;
using DorneRix.Transformers;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using DorneRix.Akin.ProcessManagement;

namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
        /// <summary>
        /// Event fires for entire main form any time it is activated and the OS think it is on top.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so pinned sticky surfaces that were hidden come back
            // whenever the main form returns to the front.
            FlingControlManager.UnhidePinnedStickySurfaces();

            // Get current global mouse position
            Point pos = GlobalMouseHandler.Instance.MousePosition;

            // Find box hack to force first click on it. 
            // Don't want to have to click once to launch window and then click again inside the window for action. Just want it to be one click like all other controls.
            if (GlobalFormOperations.PointIsWithinBounds(pos, this.panelFormBody.RectangleToScreen(txtFindTopics.Bounds)))
            {
                // Clicks one pixel inside the form's top-left corner and then at the original
                // pointer position, so the click that activated the window also lands in the Find
                // box.
                Point posHack = new Point(Left + 1, Top + 1);
                SendClick(posHack);
                SendClick(pos);
            }

            // activateRun alternates on each activation. When it is clear, docked pinned surfaces
            // are raised and Activate is called with the flag set. If that call raises this event
            // again, the nested run takes the else branch and clears the flag instead of looping.
            if (!activateRun)
            {
                
                foreach (var formPinned in FlingControlManager.PinnedStickySurfaces)
                {
                    if (formPinned.IsDocked)
                    {
                        formPinned.BringToFront();
                    }
                }

                activateRun = true;
                Activate();
            }
            else
            {
                activateRun = false;
            }

            // Only sources that are a Form, TopicControl or ItemsListControl, not disposed and
            // with a created handle, are asked to come on top. Null entries and sources of any
            // other type are skipped.
            foreach(IFlingControlSource flingSource in FlingControlManager.FlingControlSources)
            {
                if(flingSource!=null)
                {
                    Form flingSourceForm = flingSource as Form;
                    TopicControl flingSourceTopicControl = flingSource as TopicControl;
                    ItemsListControl flingSourceItemsControl = flingSource as ItemsListControl;
                    if((flingSourceForm!=null && !flingSourceForm.IsDisposed && flingSourceForm.IsHandleCreated) || (flingSourceTopicControl!=null && !flingSourceTopicControl.IsDisposed && flingSourceTopicControl.IsHandleCreated) || (flingSourceItemsControl!=null && !flingSourceItemsControl.IsDisposed && flingSourceItemsControl.IsHandleCreated))
                    {
                        flingSource.EnsureIsOnTop();
                    }
                }
            }
            
            // Keep the pretty "app is busy" window on top always.
            if(busyWithOperationFrm!=null && busyWithOperationFrm.IsHandleCreated && !busyWithOperationFrm.IsDisposed)
            {
                // Brought to front and made TopMost on every activation, so the busy window is not
                // hidden behind the main form or the fling sources raised just above.
                busyWithOperationFrm.BringToFront();
                busyWithOperationFrm.TopMost = true;
            }
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modeless: each click opens a new options window.
            UserOptions userOptions = new UserOptions();
            userOptions.Show();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout aboutForm = new frmAbout();
            aboutForm.ShowDialog();
        }

        private void btnFilter_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lblRecentItems_MouseLeave(object sender, EventArgs e)
        {

        }

        private void btnBrowse_MouseEnter(object sender, EventArgs e)
        {
            btnBrowse.ImageIndex = 1;
        }

        private void btnBrowse_MouseLeave(object sender, EventArgs e)
        {
            btnBrowse.ImageIndex = 0;
        }

        private void btnFilter_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void lblRecentItems_MouseMove(object sender, MouseEventArgs e)
        {
            // Reacts only while the label still has its non-selected back color. It rebuilds the
            // recent-items menu, records the label and the pointer position, and starts the timer
            // that opens the menu.
            if (lblRecentItems.BackColor == recentItemsNonSelBackColor)
            {
                SetRecentItemsMenu();
                focusFilterRecentTimerShowLabel = lblRecentItems;
                focusFilterRecentMouseEnterPos = GlobalMouseHandler.Instance.MousePosition;
                focusFilterRecentOpenMenuTimer.Start();
            }
        }

        private void ShutDownAkin()
        {
            // Set before the prompt and cleared again if the user answers No, so it is true only
            // while a shutdown is in progress.
            shuttingDown = true;
            // Defaults to Yes so that, when noPromptOnShutdown is set, shutdown proceeds without
            // asking.
            DialogResult shutdownAnswer = DialogResult.Yes; 
            if(!noPromptOnShutdown)
            {
                shutdownAnswer = MessageBox.Show(@"The AKIN process is meant to run constantly in order to monitor file directories and Outlook item changes. Shutting it down may cause it to miss some of these changes until the next time it runs an index scan.", @"Are you sure?", MessageBoxButtons.YesNo);
            }
                
            if(shutdownAnswer == DialogResult.Yes)
            {
                // Shutdown work runs on a background thread because finalising can wait on a
                // database save.
                new Thread(() =>
                {
                    bool displayedSavingScreen = false;
                    bool tempBlockedOperation = false;
                    // If a save is in progress, the busy window is shown and DataManager is given
                    // ExitAppNowSignalHandler. That lets it end the app itself once the save
                    // finishes.
                    if(DataManager.Instance.SavingDatabase)
                    {
                        tempBlockedOperation = true;
                        StartAppBusyWithOperationBlocking("Saving and shutting down.","Saving database and shutting down...");
                          
                        appIsClosing = true;
                        DataManager.Instance.ExitAppNowSignalUICallback = ExitAppNowSignalHandler;
                        displayedSavingScreen = true;
                    }
                
                    // displayedSavingScreen and tempBlockedOperation are both true only on the
                    // saving path, so DataManager knows whether the busy window is up.
                    DataManager.Instance.FinalizeApplicationShutdown(displayedSavingScreen, tempBlockedOperation);
                    appIsClosing = true;
                    if(tempBlockedOperation)
                    {
                        // The busy window is only taken down here if this thread put it up.
                        StopAppBusyWithOperationBlocking();
                    }
                    // While a save is still running, the app is not exited here; the exit is left
                    // to ExitAppNowSignalHandler.
                    if(!DataManager.Instance.SavingDatabase)
                    {
                        Application.Exit();    
                    }
                }){IsBackground = true}.Start();
            }
            else
            {
                shuttingDown = false;
            }
        }

        /// <summary>
        /// Callback handed to DataManager during a saving shutdown. It removes the busy window
        /// before exiting, so the app does not close with it still showing.
        /// </summary>
        private void ExitAppNowSignalHandler()
        {
            StopAppBusyWithOperationBlocking();
            Application.Exit();
        }

        private void shutdownEndsTheAKinProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShutDownAkin();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The update check runs on a background thread so the menu click returns at once.
            new Thread(() =>
            {
                ProductUpdate.CheckForUpdates(true, true); 
            }) {IsBackground = true}.Start();
        }

        private void activateTheProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ActivationRegistrationDialog ard = new ActivationRegistrationDialog())
            {
                // Any running scan is interrupted before key registration starts.
                ScanManager.Instance.InterruptScan();

                // The argument is false here and true in the upgrade handler, which is the only
                // difference between the two registration calls.
                bool activated = ProductActivation.Instance.StartActivationKeyRegistration(false); 
                if (activated)
                {
                    UserMessage successMessage = new UserMessage(ProductManagementStrings.SuccessTitle, ProductManagementStrings.ProductActivated);
                    // After a successful activation, the activate item is hidden. Then either the
                    // scan settings are reset and opened with a rebuild notice, or, when
                    // SuspendEncapsulation is false, the upgrade item is offered.
                    activateTheProductToolStripMenuItem.Visible = false;
                    if (GlobalsAkin.SuspendEncapsulation)
                    {
                        DataManager.Instance.ResetDefaultScanSettingsForPaid();

                        UserMessage reindexMessage = new UserMessage("Rebuild Required", "Since AKIN has been upgraded, it will now rebuild the indexes.");
                        OpenScanSettings(false,true, true);
                    }
                    else
                    {
                        activateUpgradeToolStripMenuItem.Visible = true;
                    }
                }
                else
                {
                    UserMessage notActivated = new UserMessage(ProductManagementStrings.ErrorTitle, ProductManagementStrings.NotActivactedError);
                }
            }
        }

        private void txtFindTopics_Click(object sender, EventArgs e)
        {
            // The global mouse hook is installed only while HookHandle is 0, so repeated clicks do
            // not install it again.
            if (GlobalMouseKeyboardHooker.HookHandle == 0)
            {
                GlobalMouseKeyboardHooker.HookToGlobalMouseEvents();
            }
        }

        private void panelFormBody_Click(object sender, EventArgs e)
        {
            // Same hook check as the Find box click, so clicking anywhere on the form body also
            // installs the hook.
            if (GlobalMouseKeyboardHooker.HookHandle == 0)
            {
                GlobalMouseKeyboardHooker.HookToGlobalMouseEvents();
            }
        }

        private void viewDocumentationOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening the page runs on a background thread. A Win32Exception from Process.Start is
            // turned into a message to the user.
            new Thread(() =>
            {
                try
                {
                    Process.Start("http://vendor.example/Products/Consumer/akinHyperSearch/Documentation.aspx");
                }
                catch (Win32Exception)
                {
                    // No program opens web addresses (no browser): the user is told where to go.
                    UserMessage noBrowserError = new UserMessage("No Web Browser", "No web browser could be started to open http://vendor.example/Products/Consumer/akinHyperSearch/Documentation.aspx. Please open it in your web browser.");
                }
            }) {IsBackground = true}.Start();
        }

        private void chkExpandContract_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioSortByDate_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioSortBySimilarity_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void btnBrowse2_MouseEnter(object sender, EventArgs e)
        {
            // Hovering btnBrowse2 switches btnBrowse's image to index 1; leaving it restores index
            // 0.
            btnBrowse.ImageIndex = 1;
        }

        private void btnBrowse2_MouseLeave(object sender, EventArgs e)
        {
            btnBrowse.ImageIndex = 0;
        }

        private void btnBrowse2_Click(object sender, EventArgs e)
        {
            // If the scan was actually paused, the UI thread sleeps 0.3 seconds before the browse
            // form is created.
            bool scanPaused = PauseScanAndStartTimer();
            if(scanPaused)
            {
                Thread.Sleep(TimeSpan.FromSeconds(.3));
            }
            BrowseTopicsForm browseTopics = new BrowseTopicsForm();
            browseTopics.Show();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void buyProToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new Thread(() =>
            {
                try
                {
                    System.Diagnostics.Process.Start(@"https://www.vendor.example/OnlineStore/Default.aspx");
                }
                catch (Win32Exception win32Exception)
                {
                    // One specific error code gets the no-browser message; any other
                    // Win32Exception or other exception gets the cannot-access-store message. Each
                    // message object is disposed right after it is constructed.
                    if (win32Exception.ErrorCode == -2147467259)
                    {
                        UserMessage noBrowserError = new UserMessage(ProductManagementStrings.ErrorTitle, ProductManagementStrings.NoBrowserError);
                        noBrowserError.Dispose();
                    }
                    else
                    {
                        UserMessage createFailurePrompt = new UserMessage(ProductManagementStrings.ErrorTitle, ProductManagementStrings.CannotAccessStoreError);
                        createFailurePrompt.Dispose();
                    }
                }
                catch (Exception e3)
                {
                    UserMessage createFailurePrompt = new UserMessage(ProductManagementStrings.ErrorTitle, ProductManagementStrings.CannotAccessStoreError);
                    createFailurePrompt.Dispose();
                } 
            }) {IsBackground = true}.Start();
        }

        private void activateUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The scan is interrupted before upgrade registration starts.
            ScanManager.Instance.InterruptScan();
            bool activated = ProductActivation.Instance.StartActivationKeyRegistration(true);
            if (activated)
            {
                // Menu items are hidden and a rebuild is started only when SuspendEncapsulation is
                // set after a successful upgrade; otherwise a success leaves the menu unchanged.
                if (GlobalsAkin.SuspendEncapsulation)
                {
                    UserMessage successMessage = new UserMessage(ProductManagementStrings.SuccessTitle, ProductManagementStrings.ProductActivated);
                    activateTheProductToolStripMenuItem.Visible = false;
                    activateUpgradeToolStripMenuItem.Visible = false;
                    buyProToolStripMenuItem.Visible = false;
                    DataManager.Instance.ResetDefaultScanSettingsForPaid();
                    UserMessage reindexMessage = new UserMessage("Rebuild Required", "Since AKIN has been upgraded it will now rebuild the indexes.");
                    OpenScanSettings(false, true, true);
                }
            }
            else
            {
                UserMessage notUpgraded = new UserMessage(ProductManagementStrings.ErrorTitle, ProductManagementStrings.NotUpgradedError);
            }
        }

        private void lblNameResults_MouseEnter(object sender, EventArgs e)
        {
            // Stopping and restarting the timer resets its delay, so the timer measures time from
            // the most recent tab the pointer entered. The same pattern is used by the other three
            // result tabs.
            menuTempSelectTimer.Stop();
            // Records which result pane the hovered tab stands for before the shared hover handler
            // and the timer run.
            searchResultControlToMakeVisible = nameSearchResultsControl;
            resultTab_MouseEnter(sender, e);
            menuTempSelectTimer.Start();
        }

        private void lblContentResults_MouseEnter(object sender, EventArgs e)
        {
            menuTempSelectTimer.Stop();
            searchResultControlToMakeVisible = contentSearchResultsControl;
            resultTab_MouseEnter(sender, e);
            menuTempSelectTimer.Start();
        }

        private void lblEmailResults_MouseEnter(object sender, EventArgs e)
        {
            menuTempSelectTimer.Stop();
            searchResultControlToMakeVisible = emailToFromSearchResultsControl;
            resultTab_MouseEnter(sender, e);
            menuTempSelectTimer.Start();
        }

        private void lblKeywordResults_MouseEnter(object sender, EventArgs e)
        {
            menuTempSelectTimer.Stop();
            searchResultControlToMakeVisible = keyWordSearchResultsControl;
            resultTab_MouseEnter(sender, e);
            menuTempSelectTimer.Start();
        }

        private void ToggleVisibleResultsPane(TopicsItemsSplitPanelControl controlToMakeVisible)
        {
            // Shows the given pane and hides every other one in resultPaneControls. If the
            // argument is null or not in the list, all panes end up hidden.
            foreach(TopicsItemsSplitPanelControl control in resultPaneControls)
            {
                if(control == controlToMakeVisible)
                {
                    control.Visible = true;
                }
                else
                {
                    control.Visible = false;
                }
            }
        }

        private void hangsWhenClickingDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Looks for the help document next to the executable first and, if it is not there,
            // under the current user's Documents folder. If neither file exists, nothing is shown.
            string rtfFilePath1 = Application.StartupPath + @"\UserMessageWin8Office2013.rtf";
            if(File.Exists(rtfFilePath1))
            {
                UserMessageRichText hangDocMessage1 = new UserMessageRichText(new Point(0,0),rtfFilePath1,"Office Document Preview Hangs");
                hangDocMessage1.Show();
            }
            else
            {
                string rtfFilePath = GlobalsAkin.SystemUsersPath + @"\" + Environment.UserName + @"\Documents\Visual Studio 2013\Projects\aKin_2012\AkinApp\Forms\UserMessageWin8Office2013.rtf";
                if (File.Exists(rtfFilePath))
                {
                    UserMessageRichText hangDocMessage = new UserMessageRichText(new Point(0, 0), rtfFilePath, "Office Document Preview Hangs");
                    hangDocMessage.Show();
                }
            }            
            
        }

        private void applicationCrashesOrWontStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOnlineHelpDoc("http://vendor.example/Products/Consumer/akinHyperSearch/Documentation.aspx#CrashWontStart");
        }

        private void outlookHangsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOnlineHelpDoc("http://vendor.example/Products/Consumer/akinHyperSearch/Documentation.aspx#OutlookHangs");
        }

        private void OpenOnlineHelpDoc(string url)
        {
            // A null or empty url does nothing. Otherwise the page is opened on a background
            // thread, and if no program can open it, the user is told the url to open by hand.
            if (!String.IsNullOrEmpty(url))
            {
                new Thread(() =>
                {
                    try
                    {
                        Process.Start(url);
                    }
                    catch (Win32Exception)
                    {
                        UserMessage noBrowserError = new UserMessage("No Web Browser", "No web browser could be started to open " + url + ". Please open it in your web browser.");
                    }
                }) {IsBackground = true}.Start();
            }
        }

        private void autoupdateNotWorkingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOnlineHelpDoc("http://vendor.example/Products/Consumer/akinHyperSearch/Documentation.aspx#AutoUpdateNotWorking");
        }

        private void fuzzyContentNotIndexingOnAllSupportedFileTypesToolStripMenuItem_Click(
            object sender, EventArgs e)
        {
            OpenOnlineHelpDoc("http://vendor.example/Products/Consumer/akinHyperSearch/Documentation.aspx#CantGetAllFuzzyContent");
        }

        private void pictureBoxAppStatus_Click(object sender, EventArgs e)
        {
        }
        public Point GetAppStatusPanelScreenLocation()
        {
            // pictureBoxAppStatus.Location is relative to panelFormBody, so it is converted
            // through that panel. For example, with the panel's client origin at screen (100, 200)
            // and a Location of (10, 5), the result is (110, 205).
            return panelFormBody.PointToScreen(pictureBoxAppStatus.Location);
        }
        private void privateCloudSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrivateCloudSettings privateCloudSettings = new PrivateCloudSettings();
            privateCloudSettings.Show();
        }

        private void openPlaylistToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The surface is created with no initial content. MainForm is set before
            // OpenPlaylistClickHandle, which runs the open-playlist action on it.
            StickySurfaceForm sf = new StickySurfaceForm(null, DataAccess.Instance, SetSelectedItem,AkinWCFService.GetRegisteredOpenItems, ShowInTaskbar);
            sf.MainForm = this;
            sf.OpenPlaylistClickHandle();
        }

        private void btnAddSearchSource_Click(object sender, EventArgs e)
        {
            // Processing is paused for the whole export. The message box blocks until dismissed,
            // so processing resumes only after the user closes it.
            ScanManager.Instance.PauseProcessing();
            DataManager.Instance.ExportAllItemsAsTxtDoc();
            MessageBox.Show("done exporting all items to txt doc!");
            ScanManager.Instance.ResumeProcessing();
        }

        private void scanSettingsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SaveSettingsHandler is passed as the callback, so settings saved in this window are
            // written through DataManager.
            ScanItemsNew scanItems = new ScanItemsNew(false, false, DataManager.Instance.CoreSettings, Program.AppUISettings, Program.OutlookSettings, Program.webBrowserSettings,null,SaveSettingsHandler);
            scanItems.Show();
        }

        /// <summary>
        /// Persists the database settings whenever the scan settings window calls back.
        /// </summary>
        private void SaveSettingsHandler()
        {
            DataManager.Instance.SaveDatabaseSettings();
        }

        private void directoryCompareToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryAnalysisToolForm analysisForm = new DirectoryAnalysisToolForm();
            // Modal: the main form waits until the analysis window closes.
            analysisForm.ShowDialog();
        }

        private void btnDeepSearch_Click(object sender, EventArgs e)
        {
            // Opened modeless with empty strings, 20 and false as its starting arguments.
            DeepDocumentSearchForm deepDocSearch = new DeepDocumentSearchForm(string.Empty, string.Empty, 20, false, string.Empty);
            deepDocSearch.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ViewFileDirChanges fileDirChanges = new ViewFileDirChanges();
            fileDirChanges.Show();
        }

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        private void optimizeMemoryUsageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All of the optimisation runs in a task stored in scanTask, off the UI thread.
            scanTask = Task.Factory.StartNew(() =>
            {

                // Scanning is suppressed before the interrupt and stays suppressed until
                // optimisation ends.
                ScanManager.Instance.SuppressScan = true;
                ScanManager.Instance.InterruptScan();

                if (EngineManager.Instance.MethodToTellHostToTempBlockOperations != null)
                {
                    // The host is told to block operations only if it has registered the callback;
                    // the matching unblock below is guarded the same way.
                    EngineManager.Instance.MethodToTellHostToTempBlockOperations("AKIN is Optimizing memory usage", "Please wait while we optimize to reduce memory usage.");
                }

                // Busy-waits until the scan status leaves both Started and Continued. If the
                // status never leaves those states, the task does not continue.
                while (ScanManager.Instance.ScanStatus.StatusType == ScanStatusTypes.Started || ScanManager.Instance.ScanStatus.StatusType == ScanStatusTypes.Continued)
                {
                    Thread.SpinWait(2000);
                }

                DataManager.Instance.OptimizeMemory();

                // A forced collection follows optimisation so the memory reading taken next
                // reflects the freed objects.
                GC.Collect();

                // Resets the baseline to current usage, so later memory comparisons start from the
                // optimised state. There is no catch in this task: an exception before this point
                // ends it before the host is unblocked and scanning is resumed.
                GlobalsAkin.MemoryStarting = GlobalsAkin.GetCurrentMemoryUsed();
                if (EngineManager.Instance.MethodToTellHostToStopBlockingOperations != null)
                {
                    EngineManager.Instance.MethodToTellHostToStopBlockingOperations();
                }
                ScanManager.Instance.SuppressScan = false;
                ScanManager.Instance.ResumeProcessing();
            });
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on explicit disposal, then lets the
            // base form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
