/*
 * Builds the main window's search-result area and keeps it in step with scans, mouse movement and
 * the operating system. Four result panes share one panel, and four tab labels choose which pane
 * is shown, with hover images and colours kept in step. Selecting a topic or item stores it on
 * Program and pushes it to satellite clients. Scan progress and completion events come from other
 * threads and are marshalled onto the form's thread through Invoke before they touch the status
 * text, progress bar or busy overlay. A timer-driven mouse check pauses scans while the pointer
 * rests on a topic tree, and closes the filters, recent-items and suggestion pop-ups once the
 * pointer has left them.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonOperationsAndControls.MouseKeyboard;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.LogAndException;
using DorneRix.Akin.Engine.OS;
using DorneRix.Akin.Properties;
using DorneRix.Akin.Engine.SatelliteClients;
using DorneRix.Akin.Forms;
using DorneRix.Akin.PrivateCloud;
using DorneRix.Akin.ProcessManagement;
using DorneRix.Akin.WCFSharedContracts;
using Microsoft.Win32;
using Timer = System.Timers.Timer;


namespace DorneRix.Akin.Forms
{
    public partial class frmMain : AkinFormBase
    {
        #region Initializing controls

        /// <summary>
        /// Loads custom controls that show the results per category
        /// </summary>
        private void LoadCustomControls()
        {
            // The name pane is the only one created with its own bounds, but all four panes end up
            // with DockStyle.Fill on panelResults. The rectangles passed here only matter until
            // docking takes over. Each pane reports selections back through SetSelectedTopic and
            // SetSelectedItem.
            nameSearchResultsControl = FactoryFormsAndControls.CreateTopicsItemsSplitPanelControl("StrongSearchResults", new Rectangle(0, 0, panelResults.Width - 20, panelResults.Height - 96),
                                                                                                  panelResults, 507, null,
                                                                                                  SetSelectedTopic, SetSelectedItem, true,
                                                                                                  AkinWCFService.GetRegisteredOpenItems,
                                                                                                  DataAccess.Instance, false, null, "Items having name or subject like search");
            nameSearchResultsControl.Dock = DockStyle.Fill;
            nameSearchResultsControl.ItemsControl.UsesFilters = true;
            // Every pane routes its search requests to the same SearchMain handler, so a search
            // started from any tab runs the same main search.
            nameSearchResultsControl.RunSearchHandler += SearchMain;
            // The name pane is the only one visible at start, matching selectedLabel being set to
            // lblNameResults at the end of this method.
            nameSearchResultsControl.Visible = true;
            // resultPaneControls is the list the mouse-move check walks to find a visible topic
            // tree under the pointer. Every pane must be added here, or hovering over it will not
            // pause scans.
            resultPaneControls.Add(nameSearchResultsControl);

            // Unlike the name pane, this pane and the two after it are given ResetInterface as a
            // callback argument.
            contentSearchResultsControl = FactoryFormsAndControls.CreateTopicsItemsSplitPanelControl("ContentSearchResults", new Rectangle(0, 16, panelResults.Width, panelResults.Height - 72),
                                                                                                  panelResults, 507, null,
                                                                                                  SetSelectedTopic, SetSelectedItem, false,
                                                                                                  AkinWCFService.GetRegisteredOpenItems,
                                                                                                  DataAccess.Instance, false, ResetInterface, "Items having content like search");
            contentSearchResultsControl.Dock = DockStyle.Fill;
            contentSearchResultsControl.ItemsControl.UsesFilters = true;
            contentSearchResultsControl.RunSearchHandler += SearchMain;
            // It stays hidden until its tab label is selected and ToggleVisibleResultsPane shows
            // it.
            contentSearchResultsControl.Visible = false;
            resultPaneControls.Add(contentSearchResultsControl);

            emailToFromSearchResultsControl =
                FactoryFormsAndControls.CreateTopicsItemsSplitPanelControl("EmailToFromSearchResults", new Rectangle(0, 16, panelResults.Width, panelResults.Height - 72),
                                                                           panelResults, 507, null,
                                                                           SetSelectedTopic, SetSelectedItem, false,
                                                                           AkinWCFService.GetRegisteredOpenItems,
                                                                           DataAccess.Instance, false, ResetInterface, "Emails having keyword tags like search");
            emailToFromSearchResultsControl.Dock = DockStyle.Fill;
            emailToFromSearchResultsControl.ItemsControl.UsesFilters = true;
            emailToFromSearchResultsControl.RunSearchHandler += SearchMain;
            emailToFromSearchResultsControl.Visible = false;
            resultPaneControls.Add(emailToFromSearchResultsControl);

            keyWordSearchResultsControl = FactoryFormsAndControls.CreateTopicsItemsSplitPanelControl("KeyWordSearchResults", new Rectangle(0, 16, panelResults.Width, panelResults.Height - 72),
                                                                                                  panelResults, 507, null,
                                                                                                  SetSelectedTopic, SetSelectedItem, true,
                                                                                                  AkinWCFService.GetRegisteredOpenItems,
                                                                                                  DataAccess.Instance, false, ResetInterface, "Items having keyword tags like search");
            keyWordSearchResultsControl.Dock = DockStyle.Fill;
            keyWordSearchResultsControl.ItemsControl.UsesFilters = true;
            keyWordSearchResultsControl.RunSearchHandler += SearchMain;
            keyWordSearchResultsControl.Visible = false;
            resultPaneControls.Add(keyWordSearchResultsControl);

            //Initialize tabs and default state
            tabResults.Add(lblNameResults);
            // tabResults holds the four tab labels. SelectResultTab walks this list to
            // un-highlight every tab other than the chosen one, so a tab left out of it would stay
            // highlighted.
            tabResults.Add(lblContentResults);
            tabResults.Add(lblEmailResults);
            tabResults.Add(lblKeywordResults);
            // The name tab starts as selected. DeselectResultTab never restores the normal image
            // or colour of whichever label selectedLabel points to.
            selectedLabel = lblNameResults;
        }

        #endregion

        #region Selection Events
        /// <summary>
        /// Sets the selected item to AKIN and subsequently to VS client
        /// </summary>
        /// <param name="selectedItem">the item to set as current selection</param>
        public void SetSelectedItem(InfoObjectAkin selectedItem)
        {
            // Program.SelectedItem holds the current item for the rest of the application. It is
            // stored first, then satellite clients are notified, so anything they read back
            // already matches.
            Program.SelectedItem = selectedItem;
            SatelliteClientManager.NotifyClientsOfAkinItemSelection(selectedItem);
        }

        /// <summary>
        /// Sets the selected Topic to AKIN and subsequently to VS client
        /// </summary>
        /// <param name="selectedTopic">the topic to set as current selection</param>
        public void SetSelectedTopic(InfoObjectAkin selectedTopic)
        {

            // A null topic means no topic is chosen, so the name pane goes back to a flat list
            // sorted by similarity. The subtopics checkbox and back button are hidden in that
            // case.
            if (selectedTopic == null)
            {
                nameSearchResultsControl.chkShowSubtopicsInList.Visible = false;
                nameSearchResultsControl.radioSortBySimilarity.Visible = true;
                nameSearchResultsControl.radioSortByDate.Checked = false;
                nameSearchResultsControl.radioSortBySimilarity.Checked = true;
                nameSearchResultsControl.panelBackButton.Visible = false;
            }
            else
            {
                // With a topic chosen, similarity sorting is hidden and date sorting is unchecked.
                // The back button is shown only when subtopics are listed. When the box is
                // unchecked, the button keeps whatever visibility it already had.
                nameSearchResultsControl.chkShowSubtopicsInList.Visible = true;
                nameSearchResultsControl.radioSortBySimilarity.Visible = false;
                nameSearchResultsControl.radioSortByDate.Checked = false;
                if (nameSearchResultsControl.chkShowSubtopicsInList.Checked)
                {
                    nameSearchResultsControl.panelBackButton.Visible = true;
                }
            }

            // The topic is stored on Program before clients are notified, the same order
            // SetSelectedItem uses.
            Program.SelectedTopic = selectedTopic;
            SatelliteClientManager.NotifyClientsOfAkinTopicSelection(selectedTopic);

        }

        #endregion

        #region Making the form visible
        public void ShowMe()
        {
            // ShowMe can be reached from WndProc or from other threads. Any call off the form's
            // thread is re-run on it through Invoke.
            if (InvokeRequired)
            {
                Invoke(new ShowMeDelegate(ShowMe));
            }
            else
            {
                Visible = true;
                // Restores a minimised window before bringing it forward.
                WindowState = FormWindowState.Normal;
                // Setting TopMost to true and straight back to false lifts the window above others
                // once, without leaving it pinned on top.
                TopMost = true;
                TopMost = false;
            }
        }

        #endregion

        #region Scan Event Handlers

        public void ScanCompletedHandler(ScanResult result)
        {
            // Skips all UI work while the app is closing or before the window handle exists, since
            // Invoke needs a created handle.
            if (!appIsClosing && IsHandleCreated)
            {
                pictureBoxAppStatus.Invoke(new MethodInvoker(() =>
                {
                    // The three checks run in order, and a later match overwrites an earlier one.
                    // A finished result shows the success text, and a cancelled result ends on the
                    // cancelled text whatever the other flags say.
                    if (result.Error || !result.Finished)
                    {
                        appStatusText = "An error occured while scanning and the job did not complete.";
                    }
                    if (result.Finished)
                    {
                        appStatusText = "Scan completed successfully.";
                    }
                    if (result.Cancelled)
                    {
                        appStatusText = "Scan was cancelled.";
                    }
                    // The bar is reset to zero and hidden, together with the status picture,
                    // whatever the outcome.
                    progressBar1.Value = 0;
                    progressBar1.Visible = false;
                    pictureBoxAppStatus.Visible = false;
                }));

                // Closes the busy overlay if one is open, but not during shutdown.
                if (!shuttingDown && busyWithOperationFrm != null)
                {
                    MainForm.StopAppBusyWithOperationBlocking();
                }
            }
        }

        public void UpdateScanProgressHandler(ProgressOfProcess progress)
        {
            // Status messages longer than this are cut to 100 characters plus "...". For example,
            // a 130-character message shows as 103 characters.
            int maxStatusTextLength = 100;
            
            // Full progress updates happen only when the scan is not in PartnerPass mode and the
            // update is not a cancellation. PartnerPass updates fall through to the branch below,
            // which only repaints the status picture while paused.
            if (!appIsClosing && ScanManager.Instance.ScanProcessSynchronizer.ProcessSyncType != ProcessSyncType.PartnerPass && !progress.Cancelled)
            {

                bool appStatusTextChanged = false;

                // The comparison is against prevAppStatusText, which keeps the untruncated
                // message. A long message repeated unchanged is therefore not treated as new, even
                // though the text on screen was shortened.
                if (prevAppStatusText != progress.UpdateMessage)
                {
                    appStatusTextChanged = true;
                    appStatusText = progress.UpdateMessage;
                    if (appStatusText.Length > maxStatusTextLength)
                    {
                        appStatusText = appStatusText.Substring(0, maxStatusTextLength) + "...";
                    }

                    prevAppStatusText = progress.UpdateMessage;
                }

                // Each UI step is a separate blocking Invoke. Layout is suspended before the
                // status picture and progress bar change and resumed after, so the form lays out
                // once for the whole update.
                if (IsHandleCreated)
                {
                    Invoke(new MethodInvoker(() =>
                        {
                            SuspendLayout();
                        })); //SuspendLayout if required

                    if (appStatusTextChanged)
                    {
                        // The status picture is shown and repainted only when the message actually
                        // changed, which avoids a repaint on every progress tick.
                        pictureBoxAppStatus.Invoke(new MethodInvoker(() => { pictureBoxAppStatus.Visible = true; pictureBoxAppStatus.Refresh(); }));
                    }

                    if (progressBar1.IsHandleCreated)
                    {
                        progressBar1.Invoke(new MethodInvoker(() =>
                            {
                                progressBar1.Visible = true;

                                if (progress.Cancelled)
                                {
                                    progressBar1.Maximum = 100;
                                    progressBar1.Value = 0;
                                }
                                else
                                {
                                    // TotalSteps is set first as the default maximum. When
                                    // BatchSteps is above zero, the bar tracks the current batch
                                    // instead of the whole scan. For example, with 20 of 50 batch
                                    // steps done, the bar reads 20 of 50.
                                    progressBar1.Maximum = progress.TotalSteps;
                                    try
                                    {
                                        if (progress.BatchSteps > 0)
                                        {
                                            progressBar1.Maximum = progress.BatchSteps;
                                            progressBar1.Value = progress.BatchStepsCompleted;
                                        }
                                        else
                                        {
                                            // Without batches, the bar shows StepsCompleted
                                            // against TotalSteps.
                                            progressBar1.Value = progress.StepsCompleted;
                                        }
                                    }
                                    catch { progressBar1.Maximum = progress.StepsCompleted; progressBar1.Value = progress.StepsCompleted; }
                                }
                            })); //Set progressbar
                    }

                    Invoke(new MethodInvoker(() =>
                    {
                        ResumeLayout();
                    })); //ResumeLayout if suspended
                }
            }
            else if (!appIsClosing && !progress.Cancelled && IsHandleCreated)
            {
                // In PartnerPass mode the bar is left alone. The status picture is repainted only
                // while the scan reports itself paused.
                pictureBoxAppStatus.Invoke(new MethodInvoker(() =>
                {
                    if (progress.Paused)
                    {
                        SuspendLayout();
                        pictureBoxAppStatus.Refresh();
                        ResumeLayout();
                    }
                }));
            }

        }

        #endregion

        #region Menu Event Handlers

        /// <summary>
        /// Remembers the result tab label the mouse has entered
        /// </summary>
        private void resultTab_MouseEnter(object sender, EventArgs e)
        {
            // Only records the hovered label. The menu timers stopped in resultTab_MouseLeave act
            // on this later.
            labelToSelect = sender as Label;
        }

        /// <summary>
        /// Highlights a tab with its selected image and the highlight colour on its searching
        /// indicator. It then runs the mouse-leave logic on every other tab in tabResults, so
        /// exactly one tab looks selected afterwards.
        /// </summary>
        private void SelectResultTab(Label resultTabLabel)
        {

            // selectedLabel is set before the other tabs are processed. That way
            // DeselectResultTab, called through resultTab_MouseLeave, skips this label and
            // re-applies its selected colours.
            selectedLabel = resultTabLabel;

            switch (resultTabLabel.Name)
            {
                case "lblNameResults":
                    resultTabLabel.Image = Resources.Menu_NameAndSubjectsSelected;
                    searchingGif1.BackColor = Color.FromArgb(142, 189, 240);
                    break;
                case "lblContentResults":
                    resultTabLabel.Image = Resources.Menu_ContentSearchSelected;
                    searchingGif2.BackColor = Color.FromArgb(142, 189, 240);
                    break;
                case "lblEmailResults":
                    resultTabLabel.Image = Resources.Menu_EmailToFromSelected;
                    searchingGif3.BackColor = Color.FromArgb(142, 189, 240);
                    break;
                // This case colours the email tab itself, since the sub-menu label that triggers
                // it is not one of the four tabs.
                case "lblEmailSubMenu":
                    searchingGif3.BackColor = Color.FromArgb(142, 189, 240);
                    lblEmailResults.BackColor = Color.FromArgb(142, 189, 240);
                    lblEmailResults.ForeColor = Color.White;
                    break;
                case "lblKeywordResults":
                    resultTabLabel.Image = Resources.Menu_KeywordTagsSelected;
                    searchingGif4.BackColor = Color.FromArgb(142, 189, 240);
                    break;
            }

            // Labels in tabResults other than the chosen one go through resultTab_MouseLeave. That
            // also stops both menu timers.
            foreach (Label lbl in tabResults)
            {
                if (lbl != resultTabLabel)
                {
                    resultTab_MouseLeave(lbl, null);
                }
            }
        }

        /// <summary>
        /// Restores the normal image and indicator colour for a tab that is not the selected one.
        /// It then always re-asserts the selected tab's colours and shows the pane that belongs to
        /// it.
        /// </summary>
        private void DeselectResultTab(Label resultTabLabel)
        {
            if (resultTabLabel != selectedLabel)
            {
                switch (resultTabLabel.Name)
                {
                    case "lblNameResults":
                        resultTabLabel.Image = Resources.Menu_NameAndSubjects;
                        searchingGif1.BackColor = Color.FromArgb(225, 233, 244);
                        break;
                    case "lblContentResults":
                        resultTabLabel.Image = Resources.Menu_ContentSearch;
                        searchingGif2.BackColor = Color.FromArgb(225, 233, 244);
                        break;
                    case "lblEmailResults":
                        resultTabLabel.Image = Resources.Menu_EmailToFrom;
                        searchingGif3.BackColor = Color.FromArgb(225, 233, 244);
                        break;
                    case "lblEmailSubLabel":
                        searchingGif3.BackColor = Color.FromArgb(225, 233, 244);
                        lblEmailResults.BackColor = Color.FromArgb(225, 233, 244);
                        lblEmailResults.ForeColor = Color.Black;
                        break;
                    case "lblKeywordResults":
                        resultTabLabel.Image = Resources.Menu_KeywordTags;
                        searchingGif4.BackColor = Color.FromArgb(225, 233, 244);
                        break;
                }
            }

            // This runs even when the label passed in is the selected one. Any deselect call
            // therefore ends with the selected tab's pane visible. One click on a tab triggers
            // this once for each other tab.
            if (selectedLabel != null)
            {
                selectedLabel.BackColor = Color.FromArgb(142, 189, 240);
                selectedLabel.ForeColor = Color.White;

                if (selectedLabel == lblNameResults)
                {
                    ToggleVisibleResultsPane(nameSearchResultsControl); //Show relevant Results  
                }
                else if (selectedLabel == lblContentResults)
                {
                    ToggleVisibleResultsPane(contentSearchResultsControl);
                }
                else if (selectedLabel == lblEmailResults)
                {
                    ToggleVisibleResultsPane(emailToFromSearchResultsControl);
                }
                else if (selectedLabel == lblKeywordResults)
                {
                    ToggleVisibleResultsPane(keyWordSearchResultsControl);
                }
            }
        }

        /// <summary>
        /// Stops the menu timers and deselects the tab label the mouse has left
        /// unless it is the selected one
        /// </summary>
        private void resultTab_MouseLeave(object sender, EventArgs e)
        {
            // Leaving a tab cancels any pending hover-driven tab change held by these timers.
            menuTempSelectTimer.Stop();
            menuCommitSelectTimer.Stop();

            // The cast assumes the sender is a Label. SelectResultTab calls this directly with
            // labels from tabResults and a null EventArgs, which is never read.
            Label lbl = (Label)sender;
            if (lbl != selectedLabel)
            {
                DeselectResultTab(lbl);
            }
        }

        private void lblNameResults_Click(object sender, EventArgs e)
        {
            // Each click handler sets selectedLabel before SelectResultTab so the other tabs are
            // un-highlighted against the new choice. It then shows the matching pane directly.
            selectedLabel = (Label)sender;
            SelectResultTab(selectedLabel);
            ToggleVisibleResultsPane(nameSearchResultsControl);
        }

        private void lblContentResults_Click(object sender, EventArgs e)
        {
            selectedLabel = (Label)sender;
            SelectResultTab(selectedLabel);
            ToggleVisibleResultsPane(contentSearchResultsControl);
        }

        private void lblEmailResults_Click(object sender, EventArgs e)
        {
            selectedLabel = (Label)sender;
            SelectResultTab(selectedLabel);
            ToggleVisibleResultsPane(emailToFromSearchResultsControl);
        }

        private void lblKeywordResults_Click(object sender, EventArgs e)
        {
            selectedLabel = (Label)sender;
            SelectResultTab(selectedLabel);
            ToggleVisibleResultsPane(keyWordSearchResultsControl);
        }

        #endregion

        #region Process Mouse Moved (Management of menu form closures on mouse leave)
        private void MenuCloseTimer_Tick(object sender, EventArgs e)
        {
            // On each MenuCloseTimer tick the mouse check runs, so open pop-ups are re-tested even
            // when the mouse is not moving.
            mouseMoveMessageFilter_TheMouseMoved();
        }

        private void mouseMoveMessageFilter_TheMouseMoved()
        {
            // The position is read from Cursor.Position in screen coordinates. All bounds below
            // are converted with RectangleToScreen or taken from form locations to match.
            currMousePos = Cursor.Position;

            // Recording the time and clearing GlobalsAkin.IsIdle marks the user as active on every
            // check.
            lastMouseMoveTicks = DateTime.Now.Ticks;
            GlobalsAkin.IsIdle = false;

            // GlobalMouseHandler keeps the last position for other code, such as
            // focusFilterRecentMenuTimer_Tick, that reads it later.
            GlobalMouseHandler.Instance.MousePosition = currMousePos;

            // This flag stays true only when none of the filters form, recent-items form or
            // suggestion pop-up is open. Only then is MenuCloseTimer stopped at the end.
            bool closeMenuTimerCheck = true;

            // The scan is paused and the unpause timer started only when the manual scan form is
            // not showing. The pointer must also be over a visible pane's topic tree that has at
            // least one node.
            if ((manualScanForm == null || !manualScanForm.Visible))
            {

                foreach (TopicsItemsSplitPanelControl cntrl in resultPaneControls)
                {
                    if (cntrl != null && !cntrl.IsDisposed && cntrl.Visible &&
                        GlobalFormOperations.PointIsWithinBounds(currMousePos, cntrl.RectangleToScreen(cntrl.TopicControl.Bounds)))
                    {
                        if (cntrl.TopicControl.GetTreeViewTopics().Nodes.Count > 0)
                        {
                            PauseScanAndStartTimer();
                        }
                    }
                }
            }

            if (filtersForm != null && filtersForm.Visible)
            {
                closeMenuTimerCheck = false;
            }

            if (filtersForm != null && filtersForm.Visible)
            {
                // The filters form's hit area is stretched 25 pixels above its top edge, so the
                // gap between the filter button and the form does not count as leaving. The filter
                // button's own bounds also count as inside.
                if (!GlobalFormOperations.PointIsWithinBounds(currMousePos, new Rectangle(new Point(filtersForm.Location.X, filtersForm.Location.Y - 25), new Size(filtersForm.Width, filtersForm.Height + 25)))
                    && !GlobalFormOperations.PointIsWithinBounds(currMousePos, panelMenuButtons.RectangleToScreen(btnFilter.Bounds)))
                {
                    if (filtersForm != null)
                    {
                        // Hiding the filters form returns keyboard focus to the items list of the
                        // pane behind the selected tab. If the list has items and none is
                        // selected, the first one is selected.
                        filtersForm.Visible = false;
                        MenuCloseTimer.Stop();

                        if (selectedLabel != null)
                        {
                            TopicsItemsSplitPanelControl actionControl = GetResultsControlCorrespondingToLabel(selectedLabel);
                            if (actionControl != null && !actionControl.IsDisposed)
                            {
                                actionControl.ItemsControl.Focus();
                                if (actionControl.ItemsControl.lstItems.Items.Count > 0)
                                {
                                    if (actionControl.ItemsControl.lstItems.SelectedItems == null || actionControl.ItemsControl.lstItems.SelectedItems.Count < 1)
                                        actionControl.ItemsControl.lstItems.Items[0].Selected = true;
                                }
                            }
                        }
                    }
                }
            }

            if (recentItemsForm != null && recentItemsForm.Visible)
            {
                closeMenuTimerCheck = false;
            }

            // The recent-items check also runs when the form is hidden but the label still has a
            // hover colour, so the label gets reset once the pointer moves away.
            if ((recentItemsForm != null && recentItemsForm.Visible) || (recentItemsForm != null && lblRecentItems.BackColor != recentItemsNonSelBackColor))
            {
                // The pointer counts as inside if it is over the recent-items form or over the
                // recent-items label itself.
                if (!GlobalFormOperations.PointIsWithinBounds(currMousePos, recentItemsForm.Bounds) &&
                    !GlobalFormOperations.PointIsWithinBounds(currMousePos, panelSearchMenu.RectangleToScreen(lblRecentItems.Bounds)))
                {
                    if (recentItemsForm != null)
                    {
                        recentItemsForm.Visible = false;
                        MenuCloseTimer.Stop();
                    }
                    lblRecentItems.BackColor = recentItemsNonSelBackColor;
                    lblRecentItems.ForeColor = Color.White;
                }
            }
            else if (recentItemsForm == null || !recentItemsForm.Visible)
            {
                lblRecentItems.BackColor = recentItemsNonSelBackColor;
                lblRecentItems.ForeColor = Color.White;
            }


            // While the suggestion pop-up exists, MenuCloseTimer keeps running. The pop-up closes
            // only when the pointer is outside the search box and the widened area, and neither
            // the box nor the suggestion list has focus.
            if (suggestHover != null && !suggestHover.IsDisposed)
            {
                closeMenuTimerCheck = false;
                bool isWithin = false;
                // The widened area starts 50 pixels left of and above the pop-up but keeps its
                // right and bottom edges. For example, a 400x300 pop-up at (300,200) becomes a
                // 450x350 area at (250,150), still ending at x 700 and y 500.
                int hoverBoundsIncrement = 50;
                Point fullSuggestLoc = suggestHover.Location;
                fullSuggestLoc.X -= hoverBoundsIncrement;
                fullSuggestLoc.Y -= hoverBoundsIncrement;
                Size fullSuggestSize = suggestHover.Size;
                fullSuggestSize.Height += hoverBoundsIncrement;
                fullSuggestSize.Width += hoverBoundsIncrement;

                if (GlobalFormOperations.PointIsWithinBounds(currMousePos, panelFormBody.RectangleToScreen(txtFindTopics.Bounds)))
                    isWithin = true;

                // Each extra suggestion pop-up that is open widens the area to the right by its
                // width plus the separation gap, so moving across to it does not close the group.
                if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                    fullSuggestSize.Width += additionalSuggestHover1.Width + suggestHoverSeparation;

                if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                    fullSuggestSize.Width += additionalSuggestHover2.Width + suggestHoverSeparation;

                Rectangle fullSuggestRect = new Rectangle(fullSuggestLoc, fullSuggestSize);
                if (GlobalFormOperations.PointIsWithinBounds(currMousePos, fullSuggestRect))
                    isWithin = true;

                if (!isWithin && !txtFindTopics.Focused && !suggestHover.SuggestionsListControl.lstItems.Focused)
                {
                    MenuCloseTimer.Stop();
                    // The main pop-up and any open extra pop-ups are closed together.
                    suggestHover.Close();
                    if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
                        additionalSuggestHover1.Close();
                    if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
                        additionalSuggestHover2.Close();
                }
            }

            // With no pop-up left open, the close timer has nothing to watch and is stopped.
            if (closeMenuTimerCheck)
                MenuCloseTimer.Stop();

        }

        /// <summary>
        /// Maps a tab label to its result pane. Any other label, including null, returns null, and
        /// callers check for that.
        /// </summary>
        private TopicsItemsSplitPanelControl GetResultsControlCorrespondingToLabel(Label refLabel)
        {
            if (refLabel == lblNameResults)
            {
                return nameSearchResultsControl;
            }
            if (refLabel == lblContentResults)
            {
                return contentSearchResultsControl;
            }
            if (refLabel == lblEmailResults)
            {
                return emailToFromSearchResultsControl;
            }
            if (refLabel == lblKeywordResults)
            {
                return keyWordSearchResultsControl;
            }
            return null;
        }
        #endregion Process Mouse Moved (Management of menu form closures on mouse leave)

        #region Log Off and Reboot Send message (Signaling OS of AkIn shutdown)
        private void SubscribeGlobalMouseHandler()
        {
            // Subscribes MouseDown_Handler to the global mouse and keyboard hook's MouseDown
            // event.
            GlobalMouseKeyboardHooker.MouseDown += MouseDown_Handler;
        }

        protected override void WndProc(ref Message m)
        {
            // When Windows asks whether the session may end, the app shuts itself down without
            // prompting. It does this before the message reaches base.WndProc.
            if (m.Msg == WM_QUERYENDSESSION)
            {
                noPromptOnShutdown = true;
                ShutDownAkin();
            }
            else if (NativeMethods.WM_SHOWME != 0 && m.Msg == NativeMethods.WM_SHOWME)
            {
                // A second start asks the running copy to come forward.
                ShowMe();
            }

            // Every message, including the two handled above, still goes to the base form's
            // processing.
            base.WndProc(ref m);
        }

        #endregion

        #region Event Handlers For Scan 

        private void scanUnPauseTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped first, so each start gives one elapsed run. ScanStatus is read
            // once here and used for all the checks below.
            scanUnPauseTimer.Stop();
            ScanStatus scanStatus = ScanManager.Instance.ScanStatus;

            // In PartnerPass mode, resume is retried every 3 seconds until ResumeProcessing
            // returns true. This handler's thread is blocked until then.
            if (ScanManager.Instance.ScanProcessSynchronizer.ProcessSyncType == ProcessSyncType.PartnerPass)
            {
                bool resumed = false;

                while (!resumed)
                {
                    resumed = ScanManager.Instance.ResumeProcessing();
                    if (!resumed)
                    {
                        Thread.Sleep(TimeSpan.FromSeconds(3));
                    }
                }
            }

            // A continuous scan whose task has faulted, completed or been cancelled clears the
            // busy status. The update only happens when there is status text to change.
            if (scanStatus.StatusType == ScanStatusTypes.Continuous)
            {
                if (scanStatus.TaskStatus == System.Threading.Tasks.TaskStatus.Faulted
                    || scanStatus.TaskStatus == System.Threading.Tasks.TaskStatus.RanToCompletion
                    || scanStatus.TaskStatus == System.Threading.Tasks.TaskStatus.Canceled)
                {
                    if (!string.IsNullOrEmpty(appStatusText))
                    {
                        // UI changes are marshalled onto the main form's thread through
                        // MainForm.Invoke.
                        MainForm.Invoke(new MethodInvoker(() =>
                        {
                            // A faulted task leaves "Scan Error." on screen. Any other end state
                            // clears the text and hides the progress bar.
                            if (scanStatus.TaskStatus == System.Threading.Tasks.TaskStatus.Faulted)
                            {
                                appStatusText = "Scan Error.";
                            }
                            else
                            {
                                appStatusText = string.Empty;

                                progressBar1.Value = 0;
                                progressBar1.Visible = false;
                            }
                        }));
                    }
                }
            }
        }

        #endregion

        #region Panels
        private void focusFilterRecentMenuTimer_Tick(object sender, EventArgs e)
        {
            // The timer acts once per start. Recent items opens only if the label recorded when
            // the timer started was the recent-items label and the last known mouse position is
            // still over it.
            focusFilterRecentOpenMenuTimer.Stop();
            if ((focusFilterRecentTimerShowLabel != null) &&
                (focusFilterRecentTimerShowLabel == lblRecentItems) &&
                (GlobalFormOperations.PointIsWithinBounds(GlobalMouseHandler.Instance.MousePosition, panelSearchMenu.RectangleToScreen(lblRecentItems.Bounds))))
            {
                RecentItems_MouseEnter(sender, e);
            }
            // The recorded label is cleared so a later tick cannot act on a stale hover.
            focusFilterRecentTimerShowLabel = null;
        }

        public void StartAppBusyWithOperationBlocking(string caption, string message)
        {
            // The work runs on the form's thread. Nothing happens before the window handle exists,
            // or when busyWithOperationFrm is already set.
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(() =>
                {

                    if (busyWithOperationFrm == null)
                    {
                        // The one-second wait runs inside the Invoke, on the form's thread, before
                        // the overlay appears. If cancelBusyOperationForm is set by then, the
                        // overlay is not shown.
                        Thread.Sleep(TimeSpan.FromSeconds(1));
                        if (!cancelBusyOperationForm)
                        {
                            // The form body is disabled and the busy panel brought to the front,
                            // so the rest of the window cannot be used while the operation runs.
                            panelFormBody.Enabled = false;
                            lblOperationHeader.Text = caption;
                            lblOperationMessage.Text = message;
                            panelBusyWithOperation.Visible = true;
                            panelBusyWithOperation.BringToFront();
                            CenterBusyWithOperationPanel();
                            panelBusyWithOperation.Refresh();
                            cancelBusyOperationForm = false;
                        }
                    }
                }));
            }
        }

        void CenterBusyWithOperationPanel()
        {
            // Centres the panel across the form's width only and keeps its current Y. For example,
            // with a form 800 wide and a panel 300 wide, X is 400 - 150 = 250.
            int panelX = (Width / 2) - (panelBusyWithOperation.Width / 2);
            panelBusyWithOperation.Location = new Point(panelX, panelBusyWithOperation.Location.Y);
        }
        #endregion
    }
}
