/*
 * Captures the current product version and a form reference.
 */
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class UpgradeVersionInfo
    {
        string _currentVersion;
        Form _formReference;
        public UpgradeVersionInfo(Form form)
        {
            // The version is read from the ProductVersion setting once, here, so a later change to
            // that setting is not seen by this instance.
            _currentVersion = Client.Properties.Settings.Default.ProductVersion;
            _formReference = form;
        }
        
        public string CurrentVersion
        {
            get
            {
                return _currentVersion;
            }
        }

        public Form FormRef
        {
            get
            {
                return _formReference;
            }
        }
    }
}
