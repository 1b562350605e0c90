namespace DorneRix.Akin.ProductManagement
{
    partial class ProductUpdateDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductUpdateDialog));
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDontUpdate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.chkDontRemind = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtReleaseNotes = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(8, 47);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(424, 60);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "A product update is available, would you like to install it?";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(155)))), ((int)(((byte)(255)))));
            this.btnUpdate.Font = new System.Drawing.Font("Leelawadee", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.ForeColor = System.Drawing.Color.White;
            this.btnUpdate.Location = new System.Drawing.Point(81, 256);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(126, 40);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Install";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDontUpdate
            // 
            this.btnDontUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnDontUpdate.Font = new System.Drawing.Font("Leelawadee", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDontUpdate.Location = new System.Drawing.Point(244, 256);
            this.btnDontUpdate.Name = "btnDontUpdate";
            this.btnDontUpdate.Size = new System.Drawing.Size(126, 40);
            this.btnDontUpdate.TabIndex = 3;
            this.btnDontUpdate.Text = "Cancel";
            this.btnDontUpdate.UseVisualStyleBackColor = false;
            this.btnDontUpdate.Click += new System.EventHandler(this.btnDontUpdate_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(429, 49);
            this.label3.TabIndex = 8;
            this.label3.Text = "AKIN Update Available";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chkDontRemind
            // 
            this.chkDontRemind.AutoSize = true;
            this.chkDontRemind.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDontRemind.Location = new System.Drawing.Point(38, 301);
            this.chkDontRemind.Name = "chkDontRemind";
            this.chkDontRemind.Size = new System.Drawing.Size(215, 19);
            this.chkDontRemind.TabIndex = 9;
            this.chkDontRemind.Text = "Don't remind me about this update";
            this.chkDontRemind.UseVisualStyleBackColor = true;
            this.chkDontRemind.CheckedChanged += new System.EventHandler(this.chkDontRemind_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(22, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Release Notes";
            // 
            // txtReleaseNotes
            // 
            this.txtReleaseNotes.Location = new System.Drawing.Point(25, 132);
            this.txtReleaseNotes.Name = "txtReleaseNotes";
            this.txtReleaseNotes.Size = new System.Drawing.Size(397, 109);
            this.txtReleaseNotes.TabIndex = 11;
            this.txtReleaseNotes.Text = "";
            // 
            // ProductUpdateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(444, 329);
            this.ControlBox = false;
            this.Controls.Add(this.txtReleaseNotes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkDontRemind);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDontUpdate);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductUpdateDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AKIN HyperSearch Update Available";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProductUpdateDialog_FormClosing);
            this.Load += new System.EventHandler(this.ProductUpdateDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDontUpdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkDontRemind;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox txtReleaseNotes;
    }
}
