namespace PelvoRo.forms
{
    partial class frmDocs
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnAddLine = new System.Windows.Forms.Button();
            this.btnRestoreLines = new System.Windows.Forms.Button();
            this.lblHint = new System.Windows.Forms.Label();
            this.printControl1 = new DevExpress.XtraPrinting.PrintControl();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnPrint);
            this.pnlButtons.Controls.Add(this.btnAddLine);
            this.pnlButtons.Controls.Add(this.btnRestoreLines);
            this.pnlButtons.Controls.Add(this.lblHint);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Location = new System.Drawing.Point(0, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(900, 40);
            this.pnlButtons.TabIndex = 0;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(8, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 24);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnAddLine
            // 
            this.btnAddLine.Enabled = false;
            this.btnAddLine.Location = new System.Drawing.Point(104, 8);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(90, 24);
            this.btnAddLine.TabIndex = 1;
            this.btnAddLine.Text = "Add Line";
            this.btnAddLine.UseVisualStyleBackColor = true;
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // btnRestoreLines
            // 
            this.btnRestoreLines.Enabled = false;
            this.btnRestoreLines.Location = new System.Drawing.Point(200, 8);
            this.btnRestoreLines.Name = "btnRestoreLines";
            this.btnRestoreLines.Size = new System.Drawing.Size(100, 24);
            this.btnRestoreLines.TabIndex = 2;
            this.btnRestoreLines.Text = "Restore Lines";
            this.btnRestoreLines.UseVisualStyleBackColor = true;
            this.btnRestoreLines.Click += new System.EventHandler(this.btnRestoreLines_Click);
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(310, 4);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(580, 32);
            this.lblHint.TabIndex = 3;
            this.lblHint.Text = "Click a tick box to leave that line out. Click a line you can edit, then Add Line to add your own line above it.";
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // printControl1
            // 
            this.printControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl1.Location = new System.Drawing.Point(0, 40);
            this.printControl1.Name = "printControl1";
            this.printControl1.Size = new System.Drawing.Size(900, 660);
            this.printControl1.TabIndex = 1;
            // 
            // frmDocs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.printControl1);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmDocs";
            this.Text = "Document";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnAddLine;
        private System.Windows.Forms.Button btnRestoreLines;
        private System.Windows.Forms.Label lblHint;
        private DevExpress.XtraPrinting.PrintControl printControl1;
    }
}
