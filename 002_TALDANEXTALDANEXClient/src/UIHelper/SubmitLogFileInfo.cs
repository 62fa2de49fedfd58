/*
 * Pairs an exception id and a log id with the log text and a form reference, all fixed at
 * construction and read through get-only properties.
 */
using System.Windows.Forms;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    public class SubmitLogFileInfo
    {
        int _exceptionID;
        int _logID;
        string _logData;
        Form _form;
        /// <summary>
        /// The ids are plain ints with no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        public SubmitLogFileInfo(int exceptionID, int logID, string logData, Form form)
        {
            _exceptionID = exceptionID;
            _logID = logID;
            _logData = logData;
            _form = form;
        }
        public Form FormRef
        {
            get
            {
                return _form;
            }
        }
        public int ExceptionID
        {
            get
            {
                return _exceptionID;
            }
        }
        public int LogID
        {
            get
            {
                return _logID;
            }
        }
        public string LogData
        {
            get
            {
                return _logData;
            }
        }
    }
}
