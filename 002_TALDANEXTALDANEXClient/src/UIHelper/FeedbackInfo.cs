/*
 * Packages a feedback submission into an object whose values are fixed by the constructor and read
 * back through get-only properties. It holds the product and license level, the sender's email and
 * name, a description, a token and a form reference.
 */
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class FeedbackInfo
    {
        string _productname;
        string _licenselevel;
        string _email;
        string _firstname;
        string _lastname;
        string _description;
        string _devToken;
        Form _formReference;
        /// <summary>
        /// All seven leading parameters are strings, and devtoken follows description, so callers
        /// passing them by position must keep this exact order; the compiler cannot catch a swap.
        /// Values, including nulls and empty strings, are stored unchanged.
        /// </summary>
        public FeedbackInfo(string productName, string licenseLevel, string email,string firstName,string lastName, string description, string devtoken, Form form)
        {
            _productname = productName;
            _licenselevel = licenseLevel;
            _email = email;
            _firstname = firstName;
            _lastname = lastName;
            _description = description;
            _devToken = devtoken;
            _formReference = form;
        }
        /// <summary>
        /// Returns the same form instance that was given to the constructor, not a copy.
        /// </summary>
        public Form FormRef
        {
            get
            {
                return _formReference;
            }
        }
        public string ProductName
        {
            get
            {
                return _productname;
            }
        }
        public string LicenseLevel
        {
            get
            {
                return _licenselevel;
            }
        }
        public string Email
        {
            get
            {
                return _email;
            }
        }
        public string FirstName
        {
            get
            {
                return _firstname;
            }
        }
        public string LastName
        {
            get
            {
                return _lastname;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
        }
        public string DevToken
        {
            get
            {
                return _devToken;
            }
        }
    }
}
