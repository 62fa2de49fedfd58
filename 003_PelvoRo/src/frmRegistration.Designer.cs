namespace PelvoRo
{
    partial class frmRegistration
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
            this.lblRegTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblRegMessage = new DevExpress.XtraEditors.LabelControl();
            this.lblRegCode = new DevExpress.XtraEditors.LabelControl();
            this.txtRegCode = new System.Windows.Forms.TextBox();
            this.btnActivate = new DevExpress.XtraEditors.SimpleButton();
            this.btnTrial = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblRegTitle
            // 
            this.lblRegTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegTitle.Location = new System.Drawing.Point(12, 12);
            this.lblRegTitle.Name = "lblRegTitle";
            this.lblRegTitle.Size = new System.Drawing.Size(420, 24);
            this.lblRegTitle.TabIndex = 0;
            this.lblRegTitle.Text = "FormPro Registration";
            // 
            // lblRegMessage
            // 
            this.lblRegMessage.Location = new System.Drawing.Point(12, 44);
            this.lblRegMessage.Name = "lblRegMessage";
            this.lblRegMessage.Size = new System.Drawing.Size(420, 60);
            this.lblRegMessage.TabIndex = 1;
            // 
            // lblRegCode
            // 
            this.lblRegCode.Location = new System.Drawing.Point(12, 118);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Size = new System.Drawing.Size(112, 20);
            this.lblRegCode.TabIndex = 2;
            this.lblRegCode.Text = "Registration code:";
            // 
            // txtRegCode
            // 
            this.txtRegCode.Location = new System.Drawing.Point(130, 115);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new System.Drawing.Size(302, 20);
            this.txtRegCode.TabIndex = 3;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(130, 156);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(96, 25);
            this.btnActivate.TabIndex = 4;
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnTrial
            // 
            this.btnTrial.Location = new System.Drawing.Point(233, 156);
            this.btnTrial.Name = "btnTrial";
            this.btnTrial.Size = new System.Drawing.Size(96, 25);
            this.btnTrial.TabIndex = 5;
            this.btnTrial.Text = "Start Trial";
            this.btnTrial.Click += new System.EventHandler(this.btnTrial_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContinue.Location = new System.Drawing.Point(233, 156);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(96, 25);
            this.btnContinue.TabIndex = 6;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(336, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmRegistration
            // 
            this.AcceptButton = this.btnActivate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 196);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnTrial);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtRegCode);
            this.Controls.Add(this.lblRegCode);
            this.Controls.Add(this.lblRegMessage);
            this.Controls.Add(this.lblRegTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegistration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormPro Registration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblRegTitle;
        private DevExpress.XtraEditors.LabelControl lblRegMessage;
        private DevExpress.XtraEditors.LabelControl lblRegCode;
        private System.Windows.Forms.TextBox txtRegCode;
        private DevExpress.XtraEditors.SimpleButton btnActivate;
        private DevExpress.XtraEditors.SimpleButton btnTrial;
        private DevExpress.XtraEditors.SimpleButton btnContinue;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
