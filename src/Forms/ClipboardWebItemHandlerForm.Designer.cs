namespace DorneRix.Akin.Forms
{
    partial class ClipboardWebItemHandlerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblWebUrl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkCacheLocal = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.txtTopicSearch = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWebUrl
            // 
            this.lblWebUrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(184)))), ((int)(((byte)(207)))));
            this.lblWebUrl.Font = new System.Drawing.Font("Calisto MT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWebUrl.Location = new System.Drawing.Point(0, 29);
            this.lblWebUrl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWebUrl.Name = "lblWebUrl";
            this.lblWebUrl.Size = new System.Drawing.Size(517, 45);
            this.lblWebUrl.TabIndex = 0;
            this.lblWebUrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWebUrl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblWebUrl_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calisto MT", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(305, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "Add Website or Web Content Item to AKIN";
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleDescription = "";
            this.txtTitle.Font = new System.Drawing.Font("Calisto MT", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTitle.ForeColor = System.Drawing.Color.Gray;
            this.txtTitle.Location = new System.Drawing.Point(2, 77);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(299, 21);
            this.txtTitle.TabIndex = 10;
            this.txtTitle.Text = "Title";
            this.txtTitle.Enter += new System.EventHandler(this.txtTextBoxGeneric_Enter);
            this.txtTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTextBoxGeneric_KeyDown);
            this.txtTitle.Leave += new System.EventHandler(this.txtTextBoxGeneric_Leave);
            this.txtTitle.MouseEnter += new System.EventHandler(this.txtTextBoxGeneric_MouseEnter);
            this.txtTitle.MouseLeave += new System.EventHandler(this.txtTextBoxGeneric_Leave);
            this.txtTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txtTitle_MouseMove);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Calisto MT", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(124, 312);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(97, 32);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "Add to Topic";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(291, 311);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(97, 32);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkCacheLocal
            // 
            this.chkCacheLocal.AutoSize = true;
            this.chkCacheLocal.Checked = true;
            this.chkCacheLocal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCacheLocal.Font = new System.Drawing.Font("Calisto MT", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCacheLocal.Location = new System.Drawing.Point(7, 287);
            this.chkCacheLocal.Name = "chkCacheLocal";
            this.chkCacheLocal.Size = new System.Drawing.Size(194, 18);
            this.chkCacheLocal.TabIndex = 13;
            this.chkCacheLocal.Text = "Cache web page content in AKIN";
            this.chkCacheLocal.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(235)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 32);
            this.panel1.TabIndex = 14;
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(418, 323);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(87, 20);
            this.webBrowser1.TabIndex = 15;
            this.webBrowser1.Visible = false;
            this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            // 
            // txtTopicSearch
            // 
            this.txtTopicSearch.AccessibleDescription = "";
            this.txtTopicSearch.Font = new System.Drawing.Font("Calisto MT", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTopicSearch.ForeColor = System.Drawing.Color.Gray;
            this.txtTopicSearch.Location = new System.Drawing.Point(307, 77);
            this.txtTopicSearch.Name = "txtTopicSearch";
            this.txtTopicSearch.Size = new System.Drawing.Size(210, 21);
            this.txtTopicSearch.TabIndex = 16;
            this.txtTopicSearch.Text = "Search Topics";
            this.txtTopicSearch.Enter += new System.EventHandler(this.txtTextBoxGeneric_Enter);
            this.txtTopicSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTopicSearch_KeyDown);
            this.txtTopicSearch.Leave += new System.EventHandler(this.txtTextBoxGeneric_Leave);
            this.txtTopicSearch.MouseEnter += new System.EventHandler(this.txtTextBoxGeneric_MouseEnter);
            this.txtTopicSearch.MouseLeave += new System.EventHandler(this.txtTextBoxGeneric_MouseLeave);
            // 
            // ClipboardWebItemHandlerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 355);
            this.Controls.Add(this.txtTopicSearch);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkCacheLocal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.lblWebUrl);
            this.Font = new System.Drawing.Font("Calisto MT", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ClipboardWebItemHandlerForm";
            this.Opacity = 0.75D;
            this.ShowInTaskbar = false;
            this.Text = "Quickly Add Website Content to AKIN";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WebClipboardItem_FormClosing);
            this.Load += new System.EventHandler(this.WebClipboardItem_Load);
            this.VisibleChanged += new System.EventHandler(this.WebClipboardItem_VisibleChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WebClipboardItem_MouseMove);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkCacheLocal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        public System.Windows.Forms.TextBox txtTopicSearch;
        public System.Windows.Forms.Label lblWebUrl;
    }
}
