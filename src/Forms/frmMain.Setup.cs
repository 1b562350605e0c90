using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonOperationsAndControls.MouseKeyboard;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.Engine;
using DorneRix.Akin.Engine.AutomatedScan;
using DorneRix.Akin.Engine.Data;
using DorneRix.Akin.WCFSharedContracts;

namespace DorneRix.Akin.Forms
{
    /// <summary>
    /// The main window: its constructor, start-up and closing, and the state the other parts share.
    /// </summary>
    public partial class frmMain : AkinFormBase
    {
        private const string FindTopicLabel = "Search topics and items";
        private const string FullNameSearchLabel = "Full name";
        private const string FirstNameSearchLabel = "First name";
        private const string LastNameSearchLabel = "Last name";
        private const string EmailAddressSearchLabel = "E-mail address";
        private const string AddressLinesSearchLabel = "Address";
        private const string CitySearchLabel = "City";
        private const string PostalSearchLabel = "Postal code";
        private const string PhoneSearchLabel = "Phone";
        private const string NewDatabaseLabel = "New database name";

        private delegate void SearchTypeDelegate(string searchText, SearchFilterRelevanceParsed parsed, bool searchItemsOnly, bool searchTopics, SearchFilter origExcludeFilter, SearchFilter origIncludeFilter, bool isLast);

        private TopicsItemsSplitPanelControl nameSearchResultsControl;
        private TopicsItemsSplitPanelControl contentSearchResultsControl;
        private TopicsItemsSplitPanelControl emailToFromSearchResultsControl;
        private TopicsItemsSplitPanelControl keyWordSearchResultsControl;
        private TopicsItemsSplitPanelControl searchResultControlToMakeVisible;
        private readonly List<TopicsItemsSplitPanelControl> resultPaneControls = new List<TopicsItemsSplitPanelControl>();
        private readonly List<Label> tabResults = new List<Label>();
        private Label selectedLabel;
        private Label labelToSelect;
        private Label focusFilterRecentTimerShowLabel;

        private SuggestHoverForm suggestHover;
        private SuggestHoverForm additionalSuggestHover1;
        private SuggestHoverForm additionalSuggestHover2;
        private int suggestHoverSeparation = 4;
        private volatile bool interruptHoverSuggest;
        private readonly object hoverSuggestLock = new object();
        private Thread hoverSuggestThread;

        private readonly List<SearchTypeDelegate> searchTypeMethodsList = new List<SearchTypeDelegate>();
        private int searchCompletedCount;
        private bool searching;

        private bool appIsClosing;
        private bool shuttingDown;
        private bool noPromptOnShutdown;
        private string appStatusText;
        private string prevAppStatusText;
        private ProgressBar progressBar1;
        private BusyWithOperationForm busyWithOperationFrm;
        private bool cancelBusyOperationForm;

        private System.Windows.Forms.Timer MenuCloseTimer;
        private System.Windows.Forms.Timer focusFilterRecentOpenMenuTimer;
        private System.Windows.Forms.Timer menuTempSelectTimer;
        private System.Windows.Forms.Timer menuCommitSelectTimer;
        private System.Timers.Timer scanUnPauseTimer;
        private MouseMoveMessageFilter mouseMoveMessageFilter;

        private Point currMousePos;
        private Point focusFilterRecentMouseEnterPos;
        private long lastMouseMoveTicks;
        private Rectangle previousBounds;

        private ScanItemsForm manualScanForm;
        private FiltersForm filtersForm;
        private RecentForm recentItemsForm;
        private Color recentItemsNonSelBackColor = Color.FromArgb(106, 166, 247);
        private System.Threading.Tasks.Task scanTask;
        private bool activateRun;
        private bool populatingMenuControls;
        private bool reloadingForm;
        private bool loading;

        private ItemsListControl unscheduledTodoItemsQuickControl;
        private ItemsListControl unscheduledTodoItemsCalendarControl;
        private ItemsListControl todayToDoItemsControl;
        private ItemsListControl specificDayToDoItemsControl;
        private ItemsListControl thisWeekToDoItemsControl;
        private ItemsListControl nextWeekToDoItemsControl;
        private ItemsListControl overdueToDoItemsQuickControl;
        private ItemsListControl overdueToDoItemsCalendarControl;

        private readonly string startingSearchTopic;

        /// <summary>
        /// Builds the main window with its four result panes; a starting search, when given, runs
        /// once the window is shown.
        /// </summary>
        public frmMain(string startingSearchTopic, Point mainFormLocation)
        {
            loading = true;
            MainForm = this;
            this.startingSearchTopic = startingSearchTopic;

            // The designer keeps the form's size as it is, so the size its body was laid out for
            // (1185 x 810 inside the header and borders) is set first.
            ClientSize = new Size(1191, 841);
            InitializeComponent();

            if (mainFormLocation != Point.Empty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = mainFormLocation;
            }

            MenuCloseTimer = new System.Windows.Forms.Timer(components) { Interval = 200 };
            MenuCloseTimer.Tick += MenuCloseTimer_Tick;
            focusFilterRecentOpenMenuTimer = new System.Windows.Forms.Timer(components) { Interval = 600 };
            focusFilterRecentOpenMenuTimer.Tick += focusFilterRecentMenuTimer_Tick;
            menuTempSelectTimer = new System.Windows.Forms.Timer(components) { Interval = 300 };
            menuTempSelectTimer.Tick += menuTempSelectTimer_Tick;
            menuCommitSelectTimer = new System.Windows.Forms.Timer(components) { Interval = 800 };
            menuCommitSelectTimer.Tick += menuCommitSelectTimer_Tick;
            lblNameResults.MouseEnter += lblNameResults_MouseEnter;
            lblContentResults.MouseEnter += lblContentResults_MouseEnter;
            lblEmailResults.MouseEnter += lblEmailResults_MouseEnter;
            lblKeywordResults.MouseEnter += lblKeywordResults_MouseEnter;
            scanUnPauseTimer = new System.Timers.Timer(5000);
            scanUnPauseTimer.Elapsed += scanUnPauseTimer_Elapsed;

            progressBar1 = new ProgressBar();
            progressBar1.Bounds = new Rectangle(pictureBoxAppStatus.Right + 4, pictureBoxAppStatus.Top, 150, pictureBoxAppStatus.Height);
            progressBar1.Visible = false;
            pictureBoxAppStatus.Parent.Controls.Add(progressBar1);

            searchTypeMethodsList.Add(SearchNames);
            searchTypeMethodsList.Add(SearchContent);
            searchTypeMethodsList.Add(SearchEmailToFrom);
            searchTypeMethodsList.Add(SearchKeywordTags);

            LoadCustomControls();
            SubscribeGlobalMouseHandler();

            // Mouse moves over the program's windows drive the closing of the pop-ups; the filter
            // and the mouse-down handler go with the window.
            mouseMoveMessageFilter = new MouseMoveMessageFilter();
            mouseMoveMessageFilter.TheMouseMoved += mouseMoveMessageFilter_TheMouseMoved;
            Application.AddMessageFilter(mouseMoveMessageFilter);
            Disposed += (sender, e) =>
            {
                Application.RemoveMessageFilter(mouseMoveMessageFilter);
                GlobalMouseKeyboardHooker.MouseDown -= MouseDown_Handler;
            };

            EngineManager.Instance.MethodToTellHostToTempBlockOperations = StartAppBusyWithOperationBlocking;
            EngineManager.Instance.MethodToTellHostToStopBlockingOperations = StopAppBusyWithOperationBlocking;

            txtFindTopics.Text = FindTopicLabel;
            previousBounds = Bounds;

            webClipboardTimer = new System.Windows.Forms.Timer(components) { Interval = 1000 };
            webClipboardTimer.Tick += webClipboardTimer_Tick;
            lastClipboardText = ReadClipboardText();
            webClipboardTimer.Start();
        }

        /// <summary>
        /// True when the window must really close instead of hiding.
        /// </summary>
        public bool AppIsClosing
        {
            get { return appIsClosing; }
            set { appIsClosing = value; }
        }

        /// <summary>
        /// The status text painted in the status strip.
        /// </summary>
        public string AppStatusText
        {
            get { return appStatusText; }
            set { appStatusText = value; }
        }

        public ProgressBar ProgressBar1
        {
            get { return progressBar1; }
        }

        /// <summary>
        /// True while the web clipboard window is open.
        /// </summary>
        public bool WebClipboardListenerClicked { get; set; }

        #region Web clipboard listener
        // The clipboard is polled on the UI thread: a clipboard-viewer hook is Windows-only, polling
        // works under Mono too.
        private System.Windows.Forms.Timer webClipboardTimer;
        private string lastClipboardText;

        /// <summary>
        /// A web address newly copied to the clipboard opens the window that adds it to a topic,
        /// unless that window is open; what the clipboard holds when the program starts is left alone.
        /// </summary>
        private void webClipboardTimer_Tick(object sender, EventArgs e)
        {
            string text = ReadClipboardText();
            Uri address;
            if (text != null && text != lastClipboardText && !WebClipboardListenerClicked
                && Uri.TryCreate(text, UriKind.Absolute, out address) && (address.Scheme == Uri.UriSchemeHttp || address.Scheme == Uri.UriSchemeHttps))
            {
                WebClipboardListenerClicked = true;
                ClipboardWebItemHandlerForm webItemForm = new ClipboardWebItemHandlerForm(DataAccess.Instance);
                IClipboardHandlerForm handlerForm = webItemForm;
                Rectangle area = Screen.FromControl(this).WorkingArea;
                handlerForm.Bounds = new Rectangle(area.Right - webItemForm.Width, area.Bottom - webItemForm.Height, webItemForm.Width, webItemForm.Height);
                handlerForm.Opacity = 0.75;
                webItemForm.NavigateToUrl(text);
                webItemForm.Show();
            }

            lastClipboardText = text ?? lastClipboardText;
        }

        /// <summary>
        /// The text on the clipboard, trimmed ("" when it holds none); null while another program
        /// holds the clipboard.
        /// </summary>
        private static string ReadClipboardText()
        {
            try
            {
                return Clipboard.ContainsText() ? Clipboard.GetText().Trim() : string.Empty;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return null;
            }
        }
        #endregion

        private void frmMain_Load(object sender, EventArgs e)
        {
            ScanManager.Instance.ScanProgress.UpdateScanProgressCallBack += UpdateScanProgressHandler;
            ScanManager.Instance.ScanCompletedCallBack += ScanCompletedHandler;

            testModeToolStripMenuItem.Checked = DataManager.Instance.GetFirstDatabaseSettingsForKey("IsInTestMode").Value.ToUpperInvariant() == "TRUE";
            loading = false;

            if (GlobalsAkin.AppFirstTimeRun)
            {
                BeginInvoke(new MethodInvoker(() => OpenScanSettings(true, false, false)));
            }

            if (!string.IsNullOrEmpty(startingSearchTopic))
            {
                BeginInvoke(new MethodInvoker(() => SearchMain(startingSearchTopic, true, false)));
            }

            // While the product is not activated, the evaluation prompt shows over the window at every
            // start without holding the start up; Activate runs the Help menu's activation.
            if (!Engine.ProductManagement.ProductActivation.Instance.ProductActivated)
            {
                ProductManagement.EvaluationStatusDialog evaluation = new ProductManagement.EvaluationStatusDialog(Engine.ProductManagement.ProductActivation.Instance.EvaluationDaysLeft);
                evaluation.FormClosed += (s, a) => { if (evaluation.DialogResult == DialogResult.Yes) BeginInvoke(new MethodInvoker(activateTheProductToolStripMenuItem.PerformClick)); };
                BeginInvoke(new MethodInvoker(() => evaluation.Show(this)));
            }
        }

        /// <summary>
        /// Closing the window shuts the program down as Application > Shutdown does when "Don't close
        /// to tray" is set, and otherwise hides it to the tray area; only a shutdown, or an exit that
        /// is allowed, really closes it.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!appIsClosing && !GlobalsAkin.ExitAllowed && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                if (Program.AppUISettings.DontCloseToTray)
                {
                    ShutDownAkin();
                }
                else
                {
                    Hide();
                }
            }
        }

        public void StopAppBusyWithOperationBlocking()
        {
            cancelBusyOperationForm = true;
            if (IsHandleCreated)
            {
                Invoke(new MethodInvoker(() =>
                {
                    panelBusyWithOperation.Visible = false;
                    panelFormBody.Enabled = true;
                    cancelBusyOperationForm = false;
                }));
            }
        }

        private void pictureBoxAppStatus_Paint(object sender, PaintEventArgs e)
        {
            if (!string.IsNullOrEmpty(appStatusText))
            {
                e.Graphics.DrawString(appStatusText, pictureBoxAppStatus.Font, Brushes.White, 2, 2);
            }
        }

        /// <summary>
        /// Pauses scanning while the user works in the results, and resumes it when the timer ends.
        /// </summary>
        private bool PauseScanAndStartTimer()
        {
            bool paused = ScanManager.Instance.PauseProcessing();
            if (paused)
            {
                scanUnPauseTimer.Stop();
                scanUnPauseTimer.Start();
            }
            return paused;
        }

        private void ResetInterface()
        {
            ClearTopicItemControls();
        }

        /// <summary>
        /// A mouse press, anywhere the hook sees it, is checked like a move: the pop-ups the pointer
        /// is not over close at once instead of at the next close-timer tick.
        /// </summary>
        private void MouseDown_Handler(object sender, MouseEventArgs e)
        {
            mouseMoveMessageFilter_TheMouseMoved();
        }

        /// <summary>
        /// Clicks at the screen point. Windows gets real input; where the system takes no synthetic
        /// input (Mono on X11), the click's effect on this window is given directly: the control
        /// under the point takes the focus.
        /// </summary>
        private void SendClick(Point screenPoint)
        {
            if (GlobalMouseKeyboardHooker.SendLeftClick(screenPoint))
            {
                return;
            }
            Control target = this;
            Control child;
            while ((child = target.GetChildAtPoint(target.PointToClient(screenPoint), GetChildAtPointSkip.Invisible)) != null)
            {
                target = child;
            }
            if (target != this)
            {
                target.Focus();
            }
        }

        /// <summary>
        /// The result tab the mouse rests on is selected; the commit timer then shows its pane.
        /// </summary>
        private void menuTempSelectTimer_Tick(object sender, EventArgs e)
        {
            menuTempSelectTimer.Stop();
            if (labelToSelect != null)
            {
                SelectResultTab(labelToSelect);
                menuCommitSelectTimer.Start();
            }
        }

        private void menuCommitSelectTimer_Tick(object sender, EventArgs e)
        {
            menuCommitSelectTimer.Stop();
            if (searchResultControlToMakeVisible != null)
            {
                ToggleVisibleResultsPane(searchResultControlToMakeVisible);
            }
        }

        /// <summary>
        /// The magnifier searches the text of the box and closes the suggestions.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            lblSearch_Click(sender, e);
        }

        /// <summary>
        /// Enter searches; Down goes from the box into the suggestions; a key that changes the text
        /// brings the suggestions for the new text (KeyDown comes before the text changes, so they
        /// are asked for once the key is done with).
        /// </summary>
        private void txtFindTopics_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                lblSearch_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Down && suggestHover != null && !suggestHover.IsDisposed && suggestHover.Visible)
            {
                e.Handled = true;
                ListView list = suggestHover.SuggestionsListControl.lstItems;
                suggestHover.Activate();
                list.Focus();
                if (list.Items.Count > 0)
                {
                    list.SelectedItems.Clear();
                    list.Items[0].Selected = true;
                }
            }
            else
            {
                string textBefore = txtFindTopics.Text;
                BeginInvoke(new MethodInvoker(() =>
                {
                    if (txtFindTopics.Text != textBefore)
                    {
                        HandleHoverSuggest(sender, txtFindTopics, panelFormBody.PointToScreen(txtFindTopics.Location));
                    }
                }));
            }
        }

        /// <summary>
        /// Shows the suggestion list under the box (its top-left corner at screenPoint) and fills it
        /// for the box's text on a worker thread; the work for older text is interrupted. Empty text
        /// (or the box's hint) closes the suggestions.
        /// </summary>
        private void HandleHoverSuggest(object sender, TextBox box, Point screenPoint)
        {
            string text = box.Text.Trim();
            lock (hoverSuggestLock)
            {
                interruptHoverSuggest = true;
            }

            if (text.Length == 0 || text == FindTopicLabel)
            {
                if (suggestHover != null && !suggestHover.IsDisposed)
                {
                    suggestHover.Close();
                }
                return;
            }

            Point location = new Point(screenPoint.X, screenPoint.Y + box.Height);
            if (suggestHover == null || suggestHover.IsDisposed)
            {
                suggestHover = NewSuggestHover(box, location, box.Width + btnSearch.Width);
                suggestHover.FormClosed += (s, e) => CloseAdditionalSuggestHovers();
            }
            suggestHover.Location = location;
            MenuCloseTimer.Start();

            // The worker waits for the one before it; only the newest clears the interrupt and runs.
            Thread previous = hoverSuggestThread;
            Thread worker = null;
            worker = new Thread(() =>
            {
                try
                {
                    if (previous != null)
                    {
                        previous.Join();
                    }
                    lock (hoverSuggestLock)
                    {
                        if (hoverSuggestThread != worker)
                        {
                            return;
                        }
                        interruptHoverSuggest = false;
                    }
                    GetSuggestions(text, box, location);
                }
                catch (Exception ex)
                {
                    FileOperationsCommon.TraceException(ex, "frmMain.HandleHoverSuggest", "Error getting suggestions", true, GlobalsAkin.ProductVersion);
                }
            });
            worker.IsBackground = true;
            lock (hoverSuggestLock)
            {
                hoverSuggestThread = worker;
            }
            worker.Start();
        }

        /// <summary>
        /// Opens the list of first names beside the main suggestion list, at screenPoint.
        /// </summary>
        private void ShowAdditionalHoverSuggestForFirstName(TextBox box, Point screenPoint)
        {
            additionalSuggestHover1 = NewSuggestHover(box, screenPoint, 160);
        }

        /// <summary>
        /// Opens the list of last names beside the other suggestion lists, at screenPoint.
        /// </summary>
        private void ShowAdditionalHoverSuggestForLastName(TextBox box, Point screenPoint)
        {
            additionalSuggestHover2 = NewSuggestHover(box, screenPoint, 160);
        }

        /// <summary>
        /// Closes the first- and last-name suggestion lists; safe to call from any thread.
        /// </summary>
        private void CloseAdditionalSuggestHovers()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(CloseAdditionalSuggestHovers));
                return;
            }

            if (additionalSuggestHover1 != null && !additionalSuggestHover1.IsDisposed)
            {
                additionalSuggestHover1.Close();
            }

            if (additionalSuggestHover2 != null && !additionalSuggestHover2.IsDisposed)
            {
                additionalSuggestHover2.Close();
            }
        }

        /// <summary>
        /// A suggestion list shown at the screen point over the box's window, whose picks and arrow
        /// moves go to this window.
        /// </summary>
        private SuggestHoverForm NewSuggestHover(TextBox box, Point screenPoint, int width)
        {
            SuggestHoverForm hover = new SuggestHoverForm(SetSelectedSuggestedObjectHandler, MoveNextHoverSuggestHandler);
            hover.Bounds = new Rectangle(screenPoint, new Size(width, 240));

            // Mono's Show gives the shown form the focus whatever ShowWithoutActivation says; a
            // disabled form takes none, so the box keeps it.
            hover.Enabled = false;
            hover.Show(box.FindForm());
            hover.Enabled = true;
            return hover;
        }

        /// <summary>
        /// A search thread's body; an error is traced instead of ending the program.
        /// </summary>
        private static ThreadStart GuardSearch(ThreadStart search)
        {
            return () =>
            {
                try
                {
                    search();
                }
                catch (Exception ex)
                {
                    FileOperationsCommon.TraceException(ex, "frmMain.SearchMain", "Error in a search thread", true, GlobalsAkin.ProductVersion);
                }
            };
        }
    }
}
