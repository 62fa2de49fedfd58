using System;
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// Raised when a server request succeeded; carries the form the result is shown on.
    /// </summary>
    public class ProcessingCompletedEvent : EventArgs
    {
        Form _formReference;

        public ProcessingCompletedEvent(Form formReference)
        {
            _formReference = formReference;
        }

        /// <summary>
        /// Handlers Invoke on it, so it must have a window handle by then.
        /// </summary>
        public Form FormReference
        {
            get
            {
                return _formReference;
            }
        }
    }
}
