namespace PelvoRo.forms
{
    partial class frmNews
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNewsTitle = new DevExpress.XtraEditors.LabelControl();
            this.rtbNews = new System.Windows.Forms.RichTextBox();
            this.btnNewsOK = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblNewsTitle
            // 
            this.lblNewsTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewsTitle.Location = new System.Drawing.Point(12, 12);
            this.lblNewsTitle.Name = "lblNewsTitle";
            this.lblNewsTitle.Size = new System.Drawing.Size(420, 24);
            this.lblNewsTitle.TabIndex = 0;
            this.lblNewsTitle.Text = "FormPro News";
            // 
            // rtbNews
            // 
            this.rtbNews.BackColor = System.Drawing.Color.White;
            this.rtbNews.Location = new System.Drawing.Point(12, 42);
            this.rtbNews.Name = "rtbNews";
            this.rtbNews.ReadOnly = true;
            this.rtbNews.Size = new System.Drawing.Size(420, 200);
            this.rtbNews.TabIndex = 1;
            this.rtbNews.Text = "";
            // 
            // btnNewsOK
            // 
            this.btnNewsOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnNewsOK.Location = new System.Drawing.Point(357, 252);
            this.btnNewsOK.Name = "btnNewsOK";
            this.btnNewsOK.Size = new System.Drawing.Size(75, 25);
            this.btnNewsOK.TabIndex = 2;
            this.btnNewsOK.Text = "OK";
            // 
            // frmNews
            // 
            this.AcceptButton = this.btnNewsOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNewsOK;
            this.ClientSize = new System.Drawing.Size(444, 289);
            this.Controls.Add(this.btnNewsOK);
            this.Controls.Add(this.rtbNews);
            this.Controls.Add(this.lblNewsTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNews";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormPro News";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblNewsTitle;
        private System.Windows.Forms.RichTextBox rtbNews;
        private DevExpress.XtraEditors.SimpleButton btnNewsOK;
    }
}
