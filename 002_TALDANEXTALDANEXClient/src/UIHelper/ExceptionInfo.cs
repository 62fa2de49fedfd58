/*
 * Carries the details of a caught error (message, source, stack trace, method name) together with
 * product, token, machine, license and blob strings and a form reference. The constructor sets
 * every field once, and the class exposes them only through get-only properties, so an instance
 * cannot change after it is built.
 */
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class ExceptionInfo
    {
        string _message;
        string _source;
        string _stacktrace;
        string _methodname;
        string _productname;
        string _devToken;
        string _uniqueMachineID;
        string _licenseLevel;
        string _blob;
        Form _formReference;

        /// <summary>
        /// The form comes before blob in this parameter list, unlike the field order. Nine of the
        /// ten parameters are strings, so the compiler does not stop a caller that shifts
        /// positions. No argument is validated, so null values are stored and returned as given.
        /// </summary>
        public ExceptionInfo(string message, string source, string stackTrace, string  methodName, string productName, string devToken, string uniqueMachineId, string licenseLevel, Form form, string blob)
        {
            _message = message;
            _source = source;
            _stacktrace = stackTrace; 
            _methodname = methodName;
            _productname = productName;
            _devToken = devToken;
            _uniqueMachineID = uniqueMachineId;
            _licenseLevel = licenseLevel;
            _formReference = form;
            _blob = blob;
        }

        public Form FormRef
        {
            get
            {
                return _formReference;
            }
        }
        public string Message
        {
            get
            {
                return _message;
            }
        }
        public string Source
        {
            get
            {
                return _source;
            }
        }
        public string StackTrace
        {
            get
            {
                return _stacktrace;
            }
        }

        public string MethodName
        {
            get
            {
                return _methodname;
            }
        }
        public string ProductName
        {
            get
            {
                return _productname;
            }
        }
        public string DevToken
        {
            get
            {
                return _devToken;
            }
        }
        public string UniqueMachineID
        {
            get
            {
                return _uniqueMachineID;
            }
        }
        public string LicenseLevel
        {
            get
            {
                return _licenseLevel;
            }
        }
        public string Blob
        {
            get
            {
                return _blob;
            }
        }
    }   
}
