/*
 * Collects the data of a product registration along with a form reference: contact name and email,
 * postal address, phone, license level, token and machine id. The constructor is the only place
 * values are assigned, and afterwards every field is exposed read-only, so a changed entry needs a
 * new instance.
 */
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class RegisterInfo
    {
        string _productname;
        string _licenselevel;
        string _email;
        string _firstname;
        string _lastname;
        string _devToken;
        string _address;
        string _city;
        string _state;
        string _zipcode;
        string _phone;
        string _uniqueMachineID;
        Form _formReference;

        /// <summary>
        /// Twelve string parameters come before the form, with devtoken placed between the name and
        /// the address fields. Because the types match, a misplaced argument compiles and lands in
        /// the wrong property. No field is trimmed or checked, so an empty zipcode or phone is kept
        /// as an empty string and a null as null.
        /// </summary>
        public RegisterInfo(string productName, string licenseLevel, string email, string firstName, string lastName, string devtoken,string address,string city,string state,string zipcode,string phone,string uniqueMachineID, Form form)
        {
            _productname = productName;
            _licenselevel = licenseLevel;
            _email = email;
            _firstname = firstName;
            _lastname = lastName;
            _devToken = devtoken;
            _address = address;
            _city = city;
            _state = state;
            _zipcode = zipcode;
            _phone = phone;
            _uniqueMachineID = uniqueMachineID;
            _formReference = form;
        }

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
        public string DevToken
        {
            get
            {
                return _devToken;
            }
        }
        public string Address
        {
            get
            {
                return _address;
            }
        }
        public string City
        {
            get
            {
                return _city;
            }
        }
        public string State
        {
            get
            {
                return _state;
            }
        }
        /// <summary>
        /// The zipcode is kept as text, so leading zeros, as in 02134, survive unchanged.
        /// </summary>
        public string Zipcode
        {
            get
            {
                return _zipcode;
            }
        }
        public string Phone
        {
            get
            {
                return _phone;
            }
        }
        /// <summary>
        /// Returns the machine id string exactly as passed in, with no formatting applied.
        /// </summary>
        public string UniqueMachineID
        {
            get
            {
                return _uniqueMachineID;
            }
        }
    }
}
