namespace TALDANEX.TALDANEXClient.TALDANEXForms
{
    partial class BuyNowForm_Commerce
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton radioPurchaseKey;
        private System.Windows.Forms.RadioButton radioEnterActivation;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button next;
        private System.Windows.Forms.TextBox activationKey;
        private System.Windows.Forms.ErrorProvider activationErrorProvider;
        private System.Windows.Forms.ErrorProvider purchaseErrorProvider;
        private System.Windows.Forms.ProgressBar progressBar1;

        private TALDANEX.TALDANEXClient.UIHelper.BuyNowHelper m_buynowhelper;//Holds the buynowform helper class.
        private TALDANEX.TALDANEXClient.ClientStorage.DataStore dataStore;//Holds our dataStore.
        private System.Windows.Forms.Timer progressTimer;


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

        /// <summary>
        /// Initializes all of our userinterface components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioPurchaseKey = new System.Windows.Forms.RadioButton();
            this.radioEnterActivation = new System.Windows.Forms.RadioButton();
            this.Cancel = new System.Windows.Forms.Button();
            this.next = new System.Windows.Forms.Button();
            this.activationKey = new System.Windows.Forms.TextBox();
            this.activationErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.purchaseErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.activationErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // radioPurchaseKey
            // 
            this.radioPurchaseKey.AutoSize = true;
            this.radioPurchaseKey.BackColor = System.Drawing.Color.Transparent;
            this.radioPurchaseKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioPurchaseKey.Location = new System.Drawing.Point(171, 106);
            this.radioPurchaseKey.Name = "radioPurchaseKey";
            this.radioPurchaseKey.Size = new System.Drawing.Size(230, 28);
            this.radioPurchaseKey.TabIndex = 4;
            this.radioPurchaseKey.TabStop = true;
            this.radioPurchaseKey.Text = "Purchase Activation Key";
            this.radioPurchaseKey.UseVisualStyleBackColor = false;
            // 
            // radioEnterActivation
            // 
            this.radioEnterActivation.AutoSize = true;
            this.radioEnterActivation.BackColor = System.Drawing.Color.Transparent;
            this.radioEnterActivation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioEnterActivation.Location = new System.Drawing.Point(171, 152);
            this.radioEnterActivation.Name = "radioEnterActivation";
            this.radioEnterActivation.Size = new System.Drawing.Size(195, 28);
            this.radioEnterActivation.TabIndex = 5;
            this.radioEnterActivation.TabStop = true;
            this.radioEnterActivation.Text = "Enter Activation Key";
            this.radioEnterActivation.UseVisualStyleBackColor = false;
            // 
            // Cancel
            // 
            this.Cancel.Enabled = false;
            this.Cancel.Location = new System.Drawing.Point(171, 256);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // next
            // 
            this.next.Location = new System.Drawing.Point(326, 256);
            this.next.Name = "next";
            this.next.Size = new System.Drawing.Size(75, 23);
            this.next.TabIndex = 7;
            this.next.Text = "Next >>";
            this.next.UseVisualStyleBackColor = true;
            this.next.Click += new System.EventHandler(this.next_Click);
            // 
            // activationKey
            // 
            this.activationKey.Location = new System.Drawing.Point(171, 185);
            this.activationKey.Name = "activationKey";
            this.activationKey.Size = new System.Drawing.Size(230, 20);
            this.activationKey.TabIndex = 8;
            this.activationKey.Visible = false;
            // 
            // activationErrorProvider
            // 
            this.activationErrorProvider.BlinkRate = 200;
            this.activationErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.activationErrorProvider.ContainerControl = this;
            // 
            // purchaseErrorProvider
            // 
            this.purchaseErrorProvider.BlinkRate = 200;
            this.purchaseErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.purchaseErrorProvider.ContainerControl = this;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(205, 224);
            this.progressBar1.Maximum = 150;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(161, 14);
            this.progressBar1.Step = 5;
            this.progressBar1.TabIndex = 10;
            this.progressBar1.Visible = false;
            this.progressBar1.Click += new System.EventHandler(this.progressBar1_Click);
            // 
            // BuyNowForm_Commerce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ClientForms.Resource.activation_options;
            this.ClientSize = new System.Drawing.Size(449, 302);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.activationKey);
            this.Controls.Add(this.next);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.radioEnterActivation);
            this.Controls.Add(this.radioPurchaseKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "BuyNowForm_Commerce";
            this.Text = "BuyNowForm_Commerce";
            ((System.ComponentModel.ISupportInitialize)(this.activationErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
