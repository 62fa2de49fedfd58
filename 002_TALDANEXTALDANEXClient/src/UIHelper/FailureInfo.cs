/*
 * Holds the outcome of a failed operation as a mutable message, an alert kind and an optional
 * WebException, all of which can be set after construction.
 */
using System.Net;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class FailureInfo
    {
        /// <summary>
        /// Port (also named connectionFailure) marks a service that could not be reached; None means no specific alert.
        /// </summary>
        public enum AlertType { Port, None, connectionFailure = Port}
        private string _message;
        private AlertType _alert;
        private WebException _webServiceException;

        /// <summary>
        /// Port is the enum's first member and so its zero value, which means this constructor
        /// leaves Alert as Port, not None. Message and WebServiceException stay null until they are
        /// set.
        /// </summary>
        public FailureInfo()
        {

        }
        public FailureInfo(AlertType alertType)
        {
            _alert = alertType;
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }
        public AlertType Alert
        {
            get
            {
                return _alert;
            }
            set
            {
                _alert = value;
            }
        }
        public WebException WebServiceException
        {
            set
            {
                _webServiceException = value;
            }
            get
            {
                return _webServiceException;
            }

        }
    }
}
