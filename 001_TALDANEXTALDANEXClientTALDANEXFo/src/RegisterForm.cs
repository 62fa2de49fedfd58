using System;
using System.Threading;
using System.Windows.Forms;

using TALDANEX.TALDANEXClient.ClientStorage;
using TALDANEX.TALDANEXClient.UIHelper;

namespace TALDANEX.TALDANEXClient.TALDANEXForms
{
    /// <summary>
    /// Registers the user for news and updates. The details typed here are sent with the product,
    /// licence level, dev token and machine ID from the DataStore through Serverprocessing on a
    /// worker thread.
    /// </summary>
    public partial class RegisterForm : Form
    {
        private DataStore _dataStore;
        private Serverprocessing _sp;
        private RegisterInfo _registerInfo = null;
        private bool _formDisposed = false;

        public RegisterForm()
        {
            InitializeComponent();

            _dataStore = new DataStore(this);
        }

        #region UIHelper Methods

        private void emailText_TextChanged(object sender, EventArgs e)
        {
            // Register is enabled only while an email address is typed.
            registerButton.Enabled = emailText.Text.Trim().Length > 0;
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            SetInputsEnabled(false);
            displayText.Text = "Your registration is being submitted.  This may take a few moments.";

            // The details are read here on the UI thread; the worker thread only sends them.
            _registerInfo = new RegisterInfo(_dataStore.ProductName,
                                             _dataStore.GetLicenseLevel.LicenseLevel,
                                             emailText.Text.Trim(),
                                             firstNameText.Text.Trim(),
                                             lastNameText.Text.Trim(),
                                             _dataStore.Devtoken,
                                             addressText.Text.Trim(),
                                             cityText.Text.Trim(),
                                             stateText.Text.Trim(),
                                             zipcodeText.Text.Trim(),
                                             phoneText.Text.Trim(),
                                             _dataStore.UniqueMachineID,
                                             this);

            // The registration is sent on its own thread so the dialog keeps painting while the
            // web service call blocks.
            Thread callWebService = new Thread(new ThreadStart(this.CallRegisterWebService));
            callWebService.Start();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetInputsEnabled(bool enabled)
        {
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    control.Enabled = enabled;
                }
            }
            registerButton.Enabled = enabled;
        }

        #endregion UIHelper Methods

        #region Web Service Methods.

        private void CallRegisterWebService()
        {
            _sp = new Serverprocessing(_registerInfo);
            _sp.ProcessingcompleteIntResult += RegisterForm_ProccessingComplete;
            _sp.Processingfailed += RegisterForm_ProccessingFailed;
            _sp.HandleRegisterUser();
        }

        #endregion Web Service Methods.

        #region Events

        /// <summary>
        /// Runs on the UI thread through Invoke. The registration is kept in the DataStore, so the
        /// user is not asked again.
        /// </summary>
        private void SetRegisterFormProcessingComplete(string message)
        {
            _dataStore.UserRegistered = true;

            displayText.Text = message;
            registerButton.Enabled = false;
            cancelButton.Text = "Close";
        }

        /// <summary>
        /// The inputs are unlocked again so the user can correct them and retry.
        /// </summary>
        private void SetRegisterFormProcessingFailed(FailureInfo failure)
        {
            displayText.Text = failure.Message;
            SetInputsEnabled(true);
        }

        #endregion Events

        #region Marshalling

        private void RegisterForm_ProccessingComplete(object sender, ProcessingCompletedEventIntResult e)
        {
            if (!_formDisposed)
            {
                MarshallThisFuncString func = new MarshallThisFuncString(SetRegisterFormProcessingComplete);
                e.FormReference.Invoke(func, new Object[] { e.Message });
            }
        }

        private void RegisterForm_ProccessingFailed(object sender, ProcessingFailedEvent e)
        {
            if (!_formDisposed)
            {
                MarshallThisFuncFailureInfo func = new MarshallThisFuncFailureInfo(SetRegisterFormProcessingFailed);
                e.FormReference.Invoke(func, new Object[] { e.FailureInformation });
            }
        }

        private void RegisterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Late answers from the server are dropped instead of being sent to a closed form.
            _formDisposed = true;
            if (_sp != null)
            {
                _sp.Cancelprocessing();
            }
        }

        #endregion Marshalling
    }
}
