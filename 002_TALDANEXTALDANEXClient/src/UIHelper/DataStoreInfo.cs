/*
 * Bundles a developer id, product name, client id, start time and a Windows Forms form into one
 * object. The constructor fills it once, and it is then only read through get-only properties, so
 * nulls and the given form come back exactly as passed.
 */
using System;
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class DataStoreInfo
    {
        string _devId;
        string _productname;
        string _uniqueClientId;
        DateTime _dateTime;
        Form _form;

        /// <summary>
        /// Arguments follow field order, and the three leading parameters are all strings, so a
        /// swapped pair still compiles and lands in the wrong property.
        /// </summary>
        public DataStoreInfo(string devId, string productName, string uniqueClientId,DateTime startDateTime,Form form)
        {
            _devId = devId;
            _productname = productName;
            _uniqueClientId = uniqueClientId;
            _dateTime = startDateTime;
            _form = form;
        }

        public Form FormRef
        {
            get
            {
                return _form;
            }
        }
        public DateTime StartDateTime
        {
            get
            {
                return _dateTime;
            }
        }
        public string DevId
        {
            get
            {
                return _devId;
            }
        }
        public string ProductName
        {
            get
            {
                return _productname;
            }
        }
        public string UniqueClientId
        {
            get
            {
                return _uniqueClientId;
            }
        }
    }
}
