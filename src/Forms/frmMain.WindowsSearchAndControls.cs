/*
 * Adds search, dialog, text-box hint, popup-menu and form-movement handling to the main form.
 * Content search builds SQL from the user's text through the Windows Search query helper and reads
 * the rows over OLE DB. Search text boxes show a gray italic hint label whenever they are empty.
 * The enter and leave handlers find that label from the control's Name and swap it for black
 * regular text, then back again. Form moves and resizes go through HandleFormChange, which
 * compares the new Bounds against previousBounds; that field is updated only afterwards. The scan,
 * filters and recent-items windows are kept in fields and reused or recreated according to
 * IsDisposed and Visible.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Reflection;
using System.Threading;

using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.Engine.AkinSearchInterop;
using DorneRix.Akin.Engine.Search;
using DorneRix.Akin.Engine.AkinDataInterop;
using DorneRix.Akin.Forms.Search;
using DorneRix.Akin.WCFSharedContracts;
using DorneRix.Akin.Engine.Organizer;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.Engine.SearchParser;
using DorneRix.Akin.Engine.SearchMatch;
using DorneRix.Akin.Forms.NewFeatures;
using DorneRix.DynamicProcessing;
using DorneRix.Akin.CommonAnalytics;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.ProcessManagement;
using Microsoft.Search.Interop;


namespace DorneRix.Akin.Forms
{
    public partial class frmMain : DorneRix.Akin.CommonOperationsAndControls.AkinFormBase
    {
        /// <summary>
        /// Queries the Windows Search system index for the user's text. It returns at most 200
        /// rows, most recently modified first, each holding item type, display path and URL. If
        /// reading rows fails, the rows read so far are returned. If a COMException occurs while
        /// setting up or running the query, a notice is shown and the list built so far is
        /// returned. Any other exception type leaves the method.
        /// </summary>
        private List<ContentSearchResult> SearchWindowsFileContents( string searchText )
        {
            // The 10 is only the starting capacity; the list grows to however many rows the query
            // returns, up to the 200 limit.
            List<ContentSearchResult> results = new List<ContentSearchResult>(10);

            try
            {
                CSearchManager searchManager = new CSearchManager();
                ISearchCatalogManager catalogManager = searchManager.GetCatalog ("SystemIndex");
                ISearchQueryHelper queryHelper = catalogManager.GetQueryHelper();

                // These three settings shape the SQL produced by GenerateSQLFromUserQuery, so they
                // must be assigned before that call. Because of the descending DateModified sort,
                // the 200-row cap keeps the newest items.
                queryHelper.QueryMaxResults = 200;
                // The reader below reads columns by position, so ItemTypeText must stay first,
                // ItemPathDisplay second and ItemUrl third; reordering this list would swap the
                // result fields.
                queryHelper.QuerySelectColumns = "System.ItemTypeText, System.ItemPathDisplay, System.ItemUrl, System.Search.EntryID";
                queryHelper.QuerySorting = "System.DateModified DESC";
            
                // Turns free user text into a full SELECT statement against the index, with the
                // columns, sort and row limit set above.
                string sql = queryHelper.GenerateSQLFromUserQuery (searchText);

                using ( OleDbConnection connection = new OleDbConnection ( queryHelper.ConnectionString )  )
                {
                    connection.Open();
                    using ( OleDbCommand command = new OleDbCommand (sql, connection) )
                    {
                        // Errors while executing or reading are swallowed here, so the caller gets
                        // whatever rows were added before the failure and the connection is still
                        // closed normally.
                        try
                        {
                            using ( OleDbDataReader reader = command.ExecuteReader() )
                            {
                                while ( reader.Read() )
                                {
                                    ContentSearchResult csResult = new ContentSearchResult();
                                    // GetString expects a non-null string in columns 0 and 1. The
                                    // URL column goes through GetValue().ToString(), so a DBNull
                                    // there becomes an empty string.
                                    csResult.ItemType = reader.GetString (0);
                                    csResult.Path = reader.GetString ( 1 );
                                    csResult.URL = reader.GetValue ( 2 ).ToString();
                                    results.Add ( csResult );
                                }
                            }
                        }
                        catch { }
                    }

                    
                    connection.Close ();
                }
            }
    
            catch( COMException )
            {
                // The notice is built inside a MethodInvoker because this method may run off the
                // UI thread. MainForm.Invoke runs it on the form's thread and waits for it to
                // finish.
                MethodInvoker showNoticeInvoker = ( ) =>
                {
                    // Places the notice at the screen point under the bottom-left corner of the
                    // keyword results item list, with a size of 400 by 20.
                    new MessageTransient( "AKIN content search is not working (Windows Search Service is disabled)", 3000, keyWordSearchResultsControl.ItemsControl.PointToScreen( new Point( keyWordSearchResultsControl.ItemsControl.Left, keyWordSearchResultsControl.ItemsControl.Bounds.Bottom ) ), new Size( 400, 20 ) );
                };

                MainForm.Invoke( showNoticeInvoker );
            }

            return results;
        }

        private void scanForNewFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the scan dialog with no welcome messages and no rebuild, so the running scan
            // is paused first.
            OpenScanSettings(false, false, false);
        }

        /// <summary>
        /// When runRebuild is false, scanning is paused, and if a pause actually happened the
        /// thread waits 300 ms before any window opens. On the first call with
        /// showInitialUserMessage, when no scan form exists yet, only the welcome RTF windows are
        /// shown. Otherwise a fresh modal ScanItemsForm is opened with the two flags.
        /// </summary>
        public void OpenScanSettings(bool showInitialUserMessage, bool runRebuild, bool rebuildEmailCache)
        {
            bool paused = false;
            if (!runRebuild)
            {
                paused = PauseScanAndStartTimer();
            }

            if (paused)
            {
                Thread.Sleep(new TimeSpan(0, 0, 0, 0, 300));
            }

            //is the initial one because it hasn't been shown before
            if (manualScanForm == null && showInitialUserMessage)
            {
                // Both RTF paths are built from StartupPath, so the message files must sit beside
                // the executable.
                string path = null;

                // Check the current version of the OS.
                if (GlobalsAkin.IsWindows8)
                {
                    // If Windows 8, add the "office 2013 on Windows 8 message" in addition to the Initial View message
                    path = System.Windows.Forms.Application.StartupPath + @"\UserMessageWin8Office2013.rtf";
                    var win8OfficeMsg = new UserMessageRichText(new Point(0, 0), path, "Windows 8+ MS Office Issue Notice");
                    // Show is modeless, so on Windows 8 both message windows open together at
                    // screen point (0, 0), with the welcome window shown last.
                    win8OfficeMsg.Show();
                }

                path = System.Windows.Forms.Application.StartupPath + @"\InitialUserMessage.rtf";
                var userMsg = new UserMessageRichText(new Point(0, 0), path, "Welcome User");
                userMsg.Show();
            }
            else
            {
                // Both branches end with a new ScanItemsForm. A dialog closed after ShowDialog is
                // hidden rather than disposed, so on later calls the else branch is the usual
                // path.
                if (manualScanForm == null || manualScanForm.IsDisposed)
                {
                    manualScanForm = new ScanItemsForm(runRebuild, rebuildEmailCache);
                    // ShowDialog blocks this method, and its caller, until the scan form is
                    // closed.
                    manualScanForm.ShowDialog();
                }
                else
                {
                    manualScanForm.Close();
                    manualScanForm = new ScanItemsForm(runRebuild, rebuildEmailCache);
                    manualScanForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Splits the title on spaces and punctuation and tests each piece against the list of
        /// officer titles. A piece matches only a whole entry of the list, so "R" or "RES" does
        /// not. For example, "Sr. VP, Sales" splits into "Sr", "",
        /// "VP", "", "Sales"; empty pieces are skipped and "VP" matches, so the result is true.
        /// Matching ignores case because each piece is upper-cased first.
        /// </summary>
        private bool JobTitleContainsOfficerDesignation( string jobTitle ) 
        {
            // Entries are separated by ", ". The test below wraps the list as ", CEO, ...,
            // TREASURY," so every entry, the first and last included, sits between ", " and ",".
            string corporateOfficerTitles = "CEO, COO, CFO, CTO, CIO, CCO, CDO, PRESIDENT, VP, TREASURY";

            string[] titleParts = jobTitle.Split( new char[] { ' ', '.', ',', '\\', '/', '&' } );
            foreach ( string part in titleParts )
            {
                // A piece "vp" becomes ", VP," and is found, while "VICE-PRESIDENT" is one piece
                // (a hyphen is not a separator) and is not. A null jobTitle makes Split throw, so
                // callers must pass a string.
                if (!string.IsNullOrEmpty( part ) && ( ", " + corporateOfficerTitles + "," ).Contains( ", " + part.ToUpperInvariant() + "," ) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates an email address item and adds it to DataManager, owned by the person when one
        /// is given and otherwise by the organization. A null or empty address, or both owners
        /// null, adds nothing.
        /// </summary>
        private void CreateEmailAddrObjectFromOutlookEmail( string emailAddress, PersonItem person, OrganizationItem organization )
        {
            EmailAddressItem item = null;
            if (!string.IsNullOrEmpty( emailAddress ))
            {
                //if the email address belongs to a person
                if (person != null)
                {
                    item = DataManager.Instance.CreateNewEmailAddressItem(emailAddress, person, true);
                    DataManager.Instance.AddInfoObject(item);
                }

                //if the email address belongs to an organization
                if (item == null && organization != null)
                {
                    item = DataManager.Instance.CreateNewEmailAddressItem(emailAddress, organization, true);
                    DataManager.Instance.AddInfoObject(item);
                }

                item = null;
            }
        }

        private void Application_ApplicationExit(object sender, EventArgs e)
        {
        }

        #region To-do lists
        /// <summary>
        /// All eight to-do list controls are cleared before being reloaded by deadline type, and
        /// every call is made with the same null topic.
        /// </summary>
        private void LoadToDoItems()
        {
            unscheduledTodoItemsQuickControl.ClearList(false);
            unscheduledTodoItemsCalendarControl.ClearList(false);
            todayToDoItemsControl.ClearList(false);
            specificDayToDoItemsControl.ClearList(false);
            thisWeekToDoItemsControl.ClearList(false);
            nextWeekToDoItemsControl.ClearList(false);
            overdueToDoItemsQuickControl.ClearList(false);
            overdueToDoItemsCalendarControl.ClearList(false);

            InfoObjectAkin selTopic = null;
            GetToDoItems(selTopic, ToDoDeadlineTypes.UnscheduledTodo, null, null);

            // Today is fetched before ThisWeek because its return value is passed as the ThisWeek
            // exclusion list.
            var todaysTodoItems = GetToDoItems(selTopic, ToDoDeadlineTypes.Today, null, null);

            GetToDoItems(selTopic, ToDoDeadlineTypes.ThisWeek, todaysTodoItems, null);

            GetToDoItems(selTopic, ToDoDeadlineTypes.NextWeek, null, null);

            GetToDoItems(selTopic, ToDoDeadlineTypes.Overdue, null, null);
        }

        /// <summary>
        /// Maps a deadline type to the list controls that display it. Unscheduled and Overdue each
        /// feed a quick and a calendar control. Today feeds both the today control and the
        /// specific-day control. Any type not listed gets no controls.
        /// </summary>
        private List<InfoObjectAkin> GetToDoItems( InfoObjectAkin selTopic, ToDoDeadlineTypes todoType, List<InfoObjectAkin> exclusionList, DateTime? specificDate )
        {
            List<ItemsListControl> listControls = new List<ItemsListControl>();

            switch (todoType)
            {
                case ToDoDeadlineTypes.UnscheduledTodo:
                    listControls.Add(unscheduledTodoItemsQuickControl);
                    listControls.Add(unscheduledTodoItemsCalendarControl);
                    break;

                case ToDoDeadlineTypes.Today:
                    listControls.Add(todayToDoItemsControl);
                    listControls.Add(specificDayToDoItemsControl);
                    break;

                case ToDoDeadlineTypes.ThisWeek:
                    listControls.Add(thisWeekToDoItemsControl);
                    break;

                case ToDoDeadlineTypes.NextWeek:
                    listControls.Add(nextWeekToDoItemsControl);
                    break;

                case ToDoDeadlineTypes.Overdue:
                    listControls.Add(overdueToDoItemsQuickControl);
                    listControls.Add(overdueToDoItemsCalendarControl);
                    break;

                case ToDoDeadlineTypes.SpecificDate:
                    listControls.Add(specificDayToDoItemsControl);
                    break;
            }

            return null;
        }

        private void radioSelectedTopic_Click(object sender, EventArgs e)
        {
        }

        private void radioAllTopics_Click(object sender, EventArgs e)
        {
        }

        private void chkGroupPrioritizeByTopic_Click(object sender, EventArgs e)
        {
            // Any change to the grouping checkbox reloads every to-do list from scratch.
            LoadToDoItems();
        }
        #endregion

        #region Text Controls
        /// <summary>
        /// Finds the hint text for a text box by its designer Name, so renaming a control breaks
        /// its hint. Names not listed return null, and such boxes get no hint.
        /// </summary>
        string GetSenderTextBoxLabel ( TextBox senderTextBox )
        {
            string label = null;

            switch ( senderTextBox.Name )
            {
                case ("txtFindTopics"):
                    label = FindTopicLabel;
                    break;

                case ("txtFullNameSearch"):
                    label = FullNameSearchLabel;
                    break;

                case ("txtFirstNameSearch"):
                    label = FirstNameSearchLabel;
                    break;

                case ("txtLastNameSearch"):
                    label = LastNameSearchLabel;
                    break;

                case ("txtEmailAddressSearchPeople"):
                    label = EmailAddressSearchLabel;
                    break;

                case ("txtAddressLinesSearch"):
                    label = AddressLinesSearchLabel;
                    break;

                case ("txtCitySearch"):
                    label = CitySearchLabel;
                    break;

                case ("txtPostalSearch"):
                    label = PostalSearchLabel;
                    break;

                case ("txtPhoneSearch"):
                    label = PhoneSearchLabel;
                    break;
            }

            return label;
        }

        /// <summary>
        /// Only the new-database tool strip box has a hint; every other tool strip box gets null.
        /// </summary>
        String GetSenderToolTextBoxLabel ( ToolStripTextBox senderTextBox )
        {
            string label = null;

            switch ( senderTextBox.Name )
            {
                case ( "toolStripTxtNewDatabase" ) :
                        label = NewDatabaseLabel;
                    break;
            }

            return label;
        }

        /// <summary>
        /// A box whose Text equals its label is treated as showing the hint. Its text is cleared
        /// and its style is switched from gray italic to black regular. Real text is selected
        /// instead, so typing replaces it. Text a user typed that happens to equal the label is
        /// also treated as the hint.
        /// </summary>
        private void TextControlEnterGeneric(TextBox textBox, string controlLabel)
        {
            textBox.Focus();

            if (textBox.Text == controlLabel)
            {
                textBox.Text = string.Empty;
                // The new Font keeps the family and size and changes only the style.
                textBox.Font = new Font(
                        textBox.Font.FontFamily, textBox.Font.Size, FontStyle.Regular);
                textBox.ForeColor = Color.Black;
            }
            else
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Duplicates the TextBox version because ToolStripTextBox is a tool strip item hosting a
        /// text box, not a TextBox, so it cannot be passed to that method.
        /// </summary>
        private void ToolTextControlEnterGeneric(ToolStripTextBox textBox, string controlLabel)
        {
            textBox.Focus();

            if (textBox.Text == controlLabel)
            {
                textBox.Text = string.Empty;
                textBox.Font = new Font(
                        textBox.Font.FontFamily, textBox.Font.Size, FontStyle.Regular);
                textBox.ForeColor = Color.Black;
            }
            else
            {
                textBox.SelectAll();
            }
        }

        /// <summary>
        /// Restores the hint only when the box is empty; any typed text keeps its current style.
        /// The background is reset to white along with the gray italic label.
        /// </summary>
        private void TextControlLeaveGeneric(TextBox textBox, string controlLabel )
        {
            if (string.IsNullOrEmpty(textBox.Text))
            {
                textBox.Text = controlLabel;
                textBox.ForeColor = Color.Gray;
                textBox.Font = new Font(
                        textBox.Font.FontFamily, textBox.Font.Size, FontStyle.Italic);
                textBox.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Tool strip counterpart of TextControlLeaveGeneric, for the same type reason as the enter
        /// pair.
        /// </summary>
        private void ToolTextControlLeaveGeneric(ToolStripTextBox textBox, string controlLabel)
        {
            if (string.IsNullOrEmpty(textBox.Text))
            {
                textBox.Text = controlLabel;
                textBox.ForeColor = Color.Gray;
                textBox.Font = new Font(
                        textBox.Font.FontFamily, textBox.Font.Size, FontStyle.Italic);
                textBox.BackColor = Color.White;
            }
        }

        /// <summary>
        /// One handler serves both control kinds by trying both casts; a sender of any other type
        /// is ignored.
        /// </summary>
        private void txtTextBoxGeneric_Enter(object sender, EventArgs e)
        {
            var toolTextBox = sender as ToolStripTextBox;
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                TextControlEnterGeneric(textBox, GetSenderTextBoxLabel(textBox));
            }
            else
            {
                if (toolTextBox != null)
                {
                    ToolTextControlEnterGeneric(toolTextBox, GetSenderToolTextBoxLabel(toolTextBox));
                }
            }
        }

        private void txtTextBoxGeneric_Leave(object sender, EventArgs e)
        {
            var toolTextBox = sender as ToolStripTextBox;
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                TextControlLeaveGeneric(textBox, GetSenderTextBoxLabel(textBox));
            }
            else
            {
                if (toolTextBox != null)
                {
                    ToolTextControlLeaveGeneric(toolTextBox, GetSenderToolTextBoxLabel(toolTextBox));
                }
            }
        }

        /// <summary>
        /// Hovering runs the same logic as entering, so moving the mouse over a box focuses it and
        /// clears its hint or selects its text.
        /// </summary>
        private void txtTextBoxGeneric_MouseEnter(object sender, EventArgs e)
        {
            var toolTextBox = sender as ToolStripTextBox;
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                TextControlEnterGeneric(textBox, GetSenderTextBoxLabel(textBox));
            }
            else
            {
                if (toolTextBox != null)
                {
                    ToolTextControlEnterGeneric(toolTextBox, GetSenderToolTextBoxLabel(toolTextBox));
                }
            }
        }

        /// <summary>
        /// Leaving with the mouse restores the hint on an empty box even if the box still has
        /// keyboard focus.
        /// </summary>
        private void txtTextBoxGeneric_MouseLeave(object sender, EventArgs e)
        {
            var toolTextBox = sender as ToolStripTextBox;
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                TextControlLeaveGeneric(textBox, GetSenderTextBoxLabel(textBox));
            }
            else
            {
                if (toolTextBox != null)
                {
                    ToolTextControlLeaveGeneric(toolTextBox, GetSenderToolTextBoxLabel(toolTextBox));
                }
            }
        }

        /// <summary>
        /// The sender is cast straight to TextBox, so this handler must only be attached to TextBox
        /// controls; a ToolStripTextBox sender would throw InvalidCastException.
        /// </summary>
        private void txtTextBoxGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the hint is cleared before the key lands; typed text is not selected, or each
            // key would replace it.
            if (((TextBox)sender).Text == GetSenderTextBoxLabel((TextBox)sender))
            {
                TextControlEnterGeneric((TextBox)sender, GetSenderTextBoxLabel((TextBox)sender));
            }
        }
        #endregion

        #region "View All"
        private void btnViewAllPeopleOrgs_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Misc Event Handling
        // to keep UI element locations in sync with the form
        private void frmMain_SizeChanged(object sender, EventArgs e)
        {
            // Any resize closes an open scan form.
            if (manualScanForm != null && !manualScanForm.IsDisposed)
            {
                manualScanForm.Close();
            }

            // HandleFormChange compares the new Bounds against previousBounds, so it must run
            // before previousBounds is overwritten.
            HandleFormChange();

            previousBounds = this.Bounds;

            // Minimizing hides pinned sticky surfaces, and when the form is not in the taskbar it
            // hides the form itself. Every other window state unhides the surfaces.
            if (WindowState == FormWindowState.Minimized )
            {
                FlingControlManager.HidePinnedStickySurfaces();

                if (!base.ShowInTaskbar)
                {
                    base.Visible = false;
                }
            }
            else
            {
                FlingControlManager.UnhidePinnedStickySurfaces();
            }
        }

        private void SetFilterItemsMenu()
        {
        }

        /// <summary>
        /// Opens the filters popup 25 pixels below the filter button, converted to screen
        /// coordinates through the button's panel. An existing popup that is not disposed is reused
        /// and only moved when hidden; one that is already visible is left as it is.
        /// </summary>
        private void filters_MouseEnter(object sender, EventArgs e)
        {
            MenuCloseTimer.Start();

            Point loc = new Point(this.btnFilter.Location.X, this.btnFilter.Location.Y + 25);
            Point start = this.panelMenuButtons.PointToScreen(loc);

            if (filtersForm == null || filtersForm.IsDisposed)
            {
                filtersForm = new FiltersForm(start, DataAccess.Instance);
                filtersForm.Show();
                // TopMost is set after Show here, and again each time a hidden popup is reshown.
                filtersForm.TopMost = true;
            }
            else
            {
                if (filtersForm != null && !filtersForm.IsDisposed && !filtersForm.Visible)
                {
                    filtersForm.Visible = true;
                    filtersForm.Location = start;
                    filtersForm.TopMost = true;
                }
            }
        }

        private void focusArea_MouseEnter(object sender, EventArgs e)
        {
        }

        private void SetRecentItemsMenu()
        {
        }

        /// <summary>
        /// Opens the recent-items popup 23 pixels below its label. A new popup is shown modally, so
        /// this handler blocks until it closes. A hidden popup that still exists gets a fresh
        /// recent-object list and a new position.
        /// </summary>
        private void RecentItems_MouseEnter(object sender, EventArgs e)
        {
            MenuCloseTimer.Start();

            // Checking whether the form rect width would go outside of the monitors width. If it does then make a change in the rect value
            // 457 is the width of the form.
            Rectangle screenDim = Screen.GetBounds(this);
            Point loc = new Point(this.lblRecentItems.Location.X, this.lblRecentItems.Location.Y + 23);
            Point start = this.panelSearchMenu.PointToScreen(loc);

            // Only the right edge of the form's monitor is checked. For example, with start.X
            // 1700, screen right 1920 and label width 80, 2157 exceeds 1920, so start.X becomes
            // 1700 - 377 = 1323. The popup's right edge, 1780, then lines up with the label's
            // right edge.
            if (start.X + 457 > screenDim.Right)
                start.X = start.X - (457 - lblRecentItems.Width);

            if (recentItemsForm == null || recentItemsForm.IsDisposed)
            {
                recentItemsForm = new RecentForm(start, DataManager.Instance.GetRecentObjects(), DataAccess.Instance);
                recentItemsForm.ShowDialog();
            }
            else
            {
                if (recentItemsForm != null && !recentItemsForm.IsDisposed && !recentItemsForm.Visible)
                {
                    recentItemsForm.Visible = true;
                    recentItemsForm.RecentObjects = DataManager.Instance.GetRecentObjects();
                    recentItemsForm.Location = start;
                    recentItemsForm.TopMost = true;
                }
            }
        }
        #endregion

        #region Browse Modal
        /// <summary>
        /// Pauses scanning the same way OpenScanSettings does, then opens a new modeless browse
        /// window on every click.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            bool paused = PauseScanAndStartTimer();
            if (paused)
            {
                Thread.Sleep(new TimeSpan(0, 0, 0, 0, 300));
            }

            BrowseTopicsForm browseForm = new BrowseTopicsForm();
            browseForm.Show();
        }

        #endregion

        #region Database Functions
        #endregion

        #region Main Menu Functionality
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void rebuildCurrentDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The active database is redeployed before automated scanning starts, so the scan runs
            // against the rebuilt database.
            DataManager.Instance.DeployAkinDatabase ( Program.ActiveDatabaseName );

            // Start the file scan thread
            ScanManager.Instance.StartAutomatedScanning( true );
        }

        private void settingsToolStripMenuItem1_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void settingsToolStripMenuItem1_DropDownOpened(object sender, EventArgs e)
        {
            // populatingMenuControls is true only while the database menu items are being
            // populated.
            populatingMenuControls = true;

            PopulateDatabaseToolStripMenuItems();
            populatingMenuControls = false;
        }

        /// <summary>
        /// Reads every ManagedDatabase setting. For names other than the default, it drops the
        /// first four characters whether or not they are "Akin", so "AkinSales" becomes "Sales".
        /// Such a name shorter than four characters would make Substring throw.
        /// </summary>
        void PopulateDatabaseToolStripMenuItems ( )
        {
            ICollection <DatabaseSetting> dbSettings = DataManager.Instance.GetDatabaseSettingsForKey( "ManagedDatabase" );

            string databaseName;
            foreach( DatabaseSetting setting in dbSettings )
            {
                databaseName = setting.Value;
                if ( databaseName != GlobalsAkin.DefaultUserDatabaseName )
                {
                    databaseName = databaseName.Substring ( "Akin".Length, ( databaseName.Length - "Akin".Length ) );
                }
            }
        }
        #endregion

        #region Database Switcher Control
        private void toolStripCmbSwitchDbs_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ClearTopicItemControls()
        {
            // The box is emptied first so the leave logic below puts the gray italic hint back.
            this.txtFindTopics.Text = string.Empty;
            this.TextControlLeaveGeneric(txtFindTopics, GetSenderTextBoxLabel(txtFindTopics));

            // Clears both the name and keyword result panes, topic trees and item lists alike.
            nameSearchResultsControl.TopicControl.GetTreeViewTopics().Nodes.Clear();
            nameSearchResultsControl.ItemsControl.ClearList(true);

            keyWordSearchResultsControl.TopicControl.GetTreeViewTopics().Nodes.Clear();
            keyWordSearchResultsControl.ItemsControl.ClearList(true);
        }

        public void SetTitleTextForForm()
        {
            string crntDb = Program.ActiveDatabaseName;

            // The length check keeps names shorter than four characters unchanged. "AkinWork"
            // becomes "Work", and the default database name is never trimmed.
            if (crntDb != GlobalsAkin.DefaultUserDatabaseName && crntDb.Length >= "Akin".Length)
            {
                crntDb = crntDb.Substring("Akin".Length, (crntDb.Length - "Akin".Length));
            }
        }
        #endregion

        #region Drop Down Switcher Control
        private void toolStripCmbDeleteDbs_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void frmMain_Move(object sender, EventArgs e)
        {
        }

        private void lblFocusArea_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lblRecentItems_MouseEnter(object sender, EventArgs e)
        {
            // Highlights the label and records it, along with the mouse position, before starting
            // the open-menu timer.
            this.lblRecentItems.BackColor = Color.FromArgb(225, 233, 244);
            this.lblRecentItems.ForeColor = Color.Black;
            SetRecentItemsMenu();

            focusFilterRecentTimerShowLabel = this.lblRecentItems;
            focusFilterRecentMouseEnterPos = GlobalMouseHandler.Instance.MousePosition;
            focusFilterRecentOpenMenuTimer.Start();

            // A HookHandle of 0 means no global mouse hook is installed yet, so the hook is added
            // only once.
            if (GlobalMouseKeyboardHooker.HookHandle == 0)
            {
                GlobalMouseKeyboardHooker.HookToGlobalMouseEvents();
            }
        }

        private void btnFilter_MouseEnter(object sender, EventArgs e)
        {
            SetFilterItemsMenu();

            // Unlike the recent-items label, the filter button leaves
            // focusFilterRecentTimerShowLabel unchanged.
            focusFilterRecentMouseEnterPos = GlobalMouseHandler.Instance.MousePosition;
            focusFilterRecentOpenMenuTimer.Start();
        }

        private void lblFocusArea_Click(object sender, EventArgs e)
        {
            // The click stops the hover timer and handles the menu itself.
            focusFilterRecentOpenMenuTimer.Stop();
            focusArea_MouseEnter(sender, e);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            focusFilterRecentOpenMenuTimer.Stop();
            // Clicking toggles the popup. A visible popup is hidden but not disposed, so
            // filters_MouseEnter can show it again later.
            if (filtersForm != null && !filtersForm.IsDisposed && filtersForm.Visible )
            {
                filtersForm.Visible = false;
            }
            else
            {
                SetFilterItemsMenu();
                filters_MouseEnter(sender, e);

                if (GlobalMouseKeyboardHooker.HookHandle == 0)
                {
                    GlobalMouseKeyboardHooker.HookToGlobalMouseEvents();
                }
            }
        }

        private void lblRecentItems_Click(object sender, EventArgs e)
        {
            // Unlike the filter button, this click never hides the popup; it always runs the open
            // path.
            focusFilterRecentOpenMenuTimer.Stop();
            SetRecentItemsMenu();
            RecentItems_MouseEnter(sender, e);
        }

        /// <summary>
        /// Handles closing any open sticky note surfaces or file hover previews and then any 
        /// sticky surfaces or file hover previews that were open before a change occurred
        /// </summary>
        private void frmMain_LocationChanged(object sender, EventArgs e)
        {
            // previousBounds is updated after the change is handled, so the next move is measured
            // from this position.
            HandleFormChange();

            previousBounds = this.Bounds;
        }

        private void HandleFormChange()
        {
            // Nothing runs while the form reloads or before both result controls exist, because
            // the checks below read their child controls.
            if (reloadingForm || nameSearchResultsControl == null || keyWordSearchResultsControl == null ) 
                return;
                     
            // Close any open file hover previews
            if (GlobalFormOperations.ActivePreviewHoverForm != null && GlobalFormOperations.ActivePreviewHoverOwner != null)
            {
                // A hover preview is closed only when it belongs to one of the four result
                // controls; previews owned elsewhere stay open.
                if (GlobalFormOperations.ActivePreviewHoverOwner == nameSearchResultsControl.ItemsControl ||
                    GlobalFormOperations.ActivePreviewHoverOwner == nameSearchResultsControl.TopicControl ||
                    GlobalFormOperations.ActivePreviewHoverOwner == keyWordSearchResultsControl.ItemsControl ||
                    GlobalFormOperations.ActivePreviewHoverOwner == keyWordSearchResultsControl.TopicControl)
                {
                    GlobalFormOperations.ActivePreviewHoverForm.Close();
                }
            }
            
            // Change in main Akin form position
            GlobalMouseHandler.Instance.FormWasMoved = true;

            // Handle sticky note form changes if there are any
            if (FlingControlManager.PinnedStickySurfaces.Count > 0)
            {
                // See if the form was moved
                foreach ( StickySurfaceForm pinnedForm in FlingControlManager.PinnedStickySurfaces )
                {
                    // Each docked surface is shifted by the form's change. For example, if Left
                    // goes from 100 to 140, horizontalMovement is -40, and a surface at Left 600
                    // moves to 640.
                    if ( pinnedForm.IsDocked )
                    {
                        bool changedYPosition = false;
                        bool changedXPosition = false;

                        // Horizontal movement
                        int horizontalMovement = previousBounds.Left - Bounds.Left;
                        if ( horizontalMovement > 0 || horizontalMovement < 0 )
                        {
                            // Right-docked surfaces skip the left-edge change; they follow the
                            // right edge in the next step.
                            if ( pinnedForm.DockPosition != System.Windows.Forms.DockStyle.Right )
                            {
                                pinnedForm.IsDocked = false;
                                pinnedForm.Location = new Point ( pinnedForm.Bounds.Left - horizontalMovement, pinnedForm.Bounds.Top );
                                pinnedForm.IsDocked = true;
                                changedXPosition = true;
                            }
                        }

                        int horizontalMovement2 = previousBounds.Right - Bounds.Right;
                        // The right-edge change is applied only if the left-edge step did not move
                        // this surface, so a plain move is never applied twice. When only the
                        // right edge moves during a resize, surfaces not docked Left follow it.
                        if ( !changedXPosition )
                        {
                            if ( horizontalMovement2 > 0 || horizontalMovement2 < 0 )
                            {
                                if ( pinnedForm.DockPosition != System.Windows.Forms.DockStyle.Left )
                                {
                                    pinnedForm.IsDocked = false;
                                    pinnedForm.Location = new Point ( pinnedForm.Bounds.Left - horizontalMovement2, pinnedForm.Bounds.Top );
                                    pinnedForm.IsDocked = true;
                                }
                            }
                        }

                        // Vertical movement
                        int verticalMovement = previousBounds.Top - Bounds.Top;
                        if ( verticalMovement > 0 || verticalMovement < 0 )
                        {
                            // Vertical handling mirrors the horizontal: surfaces docked to the
                            // bottom ignore the top edge and follow the bottom edge below.
                            if ( pinnedForm.DockPosition != System.Windows.Forms.DockStyle.Bottom )
                            {
                                pinnedForm.IsDocked = false;
                                pinnedForm.Location = new Point ( pinnedForm.Bounds.Left, pinnedForm.Bounds.Top - verticalMovement );
                                pinnedForm.IsDocked = true;
                                changedYPosition = true;
                            }
                        }

                        int verticalMovement2 = previousBounds.Bottom - Bounds.Bottom;
                        // The bottom-edge change applies only when the top-edge step left this
                        // surface unmoved, and never to top-docked surfaces.
                        if ( !changedYPosition )
                        {
                            if ( verticalMovement2 > 0 || verticalMovement2 < 0 )
                            {
                                if ( pinnedForm.DockPosition != System.Windows.Forms.DockStyle.Top )
                                {
                                    pinnedForm.IsDocked = false;
                                    pinnedForm.Location = new Point ( pinnedForm.Bounds.Left, pinnedForm.Bounds.Top - verticalMovement2 );
                                    pinnedForm.IsDocked = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            // Searches only for real input, never for an empty box or the hint label. The
            // suggestion popups below are closed either way.
            if (!string.IsNullOrEmpty(this.txtFindTopics.Text) && this.txtFindTopics.Text != FindTopicLabel)
            {
                SearchMain(this.txtFindTopics.Text, false, false);
            }

            if ( suggestHover != null )
            {
                // Each popup is closed, disposed and its field set to null, so the null checks
                // elsewhere treat it as gone.
                suggestHover.Close();
                suggestHover.Dispose();
                suggestHover = null;
            }

            if ( additionalSuggestHover1 != null )
            {
                additionalSuggestHover1.Close();
                additionalSuggestHover1.Dispose();
                additionalSuggestHover1 = null;
            }

            if ( additionalSuggestHover2 != null )
            {
                additionalSuggestHover2.Close();
                additionalSuggestHover2.Dispose();
                additionalSuggestHover2 = null;
            }
        }

        private void testModeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while loading is true are not written back to the database settings.
            if ( !loading )
            {
                if ( testModeToolStripMenuItem.Checked )
                {
                    // The Boolean passed to ResetFileScanDirectories matches the new checked
                    // state, and the setting is stored as the text "TRUE" or "FALSE".
                    DataManager.Instance.ResetFileScanDirectories( true );
                    DataManager.Instance.WriteDatabaseSettingValueToKey( "IsInTestMode", "TRUE" );
                }
                else
                {
                    DataManager.Instance.ResetFileScanDirectories( false );
                    DataManager.Instance.WriteDatabaseSettingValueToKey( "IsInTestMode", "FALSE" );
                }
            }
        }
    }
}
