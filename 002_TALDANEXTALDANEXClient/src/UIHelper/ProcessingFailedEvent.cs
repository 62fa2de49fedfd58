using System;
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// Raised when a server request failed or was refused; carries the form the failure is shown
    /// on and what went wrong.
    /// </summary>
    public class ProcessingFailedEvent : EventArgs
    {
        Form _formReference;
        FailureInfo _failureInformation;

        public ProcessingFailedEvent(Form formReference, FailureInfo failureInformation)
        {
            _formReference = formReference;
            _failureInformation = failureInformation;
        }

        public Form FormReference
        {
            get
            {
                return _formReference;
            }
        }
        public FailureInfo FailureInformation
        {
            get
            {
                return _failureInformation;
            }
        }
    }
}
