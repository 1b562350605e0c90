namespace DorneRix.Akin.Forms
{
  partial class ScanItemsForm
  {
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.panelMainContent = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.btnKeywordAutoRepair = new System.Windows.Forms.Button();
      this.btnSelectAll = new System.Windows.Forms.Button();
      this.btnUnselectAll = new System.Windows.Forms.Button();
      this.chkUseTestFiles = new System.Windows.Forms.CheckBox();
      this.btnFuzzyContentOptions = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelMessage = new System.Windows.Forms.Panel();
      this.lblCloseMessage = new System.Windows.Forms.Label();
      this.lblMessage = new System.Windows.Forms.Label();
      this.lblTotalIndexed = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.btnScanMyDocs = new System.Windows.Forms.Button();
      this.chkScanDir1 = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.btnScanDir6 = new System.Windows.Forms.Button();
      this.chkScanDir6 = new System.Windows.Forms.CheckBox();
      this.txtDir6 = new System.Windows.Forms.TextBox();
      this.btnBrowse6 = new System.Windows.Forms.Button();
      this.chkSyncDir = new System.Windows.Forms.CheckBox();
      this.lblSyncDir = new System.Windows.Forms.Label();
      this.btnScanDir7 = new System.Windows.Forms.Button();
      this.chkScanDir7 = new System.Windows.Forms.CheckBox();
      this.txtDir7 = new System.Windows.Forms.TextBox();
      this.btnBrowse7 = new System.Windows.Forms.Button();
      this.btnScanDir8 = new System.Windows.Forms.Button();
      this.chkScanDir8 = new System.Windows.Forms.CheckBox();
      this.txtDir8 = new System.Windows.Forms.TextBox();
      this.btnBrowse8 = new System.Windows.Forms.Button();
      this.btnScanDir9 = new System.Windows.Forms.Button();
      this.chkScanDir9 = new System.Windows.Forms.CheckBox();
      this.txtDir9 = new System.Windows.Forms.TextBox();
      this.btnBrowse9 = new System.Windows.Forms.Button();
      this.panel10 = new System.Windows.Forms.Panel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.btnEvernote = new System.Windows.Forms.Button();
      this.chkEvernote = new System.Windows.Forms.CheckBox();
      this.panel11 = new System.Windows.Forms.Panel();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label8 = new System.Windows.Forms.Label();
      this.panel5 = new System.Windows.Forms.Panel();
      this.btnScanIExplorer = new System.Windows.Forms.Button();
      this.chkIEScan = new System.Windows.Forms.CheckBox();
      this.btnScanChrome = new System.Windows.Forms.Button();
      this.chkChromeScan = new System.Windows.Forms.CheckBox();
      this.btnScanFireFox = new System.Windows.Forms.Button();
      this.chkFirefoxScan = new System.Windows.Forms.CheckBox();
      this.panel8 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label5 = new System.Windows.Forms.Label();
      this.panel6 = new System.Windows.Forms.Panel();
      this.lblTimeout = new System.Windows.Forms.Label();
      this.cmbOutlookTimeout = new System.Windows.Forms.ComboBox();
      this.lblAttempts = new System.Windows.Forms.Label();
      this.cmbOutlookAttempts = new System.Windows.Forms.ComboBox();
      this.btnScanContacts = new System.Windows.Forms.Button();
      this.chkContactsScan = new System.Windows.Forms.CheckBox();
      this.btnScanGAL = new System.Windows.Forms.Button();
      this.chkGlobalAddressListScan = new System.Windows.Forms.CheckBox();
      this.btnScanNotes = new System.Windows.Forms.Button();
      this.chkOutlookNotes = new System.Windows.Forms.CheckBox();
      this.btnScanCalendar = new System.Windows.Forms.Button();
      this.chkOutlookCalendar = new System.Windows.Forms.CheckBox();
      this.btnScanTasks = new System.Windows.Forms.Button();
      this.chkTasksScan = new System.Windows.Forms.CheckBox();
      this.btnScanEmail = new System.Windows.Forms.Button();
      this.chkEmailScan = new System.Windows.Forms.CheckBox();
      this.btnRebuildEmailCache = new System.Windows.Forms.Button();
      this.panel9 = new System.Windows.Forms.Panel();
      this.lblScanStatus = new System.Windows.Forms.Label();
      this.lblProcessingTime = new System.Windows.Forms.Label();
      this.btnRunScan = new System.Windows.Forms.Button();
      this.btnInterrupt = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnRebuild = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.panelFormBody.SuspendLayout();
      this.panelMainContent.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panelMessage.SuspendLayout();
      this.panel7.SuspendLayout();
      this.panel4.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelFormBody
      // 
      this.panelFormBody.Controls.Add(this.panelMainContent);
      // 
      // panelMainContent
      // 
      this.panelMainContent.Controls.Add(this.label2);
      this.panelMainContent.Controls.Add(this.btnKeywordAutoRepair);
      this.panelMainContent.Controls.Add(this.btnSelectAll);
      this.panelMainContent.Controls.Add(this.btnUnselectAll);
      this.panelMainContent.Controls.Add(this.chkUseTestFiles);
      this.panelMainContent.Controls.Add(this.btnFuzzyContentOptions);
      this.panelMainContent.Controls.Add(this.panel1);
      this.panelMainContent.Controls.Add(this.panel7);
      this.panelMainContent.Controls.Add(this.panel4);
      this.panelMainContent.Controls.Add(this.panel8);
      this.panelMainContent.Controls.Add(this.panel2);
      this.panelMainContent.Controls.Add(this.panel9);
      this.panelMainContent.Controls.Add(this.lblScanStatus);
      this.panelMainContent.Controls.Add(this.lblProcessingTime);
      this.panelMainContent.Controls.Add(this.btnRunScan);
      this.panelMainContent.Controls.Add(this.btnInterrupt);
      this.panelMainContent.Controls.Add(this.label3);
      this.panelMainContent.Controls.Add(this.btnClose);
      this.panelMainContent.Controls.Add(this.btnRebuild);
      this.panelMainContent.Controls.Add(this.label9);
      this.panelMainContent.Location = new System.Drawing.Point(0, 3);
      this.panelMainContent.Name = "panelMainContent";
      this.panelMainContent.Size = new System.Drawing.Size(691, 634);
      this.panelMainContent.TabIndex = 0;
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Location = new System.Drawing.Point(3, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(330, 30);
      this.label2.TabIndex = 0;
      this.label2.Text = "Indexing and Scan Settings";
      // 
      // btnKeywordAutoRepair
      // 
      this.btnKeywordAutoRepair.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnKeywordAutoRepair.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnKeywordAutoRepair.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnKeywordAutoRepair.ForeColor = System.Drawing.Color.Black;
      this.btnKeywordAutoRepair.Location = new System.Drawing.Point(426, 6);
      this.btnKeywordAutoRepair.Name = "btnKeywordAutoRepair";
      this.btnKeywordAutoRepair.Size = new System.Drawing.Size(257, 21);
      this.btnKeywordAutoRepair.TabIndex = 1;
      this.btnKeywordAutoRepair.Text = "Run Keyword Association Auto-Repair";
      this.btnKeywordAutoRepair.UseVisualStyleBackColor = false;
      this.btnKeywordAutoRepair.Click += new System.EventHandler(this.btnKeywordAutoRepair_Click);
      // 
      // btnSelectAll
      // 
      this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(168)))), ((int)(((byte)(248)))));
      this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnSelectAll.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnSelectAll.ForeColor = System.Drawing.Color.White;
      this.btnSelectAll.Location = new System.Drawing.Point(5, 34);
      this.btnSelectAll.Name = "btnSelectAll";
      this.btnSelectAll.Size = new System.Drawing.Size(88, 23);
      this.btnSelectAll.TabIndex = 2;
      this.btnSelectAll.Text = "Select All";
      this.btnSelectAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnSelectAll.UseVisualStyleBackColor = false;
      this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
      // 
      // btnUnselectAll
      // 
      this.btnUnselectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(168)))), ((int)(((byte)(248)))));
      this.btnUnselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnUnselectAll.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnUnselectAll.ForeColor = System.Drawing.Color.White;
      this.btnUnselectAll.Location = new System.Drawing.Point(94, 34);
      this.btnUnselectAll.Name = "btnUnselectAll";
      this.btnUnselectAll.Size = new System.Drawing.Size(88, 23);
      this.btnUnselectAll.TabIndex = 3;
      this.btnUnselectAll.Text = "Unselect All";
      this.btnUnselectAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      this.btnUnselectAll.UseVisualStyleBackColor = false;
      this.btnUnselectAll.Click += new System.EventHandler(this.btnUnselectAll_Click);
      // 
      // chkUseTestFiles
      // 
      this.chkUseTestFiles.AutoSize = true;
      this.chkUseTestFiles.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.chkUseTestFiles.ForeColor = System.Drawing.Color.Black;
      this.chkUseTestFiles.Location = new System.Drawing.Point(226, 38);
      this.chkUseTestFiles.Name = "chkUseTestFiles";
      this.chkUseTestFiles.Size = new System.Drawing.Size(94, 17);
      this.chkUseTestFiles.TabIndex = 4;
      this.chkUseTestFiles.Text = "Use Test Files";
      this.chkUseTestFiles.UseVisualStyleBackColor = true;
      this.chkUseTestFiles.Visible = false;
      this.chkUseTestFiles.CheckedChanged += new System.EventHandler(this.chkUseTestFiles_CheckedChanged);
      // 
      // btnFuzzyContentOptions
      // 
      this.btnFuzzyContentOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(143)))), ((int)(((byte)(251)))));
      this.btnFuzzyContentOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnFuzzyContentOptions.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnFuzzyContentOptions.ForeColor = System.Drawing.Color.White;
      this.btnFuzzyContentOptions.Location = new System.Drawing.Point(503, 34);
      this.btnFuzzyContentOptions.Name = "btnFuzzyContentOptions";
      this.btnFuzzyContentOptions.Size = new System.Drawing.Size(180, 23);
      this.btnFuzzyContentOptions.TabIndex = 5;
      this.btnFuzzyContentOptions.Text = "Full-Text Search Options";
      this.btnFuzzyContentOptions.UseVisualStyleBackColor = false;
      this.btnFuzzyContentOptions.Visible = false;
      this.btnFuzzyContentOptions.Click += new System.EventHandler(this.btnFuzzyContentOptions_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panelMessage);
      this.panel1.Controls.Add(this.lblTotalIndexed);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.panel3);
      this.panel1.Controls.Add(this.btnScanMyDocs);
      this.panel1.Controls.Add(this.chkScanDir1);
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.btnScanDir6);
      this.panel1.Controls.Add(this.chkScanDir6);
      this.panel1.Controls.Add(this.txtDir6);
      this.panel1.Controls.Add(this.btnBrowse6);
      this.panel1.Controls.Add(this.chkSyncDir);
      this.panel1.Controls.Add(this.lblSyncDir);
      this.panel1.Controls.Add(this.btnScanDir7);
      this.panel1.Controls.Add(this.chkScanDir7);
      this.panel1.Controls.Add(this.txtDir7);
      this.panel1.Controls.Add(this.btnBrowse7);
      this.panel1.Controls.Add(this.btnScanDir8);
      this.panel1.Controls.Add(this.chkScanDir8);
      this.panel1.Controls.Add(this.txtDir8);
      this.panel1.Controls.Add(this.btnBrowse8);
      this.panel1.Controls.Add(this.btnScanDir9);
      this.panel1.Controls.Add(this.chkScanDir9);
      this.panel1.Controls.Add(this.txtDir9);
      this.panel1.Controls.Add(this.btnBrowse9);
      this.panel1.Controls.Add(this.panel10);
      this.panel1.BackColor = System.Drawing.Color.Transparent;
      this.panel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.panel1.Location = new System.Drawing.Point(5, 62);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(678, 184);
      this.panel1.TabIndex = 6;
      // 
      // panelMessage
      // 
      this.panelMessage.Controls.Add(this.lblCloseMessage);
      this.panelMessage.Controls.Add(this.lblMessage);
      this.panelMessage.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panelMessage.Location = new System.Drawing.Point(4, 23);
      this.panelMessage.Name = "panelMessage";
      this.panelMessage.Size = new System.Drawing.Size(670, 158);
      this.panelMessage.TabIndex = 7;
      this.panelMessage.Visible = false;
      // 
      // lblCloseMessage
      // 
      this.lblCloseMessage.Cursor = System.Windows.Forms.Cursors.Hand;
      this.lblCloseMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.lblCloseMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
      this.lblCloseMessage.Location = new System.Drawing.Point(536, 4);
      this.lblCloseMessage.Name = "lblCloseMessage";
      this.lblCloseMessage.Size = new System.Drawing.Size(130, 17);
      this.lblCloseMessage.TabIndex = 8;
      this.lblCloseMessage.Text = "Close Message [X]";
      this.lblCloseMessage.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.lblCloseMessage.Click += new System.EventHandler(this.lblCloseMessage_Click);
      // 
      // lblMessage
      // 
      this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 20F);
      this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(148)))), ((int)(((byte)(248)))));
      this.lblMessage.Location = new System.Drawing.Point(0, 58);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(670, 41);
      this.lblMessage.TabIndex = 9;
      this.lblMessage.Text = "A scan is currently running...";
      this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblTotalIndexed
      // 
      this.lblTotalIndexed.BackColor = System.Drawing.Color.Transparent;
      this.lblTotalIndexed.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTotalIndexed.ForeColor = System.Drawing.Color.Black;
      this.lblTotalIndexed.Location = new System.Drawing.Point(437, 3);
      this.lblTotalIndexed.Name = "lblTotalIndexed";
      this.lblTotalIndexed.Size = new System.Drawing.Size(236, 17);
      this.lblTotalIndexed.TabIndex = 10;
      this.lblTotalIndexed.Text = "Indexed Items Count: 0";
      this.lblTotalIndexed.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.White;
      this.label1.Font = new System.Drawing.Font("Kalinga", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(94)))), ((int)(((byte)(145)))));
      this.label1.Location = new System.Drawing.Point(3, 2);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(672, 18);
      this.label1.TabIndex = 11;
      this.label1.Text = "File Directories && Other";
      // 
      // panel3
      // 
      this.panel3.BackColor = System.Drawing.Color.LightGray;
      this.panel3.Location = new System.Drawing.Point(0, 20);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(678, 1);
      this.panel3.TabIndex = 12;
      // 
      // btnScanMyDocs
      // 
      this.btnScanMyDocs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanMyDocs.Enabled = false;
      this.btnScanMyDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanMyDocs.ForeColor = System.Drawing.Color.Black;
      this.btnScanMyDocs.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanMyDocs.Location = new System.Drawing.Point(8, 25);
      this.btnScanMyDocs.Name = "btnScanMyDocs";
      this.btnScanMyDocs.Size = new System.Drawing.Size(24, 24);
      this.btnScanMyDocs.TabIndex = 13;
      this.btnScanMyDocs.UseVisualStyleBackColor = false;
      this.btnScanMyDocs.Click += new System.EventHandler(this.btnScanMyDocs_Click);
      // 
      // chkScanDir1
      // 
      this.chkScanDir1.AutoSize = true;
      this.chkScanDir1.BackColor = System.Drawing.Color.Transparent;
      this.chkScanDir1.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkScanDir1.Location = new System.Drawing.Point(38, 26);
      this.chkScanDir1.Name = "chkScanDir1";
      this.chkScanDir1.Size = new System.Drawing.Size(391, 22);
      this.chkScanDir1.TabIndex = 14;
      this.chkScanDir1.Text = "My Documents, Desktop, My Music, My Pictures && My Videos";
      this.chkScanDir1.UseVisualStyleBackColor = false;
      this.chkScanDir1.CheckedChanged += new System.EventHandler(this.chkScanDir1_CheckedChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Location = new System.Drawing.Point(36, 53);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(190, 13);
      this.label4.TabIndex = 15;
      this.label4.Text = "Other directories to scan and monitor:";
      // 
      // btnScanDir6
      // 
      this.btnScanDir6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanDir6.Enabled = false;
      this.btnScanDir6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanDir6.ForeColor = System.Drawing.Color.Black;
      this.btnScanDir6.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanDir6.Location = new System.Drawing.Point(8, 71);
      this.btnScanDir6.Name = "btnScanDir6";
      this.btnScanDir6.Size = new System.Drawing.Size(24, 24);
      this.btnScanDir6.TabIndex = 16;
      this.btnScanDir6.UseVisualStyleBackColor = false;
      this.btnScanDir6.Click += new System.EventHandler(this.btnScanDir6_Click);
      // 
      // chkScanDir6
      // 
      this.chkScanDir6.BackColor = System.Drawing.Color.Transparent;
      this.chkScanDir6.Enabled = false;
      this.chkScanDir6.Location = new System.Drawing.Point(38, 76);
      this.chkScanDir6.Name = "chkScanDir6";
      this.chkScanDir6.Size = new System.Drawing.Size(15, 14);
      this.chkScanDir6.TabIndex = 17;
      this.chkScanDir6.UseVisualStyleBackColor = false;
      this.chkScanDir6.CheckedChanged += new System.EventHandler(this.chkScanDir6_CheckedChanged);
      // 
      // txtDir6
      // 
      this.txtDir6.Enabled = false;
      this.txtDir6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtDir6.Location = new System.Drawing.Point(58, 72);
      this.txtDir6.Name = "txtDir6";
      this.txtDir6.Size = new System.Drawing.Size(440, 23);
      this.txtDir6.TabIndex = 18;
      this.txtDir6.Enter += new System.EventHandler(this.txtDir6_Enter);
      this.txtDir6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDir6_KeyDown);
      this.txtDir6.Leave += new System.EventHandler(this.txtDir6_Leave);
      // 
      // btnBrowse6
      // 
      this.btnBrowse6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnBrowse6.Enabled = false;
      this.btnBrowse6.ForeColor = System.Drawing.Color.Black;
      this.btnBrowse6.Location = new System.Drawing.Point(502, 71);
      this.btnBrowse6.Name = "btnBrowse6";
      this.btnBrowse6.Size = new System.Drawing.Size(70, 24);
      this.btnBrowse6.TabIndex = 19;
      this.btnBrowse6.Text = "Browse...";
      this.btnBrowse6.UseVisualStyleBackColor = false;
      this.btnBrowse6.Click += new System.EventHandler(this.btnBrowse6_Click);
      // 
      // chkSyncDir
      // 
      this.chkSyncDir.BackColor = System.Drawing.Color.Transparent;
      this.chkSyncDir.Location = new System.Drawing.Point(580, 76);
      this.chkSyncDir.Name = "chkSyncDir";
      this.chkSyncDir.Size = new System.Drawing.Size(15, 14);
      this.chkSyncDir.TabIndex = 20;
      this.chkSyncDir.UseVisualStyleBackColor = false;
      this.chkSyncDir.Visible = false;
      this.chkSyncDir.CheckedChanged += new System.EventHandler(this.chkSyncDir_CheckedChanged);
      // 
      // lblSyncDir
      // 
      this.lblSyncDir.AutoSize = true;
      this.lblSyncDir.ForeColor = System.Drawing.Color.Black;
      this.lblSyncDir.Location = new System.Drawing.Point(596, 76);
      this.lblSyncDir.Name = "lblSyncDir";
      this.lblSyncDir.Size = new System.Drawing.Size(62, 13);
      this.lblSyncDir.TabIndex = 21;
      this.lblSyncDir.Text = "Sync Folder";
      this.lblSyncDir.Visible = false;
      // 
      // btnScanDir7
      // 
      this.btnScanDir7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanDir7.Enabled = false;
      this.btnScanDir7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanDir7.ForeColor = System.Drawing.Color.Black;
      this.btnScanDir7.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanDir7.Location = new System.Drawing.Point(8, 99);
      this.btnScanDir7.Name = "btnScanDir7";
      this.btnScanDir7.Size = new System.Drawing.Size(24, 24);
      this.btnScanDir7.TabIndex = 22;
      this.btnScanDir7.UseVisualStyleBackColor = false;
      this.btnScanDir7.Click += new System.EventHandler(this.btnScanDir7_Click);
      // 
      // chkScanDir7
      // 
      this.chkScanDir7.BackColor = System.Drawing.Color.Transparent;
      this.chkScanDir7.Enabled = false;
      this.chkScanDir7.Location = new System.Drawing.Point(38, 104);
      this.chkScanDir7.Name = "chkScanDir7";
      this.chkScanDir7.Size = new System.Drawing.Size(15, 14);
      this.chkScanDir7.TabIndex = 23;
      this.chkScanDir7.UseVisualStyleBackColor = false;
      this.chkScanDir7.CheckedChanged += new System.EventHandler(this.chkScanDir7_CheckedChanged);
      // 
      // txtDir7
      // 
      this.txtDir7.Enabled = false;
      this.txtDir7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtDir7.Location = new System.Drawing.Point(58, 100);
      this.txtDir7.Name = "txtDir7";
      this.txtDir7.Size = new System.Drawing.Size(440, 23);
      this.txtDir7.TabIndex = 24;
      this.txtDir7.Enter += new System.EventHandler(this.txtDir7_Enter);
      this.txtDir7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDir7_KeyDown);
      this.txtDir7.Leave += new System.EventHandler(this.txtDir7_Leave);
      // 
      // btnBrowse7
      // 
      this.btnBrowse7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnBrowse7.Enabled = false;
      this.btnBrowse7.ForeColor = System.Drawing.Color.Black;
      this.btnBrowse7.Location = new System.Drawing.Point(502, 99);
      this.btnBrowse7.Name = "btnBrowse7";
      this.btnBrowse7.Size = new System.Drawing.Size(70, 24);
      this.btnBrowse7.TabIndex = 25;
      this.btnBrowse7.Text = "Browse...";
      this.btnBrowse7.UseVisualStyleBackColor = false;
      this.btnBrowse7.Click += new System.EventHandler(this.btnBrowse7_Click);
      // 
      // btnScanDir8
      // 
      this.btnScanDir8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanDir8.Enabled = false;
      this.btnScanDir8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanDir8.ForeColor = System.Drawing.Color.Black;
      this.btnScanDir8.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanDir8.Location = new System.Drawing.Point(8, 127);
      this.btnScanDir8.Name = "btnScanDir8";
      this.btnScanDir8.Size = new System.Drawing.Size(24, 24);
      this.btnScanDir8.TabIndex = 26;
      this.btnScanDir8.UseVisualStyleBackColor = false;
      this.btnScanDir8.Click += new System.EventHandler(this.btnScanDir8_Click);
      // 
      // chkScanDir8
      // 
      this.chkScanDir8.BackColor = System.Drawing.Color.Transparent;
      this.chkScanDir8.Enabled = false;
      this.chkScanDir8.Location = new System.Drawing.Point(38, 132);
      this.chkScanDir8.Name = "chkScanDir8";
      this.chkScanDir8.Size = new System.Drawing.Size(15, 14);
      this.chkScanDir8.TabIndex = 27;
      this.chkScanDir8.UseVisualStyleBackColor = false;
      this.chkScanDir8.CheckedChanged += new System.EventHandler(this.chkScanDir8_CheckedChanged);
      // 
      // txtDir8
      // 
      this.txtDir8.Enabled = false;
      this.txtDir8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtDir8.Location = new System.Drawing.Point(58, 128);
      this.txtDir8.Name = "txtDir8";
      this.txtDir8.Size = new System.Drawing.Size(440, 23);
      this.txtDir8.TabIndex = 28;
      this.txtDir8.Enter += new System.EventHandler(this.txtDir8_Enter);
      this.txtDir8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDir8_KeyDown);
      this.txtDir8.Leave += new System.EventHandler(this.txtDir8_Leave);
      // 
      // btnBrowse8
      // 
      this.btnBrowse8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnBrowse8.Enabled = false;
      this.btnBrowse8.ForeColor = System.Drawing.Color.Black;
      this.btnBrowse8.Location = new System.Drawing.Point(502, 127);
      this.btnBrowse8.Name = "btnBrowse8";
      this.btnBrowse8.Size = new System.Drawing.Size(70, 24);
      this.btnBrowse8.TabIndex = 29;
      this.btnBrowse8.Text = "Browse...";
      this.btnBrowse8.UseVisualStyleBackColor = false;
      this.btnBrowse8.Click += new System.EventHandler(this.btnBrowse8_Click);
      // 
      // btnScanDir9
      // 
      this.btnScanDir9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanDir9.Enabled = false;
      this.btnScanDir9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanDir9.ForeColor = System.Drawing.Color.Black;
      this.btnScanDir9.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanDir9.Location = new System.Drawing.Point(8, 155);
      this.btnScanDir9.Name = "btnScanDir9";
      this.btnScanDir9.Size = new System.Drawing.Size(24, 24);
      this.btnScanDir9.TabIndex = 30;
      this.btnScanDir9.UseVisualStyleBackColor = false;
      this.btnScanDir9.Click += new System.EventHandler(this.btnScanDir9_Click);
      // 
      // chkScanDir9
      // 
      this.chkScanDir9.BackColor = System.Drawing.Color.Transparent;
      this.chkScanDir9.Enabled = false;
      this.chkScanDir9.Location = new System.Drawing.Point(38, 160);
      this.chkScanDir9.Name = "chkScanDir9";
      this.chkScanDir9.Size = new System.Drawing.Size(15, 14);
      this.chkScanDir9.TabIndex = 31;
      this.chkScanDir9.UseVisualStyleBackColor = false;
      this.chkScanDir9.CheckedChanged += new System.EventHandler(this.chkScanDir9_CheckedChanged);
      // 
      // txtDir9
      // 
      this.txtDir9.Enabled = false;
      this.txtDir9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtDir9.Location = new System.Drawing.Point(58, 156);
      this.txtDir9.Name = "txtDir9";
      this.txtDir9.Size = new System.Drawing.Size(440, 23);
      this.txtDir9.TabIndex = 32;
      this.txtDir9.Enter += new System.EventHandler(this.txtDir9_Enter);
      this.txtDir9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDir9_KeyDown);
      this.txtDir9.Leave += new System.EventHandler(this.txtDir9_Leave);
      // 
      // btnBrowse9
      // 
      this.btnBrowse9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnBrowse9.Enabled = false;
      this.btnBrowse9.ForeColor = System.Drawing.Color.Black;
      this.btnBrowse9.Location = new System.Drawing.Point(502, 155);
      this.btnBrowse9.Name = "btnBrowse9";
      this.btnBrowse9.Size = new System.Drawing.Size(70, 24);
      this.btnBrowse9.TabIndex = 33;
      this.btnBrowse9.Text = "Browse...";
      this.btnBrowse9.UseVisualStyleBackColor = false;
      this.btnBrowse9.Click += new System.EventHandler(this.btnBrowse9_Click);
      // 
      // panel10
      // 
      this.panel10.BackColor = System.Drawing.Color.LightGray;
      this.panel10.Location = new System.Drawing.Point(0, 183);
      this.panel10.Name = "panel10";
      this.panel10.Size = new System.Drawing.Size(678, 1);
      this.panel10.TabIndex = 34;
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.btnEvernote);
      this.panel7.Controls.Add(this.chkEvernote);
      this.panel7.Controls.Add(this.panel11);
      this.panel7.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.panel7.Location = new System.Drawing.Point(5, 248);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(678, 32);
      this.panel7.TabIndex = 35;
      // 
      // btnEvernote
      // 
      this.btnEvernote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnEvernote.Enabled = false;
      this.btnEvernote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnEvernote.ForeColor = System.Drawing.Color.Black;
      this.btnEvernote.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnEvernote.Location = new System.Drawing.Point(8, 4);
      this.btnEvernote.Name = "btnEvernote";
      this.btnEvernote.Size = new System.Drawing.Size(24, 24);
      this.btnEvernote.TabIndex = 36;
      this.btnEvernote.UseVisualStyleBackColor = false;
      this.btnEvernote.Click += new System.EventHandler(this.btnEvernote_Click);
      // 
      // chkEvernote
      // 
      this.chkEvernote.AutoSize = true;
      this.chkEvernote.BackColor = System.Drawing.Color.Transparent;
      this.chkEvernote.Checked = true;
      this.chkEvernote.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEvernote.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkEvernote.Location = new System.Drawing.Point(38, 5);
      this.chkEvernote.Name = "chkEvernote";
      this.chkEvernote.Size = new System.Drawing.Size(72, 22);
      this.chkEvernote.TabIndex = 37;
      this.chkEvernote.Text = "Evernote";
      this.chkEvernote.UseVisualStyleBackColor = false;
      this.chkEvernote.CheckedChanged += new System.EventHandler(this.chkEvernote_CheckedChanged);
      // 
      // panel11
      // 
      this.panel11.BackColor = System.Drawing.Color.LightGray;
      this.panel11.Location = new System.Drawing.Point(0, 31);
      this.panel11.Name = "panel11";
      this.panel11.Size = new System.Drawing.Size(678, 1);
      this.panel11.TabIndex = 38;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.label8);
      this.panel4.Controls.Add(this.panel5);
      this.panel4.Controls.Add(this.btnScanIExplorer);
      this.panel4.Controls.Add(this.chkIEScan);
      this.panel4.Controls.Add(this.btnScanChrome);
      this.panel4.Controls.Add(this.chkChromeScan);
      this.panel4.Controls.Add(this.btnScanFireFox);
      this.panel4.Controls.Add(this.chkFirefoxScan);
      this.panel4.BackColor = System.Drawing.Color.Transparent;
      this.panel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.panel4.Location = new System.Drawing.Point(5, 284);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(678, 57);
      this.panel4.TabIndex = 39;
      // 
      // label8
      // 
      this.label8.BackColor = System.Drawing.Color.White;
      this.label8.Font = new System.Drawing.Font("Kalinga", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(94)))), ((int)(((byte)(145)))));
      this.label8.Location = new System.Drawing.Point(3, 2);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(672, 18);
      this.label8.TabIndex = 40;
      this.label8.Text = "Web Favorites";
      // 
      // panel5
      // 
      this.panel5.BackColor = System.Drawing.Color.LightGray;
      this.panel5.Location = new System.Drawing.Point(0, 20);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(678, 1);
      this.panel5.TabIndex = 41;
      // 
      // btnScanIExplorer
      // 
      this.btnScanIExplorer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanIExplorer.Enabled = false;
      this.btnScanIExplorer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanIExplorer.ForeColor = System.Drawing.Color.Black;
      this.btnScanIExplorer.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanIExplorer.Location = new System.Drawing.Point(8, 27);
      this.btnScanIExplorer.Name = "btnScanIExplorer";
      this.btnScanIExplorer.Size = new System.Drawing.Size(24, 24);
      this.btnScanIExplorer.TabIndex = 42;
      this.btnScanIExplorer.UseVisualStyleBackColor = false;
      this.btnScanIExplorer.Click += new System.EventHandler(this.btnScanIExplorer_Click);
      // 
      // chkIEScan
      // 
      this.chkIEScan.AutoSize = true;
      this.chkIEScan.BackColor = System.Drawing.Color.Transparent;
      this.chkIEScan.Checked = true;
      this.chkIEScan.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkIEScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkIEScan.Location = new System.Drawing.Point(38, 28);
      this.chkIEScan.Name = "chkIEScan";
      this.chkIEScan.Size = new System.Drawing.Size(133, 22);
      this.chkIEScan.TabIndex = 43;
      this.chkIEScan.Text = "Internet Explorer";
      this.chkIEScan.UseVisualStyleBackColor = false;
      this.chkIEScan.CheckedChanged += new System.EventHandler(this.chkIEScan_CheckedChanged);
      // 
      // btnScanChrome
      // 
      this.btnScanChrome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanChrome.Enabled = false;
      this.btnScanChrome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanChrome.ForeColor = System.Drawing.Color.Black;
      this.btnScanChrome.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanChrome.Location = new System.Drawing.Point(234, 27);
      this.btnScanChrome.Name = "btnScanChrome";
      this.btnScanChrome.Size = new System.Drawing.Size(24, 24);
      this.btnScanChrome.TabIndex = 44;
      this.btnScanChrome.UseVisualStyleBackColor = false;
      this.btnScanChrome.Click += new System.EventHandler(this.btnScanChrome_Click);
      // 
      // chkChromeScan
      // 
      this.chkChromeScan.AutoSize = true;
      this.chkChromeScan.BackColor = System.Drawing.Color.Transparent;
      this.chkChromeScan.Checked = true;
      this.chkChromeScan.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkChromeScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkChromeScan.Location = new System.Drawing.Point(264, 28);
      this.chkChromeScan.Name = "chkChromeScan";
      this.chkChromeScan.Size = new System.Drawing.Size(76, 22);
      this.chkChromeScan.TabIndex = 45;
      this.chkChromeScan.Text = "Chrome";
      this.chkChromeScan.UseVisualStyleBackColor = false;
      this.chkChromeScan.CheckedChanged += new System.EventHandler(this.chkChromeScan_CheckedChanged);
      // 
      // btnScanFireFox
      // 
      this.btnScanFireFox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanFireFox.Enabled = false;
      this.btnScanFireFox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanFireFox.ForeColor = System.Drawing.Color.Black;
      this.btnScanFireFox.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanFireFox.Location = new System.Drawing.Point(460, 27);
      this.btnScanFireFox.Name = "btnScanFireFox";
      this.btnScanFireFox.Size = new System.Drawing.Size(24, 24);
      this.btnScanFireFox.TabIndex = 46;
      this.btnScanFireFox.UseVisualStyleBackColor = false;
      this.btnScanFireFox.Click += new System.EventHandler(this.btnScanFireFox_Click);
      // 
      // chkFirefoxScan
      // 
      this.chkFirefoxScan.AutoSize = true;
      this.chkFirefoxScan.BackColor = System.Drawing.Color.Transparent;
      this.chkFirefoxScan.Checked = true;
      this.chkFirefoxScan.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkFirefoxScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkFirefoxScan.Location = new System.Drawing.Point(490, 28);
      this.chkFirefoxScan.Name = "chkFirefoxScan";
      this.chkFirefoxScan.Size = new System.Drawing.Size(71, 22);
      this.chkFirefoxScan.TabIndex = 47;
      this.chkFirefoxScan.Text = "Firefox";
      this.chkFirefoxScan.UseVisualStyleBackColor = false;
      this.chkFirefoxScan.CheckedChanged += new System.EventHandler(this.chkFirefoxScan_CheckedChanged);
      // 
      // panel8
      // 
      this.panel8.BackColor = System.Drawing.Color.LightGray;
      this.panel8.Location = new System.Drawing.Point(5, 342);
      this.panel8.Name = "panel8";
      this.panel8.Size = new System.Drawing.Size(678, 1);
      this.panel8.TabIndex = 48;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.label5);
      this.panel2.Controls.Add(this.panel6);
      this.panel2.Controls.Add(this.lblTimeout);
      this.panel2.Controls.Add(this.cmbOutlookTimeout);
      this.panel2.Controls.Add(this.lblAttempts);
      this.panel2.Controls.Add(this.cmbOutlookAttempts);
      this.panel2.Controls.Add(this.btnScanContacts);
      this.panel2.Controls.Add(this.chkContactsScan);
      this.panel2.Controls.Add(this.btnScanGAL);
      this.panel2.Controls.Add(this.chkGlobalAddressListScan);
      this.panel2.Controls.Add(this.btnScanNotes);
      this.panel2.Controls.Add(this.chkOutlookNotes);
      this.panel2.Controls.Add(this.btnScanCalendar);
      this.panel2.Controls.Add(this.chkOutlookCalendar);
      this.panel2.Controls.Add(this.btnScanTasks);
      this.panel2.Controls.Add(this.chkTasksScan);
      this.panel2.Controls.Add(this.btnScanEmail);
      this.panel2.Controls.Add(this.chkEmailScan);
      this.panel2.Controls.Add(this.btnRebuildEmailCache);
      this.panel2.BackColor = System.Drawing.Color.Transparent;
      this.panel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.panel2.Location = new System.Drawing.Point(5, 346);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(678, 108);
      this.panel2.TabIndex = 49;
      // 
      // label5
      // 
      this.label5.BackColor = System.Drawing.Color.White;
      this.label5.Font = new System.Drawing.Font("Kalinga", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(94)))), ((int)(((byte)(145)))));
      this.label5.Location = new System.Drawing.Point(3, 2);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(672, 18);
      this.label5.TabIndex = 50;
      this.label5.Text = "Microsoft Outlook Items";
      // 
      // panel6
      // 
      this.panel6.BackColor = System.Drawing.Color.LightGray;
      this.panel6.Location = new System.Drawing.Point(0, 20);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(678, 1);
      this.panel6.TabIndex = 51;
      // 
      // lblTimeout
      // 
      this.lblTimeout.AutoSize = true;
      this.lblTimeout.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblTimeout.Location = new System.Drawing.Point(5, 27);
      this.lblTimeout.Name = "lblTimeout";
      this.lblTimeout.Size = new System.Drawing.Size(277, 13);
      this.lblTimeout.TabIndex = 52;
      this.lblTimeout.Text = "Outlook Add-in Communication Timeout in seconds:";
      // 
      // cmbOutlookTimeout
      // 
      this.cmbOutlookTimeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOutlookTimeout.Enabled = false;
      this.cmbOutlookTimeout.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbOutlookTimeout.FormattingEnabled = true;
      this.cmbOutlookTimeout.Items.AddRange(new object[] {
            "5",
            "7",
            "9",
            "12",
            "15",
            "20"});
      this.cmbOutlookTimeout.Location = new System.Drawing.Point(285, 24);
      this.cmbOutlookTimeout.Name = "cmbOutlookTimeout";
      this.cmbOutlookTimeout.Size = new System.Drawing.Size(39, 21);
      this.cmbOutlookTimeout.TabIndex = 53;
      this.cmbOutlookTimeout.SelectedIndexChanged += new System.EventHandler(this.cmbOutlookTimeout_SelectedIndexChanged);
      // 
      // lblAttempts
      // 
      this.lblAttempts.AutoSize = true;
      this.lblAttempts.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblAttempts.Location = new System.Drawing.Point(330, 27);
      this.lblAttempts.Name = "lblAttempts";
      this.lblAttempts.Size = new System.Drawing.Size(113, 13);
      this.lblAttempts.TabIndex = 54;
      this.lblAttempts.Text = "Number of attempts:";
      // 
      // cmbOutlookAttempts
      // 
      this.cmbOutlookAttempts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbOutlookAttempts.Enabled = false;
      this.cmbOutlookAttempts.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmbOutlookAttempts.FormattingEnabled = true;
      this.cmbOutlookAttempts.Items.AddRange(new object[] {
            "5",
            "7",
            "10",
            "12",
            "15"});
      this.cmbOutlookAttempts.Location = new System.Drawing.Point(444, 24);
      this.cmbOutlookAttempts.Name = "cmbOutlookAttempts";
      this.cmbOutlookAttempts.Size = new System.Drawing.Size(42, 21);
      this.cmbOutlookAttempts.TabIndex = 55;
      this.cmbOutlookAttempts.SelectedIndexChanged += new System.EventHandler(this.cmbOutlookAttempts_SelectedIndexChanged);
      // 
      // btnScanContacts
      // 
      this.btnScanContacts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanContacts.Enabled = false;
      this.btnScanContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanContacts.ForeColor = System.Drawing.Color.Black;
      this.btnScanContacts.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanContacts.Location = new System.Drawing.Point(8, 50);
      this.btnScanContacts.Name = "btnScanContacts";
      this.btnScanContacts.Size = new System.Drawing.Size(24, 24);
      this.btnScanContacts.TabIndex = 56;
      this.btnScanContacts.UseVisualStyleBackColor = false;
      this.btnScanContacts.Click += new System.EventHandler(this.btnScanContacts_Click);
      // 
      // chkContactsScan
      // 
      this.chkContactsScan.AutoSize = true;
      this.chkContactsScan.BackColor = System.Drawing.Color.Transparent;
      this.chkContactsScan.Checked = true;
      this.chkContactsScan.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkContactsScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkContactsScan.Location = new System.Drawing.Point(38, 51);
      this.chkContactsScan.Name = "chkContactsScan";
      this.chkContactsScan.Size = new System.Drawing.Size(124, 22);
      this.chkContactsScan.TabIndex = 57;
      this.chkContactsScan.Text = "Contacts (Local)";
      this.chkContactsScan.UseVisualStyleBackColor = false;
      this.chkContactsScan.CheckedChanged += new System.EventHandler(this.chkContactsScan_CheckedChanged);
      // 
      // btnScanGAL
      // 
      this.btnScanGAL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanGAL.Enabled = false;
      this.btnScanGAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanGAL.ForeColor = System.Drawing.Color.Black;
      this.btnScanGAL.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanGAL.Location = new System.Drawing.Point(234, 50);
      this.btnScanGAL.Name = "btnScanGAL";
      this.btnScanGAL.Size = new System.Drawing.Size(24, 24);
      this.btnScanGAL.TabIndex = 58;
      this.btnScanGAL.UseVisualStyleBackColor = false;
      this.btnScanGAL.Click += new System.EventHandler(this.btnScanGAL_Click);
      // 
      // chkGlobalAddressListScan
      // 
      this.chkGlobalAddressListScan.AutoSize = true;
      this.chkGlobalAddressListScan.BackColor = System.Drawing.Color.Transparent;
      this.chkGlobalAddressListScan.Enabled = false;
      this.chkGlobalAddressListScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkGlobalAddressListScan.Location = new System.Drawing.Point(264, 51);
      this.chkGlobalAddressListScan.Name = "chkGlobalAddressListScan";
      this.chkGlobalAddressListScan.Size = new System.Drawing.Size(144, 22);
      this.chkGlobalAddressListScan.TabIndex = 59;
      this.chkGlobalAddressListScan.Text = "Global Address List";
      this.chkGlobalAddressListScan.UseVisualStyleBackColor = false;
      this.chkGlobalAddressListScan.CheckedChanged += new System.EventHandler(this.chkGlobalAddressListScan_CheckedChanged);
      // 
      // btnScanNotes
      // 
      this.btnScanNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanNotes.Enabled = false;
      this.btnScanNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanNotes.ForeColor = System.Drawing.Color.Black;
      this.btnScanNotes.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanNotes.Location = new System.Drawing.Point(460, 50);
      this.btnScanNotes.Name = "btnScanNotes";
      this.btnScanNotes.Size = new System.Drawing.Size(24, 24);
      this.btnScanNotes.TabIndex = 60;
      this.btnScanNotes.UseVisualStyleBackColor = false;
      this.btnScanNotes.Click += new System.EventHandler(this.btnScanNotes_Click);
      // 
      // chkOutlookNotes
      // 
      this.chkOutlookNotes.AutoSize = true;
      this.chkOutlookNotes.BackColor = System.Drawing.Color.Transparent;
      this.chkOutlookNotes.Enabled = false;
      this.chkOutlookNotes.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkOutlookNotes.Location = new System.Drawing.Point(490, 51);
      this.chkOutlookNotes.Name = "chkOutlookNotes";
      this.chkOutlookNotes.Size = new System.Drawing.Size(64, 22);
      this.chkOutlookNotes.TabIndex = 61;
      this.chkOutlookNotes.Text = "Notes";
      this.chkOutlookNotes.UseVisualStyleBackColor = false;
      this.chkOutlookNotes.CheckedChanged += new System.EventHandler(this.chkOutlookNotes_CheckedChanged);
      // 
      // btnScanCalendar
      // 
      this.btnScanCalendar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanCalendar.Enabled = false;
      this.btnScanCalendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanCalendar.ForeColor = System.Drawing.Color.Black;
      this.btnScanCalendar.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanCalendar.Location = new System.Drawing.Point(8, 77);
      this.btnScanCalendar.Name = "btnScanCalendar";
      this.btnScanCalendar.Size = new System.Drawing.Size(24, 24);
      this.btnScanCalendar.TabIndex = 62;
      this.btnScanCalendar.UseVisualStyleBackColor = false;
      this.btnScanCalendar.Click += new System.EventHandler(this.btnScanCalendar_Click);
      // 
      // chkOutlookCalendar
      // 
      this.chkOutlookCalendar.AutoSize = true;
      this.chkOutlookCalendar.BackColor = System.Drawing.Color.Transparent;
      this.chkOutlookCalendar.Enabled = false;
      this.chkOutlookCalendar.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkOutlookCalendar.Location = new System.Drawing.Point(38, 78);
      this.chkOutlookCalendar.Name = "chkOutlookCalendar";
      this.chkOutlookCalendar.Size = new System.Drawing.Size(120, 22);
      this.chkOutlookCalendar.TabIndex = 63;
      this.chkOutlookCalendar.Text = "Calendar Items";
      this.chkOutlookCalendar.UseVisualStyleBackColor = false;
      this.chkOutlookCalendar.CheckedChanged += new System.EventHandler(this.chkOutlookCalendar_CheckedChanged);
      // 
      // btnScanTasks
      // 
      this.btnScanTasks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanTasks.Enabled = false;
      this.btnScanTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanTasks.ForeColor = System.Drawing.Color.Black;
      this.btnScanTasks.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanTasks.Location = new System.Drawing.Point(234, 77);
      this.btnScanTasks.Name = "btnScanTasks";
      this.btnScanTasks.Size = new System.Drawing.Size(24, 24);
      this.btnScanTasks.TabIndex = 64;
      this.btnScanTasks.UseVisualStyleBackColor = false;
      this.btnScanTasks.Click += new System.EventHandler(this.btnScanTasks_Click);
      // 
      // chkTasksScan
      // 
      this.chkTasksScan.AutoSize = true;
      this.chkTasksScan.BackColor = System.Drawing.Color.Transparent;
      this.chkTasksScan.Enabled = false;
      this.chkTasksScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkTasksScan.Location = new System.Drawing.Point(264, 78);
      this.chkTasksScan.Name = "chkTasksScan";
      this.chkTasksScan.Size = new System.Drawing.Size(106, 22);
      this.chkTasksScan.TabIndex = 65;
      this.chkTasksScan.Text = "Tasks && ToDo";
      this.chkTasksScan.UseVisualStyleBackColor = false;
      this.chkTasksScan.CheckedChanged += new System.EventHandler(this.chkTasksScan_CheckedChanged);
      // 
      // btnScanEmail
      // 
      this.btnScanEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnScanEmail.Enabled = false;
      this.btnScanEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnScanEmail.ForeColor = System.Drawing.Color.Black;
      this.btnScanEmail.Image = global::DorneRix.Akin.Properties.Resources.ScanData;
      this.btnScanEmail.Location = new System.Drawing.Point(460, 77);
      this.btnScanEmail.Name = "btnScanEmail";
      this.btnScanEmail.Size = new System.Drawing.Size(24, 24);
      this.btnScanEmail.TabIndex = 66;
      this.btnScanEmail.UseVisualStyleBackColor = false;
      this.btnScanEmail.Click += new System.EventHandler(this.btnScanEmail_Click);
      // 
      // chkEmailScan
      // 
      this.chkEmailScan.AutoSize = true;
      this.chkEmailScan.BackColor = System.Drawing.Color.Transparent;
      this.chkEmailScan.Checked = true;
      this.chkEmailScan.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkEmailScan.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkEmailScan.Location = new System.Drawing.Point(490, 78);
      this.chkEmailScan.Name = "chkEmailScan";
      this.chkEmailScan.Size = new System.Drawing.Size(61, 22);
      this.chkEmailScan.TabIndex = 67;
      this.chkEmailScan.Text = "Email";
      this.chkEmailScan.UseVisualStyleBackColor = false;
      this.chkEmailScan.CheckedChanged += new System.EventHandler(this.chkEmailScan_CheckedChanged);
      // 
      // btnRebuildEmailCache
      // 
      this.btnRebuildEmailCache.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnRebuildEmailCache.Enabled = false;
      this.btnRebuildEmailCache.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnRebuildEmailCache.ForeColor = System.Drawing.Color.Black;
      this.btnRebuildEmailCache.Location = new System.Drawing.Point(570, 77);
      this.btnRebuildEmailCache.Name = "btnRebuildEmailCache";
      this.btnRebuildEmailCache.Size = new System.Drawing.Size(71, 24);
      this.btnRebuildEmailCache.TabIndex = 68;
      this.btnRebuildEmailCache.Text = "Re-Cache";
      this.btnRebuildEmailCache.UseVisualStyleBackColor = false;
      this.btnRebuildEmailCache.Click += new System.EventHandler(this.btnRebuildEmailCache_Click);
      // 
      // panel9
      // 
      this.panel9.BackColor = System.Drawing.Color.LightGray;
      this.panel9.Location = new System.Drawing.Point(5, 456);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(678, 1);
      this.panel9.TabIndex = 69;
      // 
      // lblScanStatus
      // 
      this.lblScanStatus.BackColor = System.Drawing.Color.Transparent;
      this.lblScanStatus.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.lblScanStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(80)))), ((int)(((byte)(172)))));
      this.lblScanStatus.Location = new System.Drawing.Point(5, 482);
      this.lblScanStatus.Name = "lblScanStatus";
      this.lblScanStatus.Size = new System.Drawing.Size(450, 42);
      this.lblScanStatus.TabIndex = 70;
      this.lblScanStatus.Text = "There is currently no scan in progress.";
      // 
      // lblProcessingTime
      // 
      this.lblProcessingTime.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.lblProcessingTime.Location = new System.Drawing.Point(460, 482);
      this.lblProcessingTime.Name = "lblProcessingTime";
      this.lblProcessingTime.Size = new System.Drawing.Size(223, 18);
      this.lblProcessingTime.TabIndex = 71;
      this.lblProcessingTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // btnRunScan
      // 
      this.btnRunScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(168)))), ((int)(((byte)(248)))));
      this.btnRunScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnRunScan.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnRunScan.ForeColor = System.Drawing.Color.White;
      this.btnRunScan.Location = new System.Drawing.Point(5, 556);
      this.btnRunScan.Name = "btnRunScan";
      this.btnRunScan.Size = new System.Drawing.Size(136, 30);
      this.btnRunScan.TabIndex = 72;
      this.btnRunScan.Text = "Run Incremental Scan";
      this.btnRunScan.UseVisualStyleBackColor = false;
      this.btnRunScan.Click += new System.EventHandler(this.btnRunScan_Click);
      // 
      // btnInterrupt
      // 
      this.btnInterrupt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(168)))), ((int)(((byte)(248)))));
      this.btnInterrupt.Enabled = false;
      this.btnInterrupt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnInterrupt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnInterrupt.ForeColor = System.Drawing.Color.White;
      this.btnInterrupt.Location = new System.Drawing.Point(147, 556);
      this.btnInterrupt.Name = "btnInterrupt";
      this.btnInterrupt.Size = new System.Drawing.Size(87, 30);
      this.btnInterrupt.TabIndex = 73;
      this.btnInterrupt.Text = "Interrupt";
      this.btnInterrupt.UseVisualStyleBackColor = false;
      this.btnInterrupt.Click += new System.EventHandler(this.btnInterrupt_Click);
      this.btnInterrupt.EnabledChanged += new System.EventHandler(this.btnInterrupt_EnabledChanged);
      // 
      // label3
      // 
      this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label3.Location = new System.Drawing.Point(240, 556);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(344, 30);
      this.label3.TabIndex = 74;
      this.label3.Text = "You can interrupt the scanning process at any time.";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btnClose
      // 
      this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(168)))), ((int)(((byte)(248)))));
      this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnClose.Font = new System.Drawing.Font("Segoe UI", 10F);
      this.btnClose.ForeColor = System.Drawing.Color.White;
      this.btnClose.Location = new System.Drawing.Point(599, 556);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(84, 35);
      this.btnClose.TabIndex = 75;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // btnRebuild
      // 
      this.btnRebuild.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnRebuild.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnRebuild.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.btnRebuild.Location = new System.Drawing.Point(5, 591);
      this.btnRebuild.Name = "btnRebuild";
      this.btnRebuild.Size = new System.Drawing.Size(136, 24);
      this.btnRebuild.TabIndex = 76;
      this.btnRebuild.Text = "Re-build Indexes";
      this.btnRebuild.UseVisualStyleBackColor = false;
      this.btnRebuild.Click += new System.EventHandler(this.btnRebuild_Click);
      // 
      // label9
      // 
      this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F);
      this.label9.Location = new System.Drawing.Point(147, 590);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(446, 42);
      this.label9.TabIndex = 77;
      this.label9.Text = "Rebuilding re-reads every selected source from the beginning, so it can take a long time when many folders or a large mailbox are selected. Only the sources that are ticked are read again.";
      // 
      // ScanItemsForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(697, 671);
      this.Font = new System.Drawing.Font("Calisto MT", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ScanItemsForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanItemsForm_FormClosing);
      this.Load += new System.EventHandler(this.ScanItemsForm_Load);
      this.panelFormBody.ResumeLayout(false);
      this.panelMainContent.ResumeLayout(false);
      this.panelMainContent.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panelMessage.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.panel7.PerformLayout();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
