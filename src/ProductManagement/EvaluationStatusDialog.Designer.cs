namespace DorneRix.Akin.ProductManagement
{
    partial class EvaluationStatusDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationStatusDialog));
            this.btnContinueEval = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnActivation = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnContinueEval
            // 
            this.btnContinueEval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.btnContinueEval.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinueEval.Font = new System.Drawing.Font("Leelawadee", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnContinueEval.Location = new System.Drawing.Point(66, 131);
            this.btnContinueEval.Name = "btnContinueEval";
            this.btnContinueEval.Size = new System.Drawing.Size(158, 40);
            this.btnContinueEval.TabIndex = 1;
            this.btnContinueEval.Text = "Continue Evaluation";
            this.btnContinueEval.UseVisualStyleBackColor = false;
            this.btnContinueEval.Click += new System.EventHandler(this.btnContinueEval_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(17, 75);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(480, 34);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "You have 15 more days to evaluate the product.";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnActivation
            // 
            this.btnActivation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(155)))), ((int)(((byte)(255)))));
            this.btnActivation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnActivation.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnActivation.Font = new System.Drawing.Font("Leelawadee", 13.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivation.ForeColor = System.Drawing.Color.White;
            this.btnActivation.Location = new System.Drawing.Point(282, 131);
            this.btnActivation.Name = "btnActivation";
            this.btnActivation.Size = new System.Drawing.Size(158, 40);
            this.btnActivation.TabIndex = 2;
            this.btnActivation.Text = "Activate";
            this.btnActivation.UseVisualStyleBackColor = false;
            this.btnActivation.Click += new System.EventHandler(this.btnActivation_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(13, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(487, 50);
            this.label3.TabIndex = 6;
            this.label3.Text = "AKIN Product Evaluation";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // EvaluationStatusDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(511, 195);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnActivation);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnContinueEval);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvaluationStatusDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AKIN Product Evaluation Status";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EvaluationStatusDialog_FormClosing);
            this.Load += new System.EventHandler(this.EvaluationStatusDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnContinueEval;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnActivation;
        private System.Windows.Forms.Label label3;
    }
}
