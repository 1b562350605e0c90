/*
 * Shows a small, semi-transparent, always-on-top window for one web address, so the user can file
 * it as a web-favorite item under a topic. NavigateToUrl puts the address in the label and loads
 * the page in a hidden browser; when navigation completes, the page's title tag fills the title
 * box. A timer closes the window on its own unless the mouse moves over the form or its topic
 * tree, which stops the timer and makes the window fully opaque. On load the form builds a topic
 * tree that can be searched from the search box; the Add button then stores the item under the
 * selected tree node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DorneRix.Akin.CommonOperationsAndControls;
using DorneRix.Akin.CommonOperationsAndControls.ContextMenus;
using DorneRix.Akin.CommonTypes;
using DorneRix.Akin.WCFSharedContracts;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;

namespace DorneRix.Akin.Forms
{
    public partial class ClipboardWebItemHandlerForm : Form, IClipboardHandlerForm
    {
        double IClipboardHandlerForm.Opacity
        {
            get { return Opacity; }
            set { Opacity = value; }
        }

        /// <summary>
        /// Write-only, so callers can place the window but not read its bounds through the
        /// interface.
        /// </summary>
        Rectangle IClipboardHandlerForm.Bounds
        {
            set { Bounds = value; }
        }

        /// <summary>
        /// Milliseconds before the timer closes the window, unless a mouse move stops it first.
        /// </summary>
        private int FormShowTimerInterval = 1200;
        /// <summary>
        /// Placeholder texts shown in grey italics while a box is empty; GetSenderTextBoxLabel maps
        /// each box to its own placeholder.
        /// </summary>
        private const string TitleLabel = "Title";
        private const string TopicSearchLabel = "Search Topics";
        /// <summary>
        /// The first close attempt is cancelled, and this flag is then set so the second pass goes
        /// through.
        /// </summary>
        private bool allowClose = false;

        private TopicControl topicControl;
        private ContextMenusTopicsAndItemsControl topicContextMenuCntrl;
        private IDataAccess dataAccess;
        private Timer formShowTimer;
        /// <summary>
        /// Exposes the auto-close timer so other code can start or stop it.
        /// </summary>
        public Timer FormShowTimer
        {
            get { return formShowTimer; }
            set { formShowTimer = value; }
        }

        private bool respondToEvent = true;
        public bool RespondToEvent
        {
            get { return respondToEvent; }
            set { respondToEvent = value; }
        }

        /// <summary>
        /// Holds the DocumentText from the last completed navigation; cleared on each new address
        /// and whenever the form is shown.
        /// </summary>
        private string websiteHTML;
     
        public ClipboardWebItemHandlerForm(IDataAccess setDataAccess)
        {
            this.InitializeComponent();
            this.dataAccess = setDataAccess;

            // A WinForms timer ticks on the UI thread, so the tick handler can close the form
            // directly.
            this.formShowTimer = new Timer();
            this.formShowTimer.Interval = FormShowTimerInterval;
            this.formShowTimer.Tick += FormShowTimerTick;
        }

        private void FormShowTimerTick(object sender, EventArgs e)
        {
            // Stopped before closing so the timer cannot tick again while the window is hidden.
            this.formShowTimer.Stop();
            this.Close();
        }

        public void NavigateToUrl(string webUrl)
        {
            this.lblWebUrl.Text = webUrl;
            // Clears the old page text so a stale page is not kept once a new address is set.
            this.websiteHTML = null;
           
            var navWebThread = new Thread(delegate()
                             {
                                 // The browser belongs to the UI thread, so the navigation is run there.
                                 frmMain.MainForm.BeginInvoke(new MethodInvoker(() => webBrowser1.Navigate(webUrl)));
                             });
            navWebThread.IsBackground = true;
            navWebThread.Start();
        }

        private void WebClipboardItem_Load(object sender, EventArgs e)
        {
            // Starts the auto-close countdown as soon as the form loads.
            formShowTimer.Start();

            // The form is passed as the parent, so the tree sits below the title and search boxes,
            // at (2,100), with a size of 340×140.
            this.topicControl = FactoryFormsAndControls.CreateTopicControl
                (
                    "WebTopics",
                    new Rectangle(new Point(2, 100), new Size(340, 140)),
                    this, //This parameter is for positioning the new TopicControl
                    null, // This parameter would be an ItemsControl through which an Item could be dropped onto a TopicTree View
                    null, // This parameter is a delegate to handler for topic selection events 
                    null, // This parameter is a delegate to handler for item selection events, for sending the
                    // selected data item to the info object editor
                    this.dataAccess
                );

            // Both the control and its inner tree view need handlers, because mouse moves over the
            // child tree are not raised on the container.
            topicControl.MouseMove += topicControl_MouseMove;
            topicControl.GetTreeViewTopics().MouseMove += TreeViewTopics_MouseMove;

            this.topicContextMenuCntrl = new ContextMenusTopicsAndItemsControl
                (
                    topicControl,
                    null,
                    this.dataAccess,
                    null,
                    GlobalsAkin.InfoTypesMap
                );

            //Assign the context menus to the representative controls
            topicControl.SetContextMenuStrip(topicContextMenuCntrl.contextMenuTopics);

            CommonTopicControlHandlers.LoadTopicIdsIntoTree
            (
                topicControl,
                new List<uint>() {8u},
                null,
                null,
                0,
                dataAccess,
                false,
                true,
                false,
                false,
                false,
                false
            );
        }

        /// <summary>
        /// Any mouse move over the form's surfaces cancels the auto-close and shows the window
        /// fully opaque; the timer restarts only when the form becomes visible again.
        /// </summary>
        private void TreeViewTopics_MouseMove(object sender, MouseEventArgs e)
        {
            this.formShowTimer.Stop();
            this.Opacity = 1.0;
        }

        private void topicControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.formShowTimer.Stop();

            this.Opacity = 1.0;
        }

        private void WebClipboardItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On the first pass, the close is cancelled, the main form's listener flag is cleared,
            // and Close is called again with the flag set. The flag is never reset, so any later
            // close goes straight through.
            if (!this.allowClose)
            {
                e.Cancel = true;
                frmMain.MainForm.WebClipboardListenerClicked = false;
                this.allowClose = true;
                this.Close();
            }
        }

        private void ClearFormContent()
        {
            this.lblWebUrl.Text = string.Empty;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Stores the web item (the title, else the address) as a member of the chosen topic.
            var topic = topicControl.GetTreeViewTopics().SelectedNode == null ? null : topicControl.GetTreeViewTopics().SelectedNode.Tag as InfoObjectAkin;
            // Nothing is stored when no node is selected or the node's Tag is not an
            // InfoObjectAkin.
            if (topic == null)
            {
                return;
            }

            // The address is used as the name when the title box is blank after trimming or still
            // shows its placeholder; the address is also passed in its own argument.
            var webItem = new InfoObjectAkin(0, txtTitle.Text.Trim().Length == 0 || txtTitle.Text == TitleLabel ? lblWebUrl.Text : txtTitle.Text, lblWebUrl.Text, null, string.Empty, InfoObjectTypes.WebFavorite);
            webItem.Relations.Add(new RelationMemberOfTopic(0, RelationTypes.MemberOfTopic, webItem, topic, null, false, false, topic.ContextRelationId));
            Engine.Data.DataManager.Instance.AddInfoObject(webItem);

            // The confirmation appears 30 pixels right of and 30 pixels above the mouse pointer.
            var messageX = GlobalMouseHandler.Instance.MousePosition.X + 30;

            var messageY = GlobalMouseHandler.Instance.MousePosition.Y - 30;

            var location = new Point(messageX, messageY);

            var messageSize = new Size(400, 25);

            var messageTransient = new MessageTransient("Info Item was added to Topic:" +
                                                        topicControl.GetTreeViewTopics().SelectedNode.Text, 1200,
                                                        location, messageSize);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Minimizes first, then closes; the close goes through the FormClosing handler like
            // any other close.
            this.WindowState = FormWindowState.Minimized;
            this.Close();
        }

        private void WebClipboardItem_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Each time the form is shown, the countdown starts again, so an unattended window
                // closes after the interval.
                this.formShowTimer.Start();
                this.websiteHTML = null;
            }
        }

        private void WebClipboardItem_MouseMove(object sender, MouseEventArgs e)
        {
            this.formShowTimer.Stop();
            this.Opacity = 1.0;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            this.formShowTimer.Stop();
            this.Opacity = 1.0;
        }

        private void lblWebUrl_MouseMove(object sender, MouseEventArgs e)
        {
            this.formShowTimer.Stop();
            this.Opacity = 1.0;
        }

        private void txtTitle_MouseMove(object sender, MouseEventArgs e)
        {
            this.formShowTimer.Stop();
            this.Opacity = 1.0;
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Takes the text between the first <title> and the next </title>, ignoring case.
            this.websiteHTML = this.webBrowser1.DocumentText;

            var startIndex = this.websiteHTML.IndexOf("<title>", StringComparison.InvariantCultureIgnoreCase);

            if (startIndex > -1)
            {
                // Skips the seven characters of "<title>". For "<html><title>Foo</title>", the tag
                // starts at 6, so the text starts at 13; "</title>" is found at 16, so the
                // substring length is 3, giving "Foo".
                startIndex += 7;
                var endIndex = this.websiteHTML.IndexOf("</title>", startIndex, StringComparison.InvariantCultureIgnoreCase);

                if (endIndex > -1)
                {
                    var titleText = this.websiteHTML.Substring(startIndex, endIndex - startIndex);

                    this.txtTitle.Text = titleText;

                    // Navigation is stopped once a title is found; if there is no title tag, the
                    // title box keeps its current text.
                    this.webBrowser1.Stop();
                }
            }
        }

        private void TextControlEnter(TextBoxBase textBox, string controlLabel)
        {
            // Also runs on MouseEnter, so hovering over a box moves the focus to it and selects
            // its text.
            textBox.Focus();
            textBox.SelectAll();

            // The placeholder is removed so typing replaces it instead of adding to it.
            if (textBox.Text == controlLabel)
            {
                textBox.Text = string.Empty;
            }

            textBox.Font = new Font
            (
                textBox.Font.FontFamily,
                textBox.Font.Size,
                System.Drawing.FontStyle.Regular);

            textBox.ForeColor = Color.Blue;
            textBox.BackColor = GlobalFormOperations.TextBoxFieldEnterColor;
        }

        private void TextControlLeave(TextBoxBase textBox, string controlLabel)
        {
            // An empty box, or one still holding its placeholder, goes back to grey italic
            // placeholder text; real content is shown in regular black.
            if(string.IsNullOrEmpty(textBox.Text) || textBox.Text == controlLabel)
            {
                textBox.Text = controlLabel;
                textBox.ForeColor = Color.Gray;

                textBox.Font = new Font
                (
                    textBox.Font.FontFamily,
                    textBox.Font.Size,
                    System.Drawing.FontStyle.Italic);
            }
            else if (textBox.Text != controlLabel)
            {
                textBox.Font = new Font
                (
                    textBox.Font.FontFamily,
                    textBox.Font.Size,
                    System.Drawing.FontStyle.Regular);

                textBox.ForeColor = Color.Black;
            }

            textBox.BackColor = Color.White;
        }

        private string GetSenderTextBoxLabel(TextBoxBase senderTextBox)
        {
            // Matches on the control's Name, so renaming either box in the designer stops its
            // placeholder from working; any other name gives null.
            switch (senderTextBox.Name)
            {
                case "txtTitle":
                    return TitleLabel;
                case "txtTopicSearch":
                    return TopicSearchLabel;
            }

            return null;
        }

        private void txtTextBoxGeneric_Enter(object sender, EventArgs e)
        {
             TextControlEnter((TextBoxBase)sender, GetSenderTextBoxLabel((TextBoxBase)sender));
        }

        private void txtTextBoxGeneric_MouseEnter(object sender, EventArgs e)
        {
            TextControlEnter((TextBoxBase)sender, GetSenderTextBoxLabel((TextBoxBase)sender));
        }

        private void txtTextBoxGeneric_Leave(object sender, EventArgs e)
        {
            var senderTextBox = (TextBoxBase)sender;

             TextControlLeave(senderTextBox, GetSenderTextBoxLabel(senderTextBox));
        }

        private void txtTextBoxGeneric_MouseLeave(object sender, EventArgs e)
        {
            var senderTextBox = (TextBoxBase)sender;

            TextControlLeave(senderTextBox, GetSenderTextBoxLabel(senderTextBox));
        }

        private void txtTextBoxGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            var senderTextBox = (TextBoxBase)sender;

            var labelControlText = GetSenderTextBoxLabel(senderTextBox);

            // KeyDown fires before the character is inserted, so clearing the placeholder here
            // keeps the first keystroke from being added to it.
            if (labelControlText == senderTextBox.Text)
            {
                this.TextControlEnter(senderTextBox, labelControlText);
            }
        }

        private void txtTopicSearch_KeyDown(object sender, KeyEventArgs e)
        {
            var senderTextBox = (TextBox)sender;

            // Runs the shared placeholder handling first, then starts a search when Return is
            // pressed.
            this.txtTextBoxGeneric_KeyDown(sender, e);

            if (e.KeyCode == Keys.Return)
            {
                this.SearchTopics(senderTextBox.Text);
            }
        }

        private void SearchTopics(string searchText)
        {
            var searchForSubject = false;
            var startsWith = false;
            var doReplacements = true;

            // Searches both topics and items, matching anywhere rather than only at the start, and
            // applies the data layer's replacements.
            var results = this.dataAccess.SearchTopicsAndItems
            (
                searchText,
                searchForSubject,
                null,
                null,
                startsWith,
                doReplacements,
                true
            );

            // Puts the search results into this form's topic tree, where a node can then be
            // selected for Add.
            GlobalFormOperations.LoadTopicItemSearchResultsIntoControls
            (
                results,
                this.topicControl,
                null,
                null,
                dataAccess,
                null,
                null,
                null,
                false,
                new InformationTypesSpecification(GlobalsAkin.InfoTypesMap),
                100
            );
        }
    }
}
