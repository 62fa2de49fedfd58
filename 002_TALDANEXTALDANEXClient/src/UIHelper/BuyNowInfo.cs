using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// This class holds information that is passed in by an application to
    /// the TALDANEXClient when its BuyNow method is called.
    /// </summary>
    public class BuyNowInfo
    {
        /// <summary>
        /// Private member store the name of a license level.
        /// </summary>
        private string _licenseLevel;
        /// <summary>
        /// Private member to hold monetary invoice that relates to the
        /// license level requested.
        /// </summary>
        private string _invoice;
        /// <summary>
        /// Private member to hold the Form reference that was passed
        /// to TALDANEXClient.BuyNow().
        /// </summary>
        private Form _formReference;
        /// <summary>
        /// Private member that tracks whether or not the invoice is for an activation
        /// key. This fact is important to know in BuyNowHelper.ProcessInvoicce so that
        /// the appropiate details are displayed.
        /// </summary>
        private bool _isProductkey;

        /// <summary>
        /// Constructor, sets provate meembers.
        /// </summary>
        /// <param name="licenseLevel">License level for this buynow.</param>
        /// <param name="invoice">Monetary invoice number.</param>
        /// <param name="form">Form this is needed for later checks.</param>
        /// <param name="isProductKey">True if product key.</param>
        public BuyNowInfo(string licenseLevel, string invoice, Form form,bool isProductKey)
        {
            // All four values are stored exactly as passed, with no null or empty checks. No
            // member can change them afterwards, so each BuyNow call needs its own instance.
            // FormRef returns the same Form reference the caller gave, and IsProductKey decides
            // which details are shown when the invoice is processed.
            _licenseLevel = licenseLevel;
            _invoice = invoice;
            _formReference = form;
            _isProductkey = isProductKey;
        }

        /// <summary>
        /// Property - returns the form ref.
        /// </summary>
        public Form FormRef
        {
            get { return _formReference; }
        }

        /// <summary>
        /// Property - returns the license level.
        /// </summary>
        public string LicenseLevel
        {
            get { return _licenseLevel; }
        }

        /// <summary>
        /// Property - returns the invoice
        /// </summary>
        public string Invoice
        {
            get { return _invoice; }
        }

        /// <summary>
        /// Property - returns IsProductkey.
        /// Used to determine if BuyNow is purchasing for an activation key or not.
        /// </summary>
        public bool IsProductKey
        {
            get { return _isProductkey; }
        }
    }
}
