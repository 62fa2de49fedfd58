using System;
using System.Windows.Forms;

namespace PelvoRo
{
    /// <summary>
    /// The registration dialog StartUp shows at start for every state but Activated. The user
    /// activates with a registration code, starts or continues the trial, or cancels (which ends
    /// FormPro). StartUp does the work in its handlers of the three events.
    /// </summary>
    public partial class frmRegistration : DevExpress.XtraEditors.XtraForm
    {
        public event EventHandler ActivateEvent;
        public event EventHandler CancelEvent;
        public event EventHandler TrialEvent;

        private bool isActive;

        public frmRegistration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The code as the user typed it, without surrounding spaces.
        /// </summary>
        public string RegCode
        {
            get { return txtRegCode.Text.Trim(); }
        }

        /// <summary>
        /// Set by the Activate handler once the code was accepted; the dialog then closes.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// The trial modes: offerTrial shows the trial button, showDays words it as a trial under
        /// way with daysLeft days to go. Without the trial only activation remains.
        /// </summary>
        public void trialSwitch(bool offerTrial, bool showDays, int daysLeft)
        {
            btnTrial.Visible = offerTrial;
            btnContinue.Visible = false;
            if (!offerTrial)
            {
                lblRegMessage.Text = "You have generated the five forms of the trial.  To continue using FormPro™, please enter your registration code and click \"Activate\".";
            }
            else if (showDays)
            {
                btnTrial.Text = "Continue Trial";
                lblRegMessage.Text = "Thank you for trying FormPro.  You have " + daysLeft.ToString() + " days left in your trial.  To register, enter your registration code and click \"Activate\".";
            }
            else
            {
                btnTrial.Text = "Start Trial";
                lblRegMessage.Text = "Enter your registration code and click \"Activate\", or click \"Start Trial\" to try FormPro for 30 days or five forms.";
            }
        }

        /// <summary>
        /// The expired modes: no trial. The user activates a new code, or continues to the main
        /// window, where "Buy Now" is on the menu.
        /// </summary>
        public void expireFormPro(bool trialExpired)
        {
            btnTrial.Visible = false;
            btnContinue.Visible = true;
            if (trialExpired)
                lblRegMessage.Text = "Thank you for trying FormPro.  This trial copy has expired.  To continue using FormPro™, enter your registration code and click \"Activate\", or click \"Continue\" and then \"Buy Now\" on the menu to the left.";
            else
                lblRegMessage.Text = "Thank you for using FormPro.  This version has expired.  To continue using FormPro™, enter a new registration code and click \"Activate\", or click \"Continue\" and then \"Buy Now\" on the menu to the left.";
        }

        /// <summary>
        /// A refused code leaves the dialog open for another try.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (ActivateEvent != null)
                ActivateEvent(this, e);
            if (IsActive)
                this.DialogResult = DialogResult.OK;
        }

        private void btnTrial_Click(object sender, EventArgs e)
        {
            if (TrialEvent != null)
                TrialEvent(this, e);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the dialog answers Cancel however the handler
        /// closes FormPro.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelEvent != null)
                CancelEvent(this, e);
        }
    }
}
