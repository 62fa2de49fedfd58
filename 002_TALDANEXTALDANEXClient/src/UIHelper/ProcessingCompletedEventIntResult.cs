using System;
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// Raised when a server request succeeded with a number: the report id of a crash report, the
    /// log id of a log upload, 1 for a registration.
    /// </summary>
    public class ProcessingCompletedEventIntResult : EventArgs
    {
        Form _formReference;
        string _message;
        int _result;

        public ProcessingCompletedEventIntResult(Form formReference, string message, int result)
        {
            _formReference = formReference;
            _message = message;
            _result = result;
        }

        public Form FormReference
        {
            get
            {
                return _formReference;
            }
        }
        /// <summary>
        /// The text to show the user.
        /// </summary>
        public string Message
        {
            get
            {
                return _message;
            }
        }
        public int Result
        {
            get
            {
                return _result;
            }
        }
    }
}
