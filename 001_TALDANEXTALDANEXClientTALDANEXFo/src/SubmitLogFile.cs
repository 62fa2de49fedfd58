/*
 * Uploads a log file to a server in chunks of at most 32768 bytes, reading from the end of the
 * file toward its start. The constructor opens the file and starts the first chunk, which is
 * decoded as ASCII text and passed to a Serverprocessing object that runs asynchronously. That
 * object's completion or failure event is marshalled back onto the form's thread. There the
 * completion handler advances the progress bar and requests the next chunk until the read position
 * reaches zero. The stream, read position and chunk size are shared by these calls, and closing
 * the form closes the stream and stops further UI updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using TALDANEX.TALDANEXClient.UIHelper;

namespace TALDANEX.TALDANEXClient.TALDANEXForms
{
    public partial class SubmitLogFile : Form
    {
        private string _logfile;
        private Serverprocessing _sp;
        /// <summary>
        /// Zero means no ID has been received yet; the first completed chunk supplies it, and every
        /// later chunk is sent with it.
        /// </summary>
        private int _logID = 0;

        private SubmitLogFileInfo _submitLogFileInfo = null;

        System.Text.ASCIIEncoding _enc = new System.Text.ASCIIEncoding();

        private FileStream _fs = null;
        private byte[] _fileByteArray = null;

        /// <summary>
        /// Size of the chunk being read; it shrinks only once, for the final chunk at the start of
        /// the file.
        /// </summary>
        private int _byteCount = 32768;
        /// <summary>
        /// Start offset of the next chunk, moving from the file length down to zero, so the bytes
        /// sent so far equal the length minus this value.
        /// </summary>
        private int _fsPosition = 0;
        /// <summary>
        /// Set when the form begins closing, so that late server events no longer invoke onto it.
        /// </summary>
        private bool _formDisposed = false;

        public SubmitLogFile(string logFile)
        {
            _logfile = logFile;
            InitializeComponent();

            // If the file doesn't exist then let the user know and close the window.
            if (!File.Exists(_logfile))
            {
                FailureInfo failure = new FailureInfo();
                failure.Message = "Sorry, the specified file " + _logfile + " does not exist.";

                SetSubmitLogFileProcessingFailed(failure);
            }
            else
            {
                try
                {
                    displayText.Text = "Your log file is being uploaded.  This may take a few minutes.";

                    FileInfo info = new FileInfo(_logfile);
                    string fullName = info.FullName;

                    displayText.Text += "\r\n\r\nUploading " + fullName; 

                    _fs = new FileStream(_logfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    _fsPosition = (int)_fs.Length;

                    // The maximum is the file length in bytes, and each completed chunk adds one
                    // full step.
                    ProgressMeterInit((int)_fs.Length, _byteCount);
                    CallSubmitLogFileWebService();
                }
                catch (Exception ex)
                {
                    Logger.Log("SubmitLogFile : SubmitLogFile : Exception - " + ex.Message);

                    FailureInfo failure = new FailureInfo();
                    failure.Message = "Sorry, the specified file " + _logfile + " could not be read: " + ex.Message;

                    SetSubmitLogFileProcessingFailed(failure);
                }
            }
        }
        
        #region UIHelper Methods

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void ProgressMeterInit(int max, int step)
        {
            progressBar1.Value = 0;
            progressBar1.Maximum = max;
            progressBar1.Step = step;
        }

        #endregion UIHelper Methods

        #region Web Service Methods.

        private void CallSubmitLogFileWebService()
        {
            // If the file has been removed since the last chunk, no request is sent and the form
            // keeps showing its current progress.
            if (File.Exists(_logfile))
            {
                try
                {
                    // Steps back one chunk. For a 70000-byte file the positions go 37232, then
                    // 4464, then -28304. The last is clipped to 0 with a byte count of 32768 -
                    // 28304 = 4464, so the three chunks cover the file exactly. An empty file
                    // gives one zero-byte chunk.
                    _fsPosition = _fsPosition - 32768;
                    if (_fsPosition < 0)
                    {
                        _byteCount = _byteCount + _fsPosition;
                        _fsPosition = 0;
                    }

                    _fileByteArray = new byte[_byteCount];

                    _fs.Position = _fsPosition;
                    _fs.Read(_fileByteArray, 0, _byteCount);

                    // The chunk travels with the log ID from earlier chunks and with this form,
                    // which the events hand back as FormReference.
                    _submitLogFileInfo = new SubmitLogFileInfo(-1, _logID, _enc.GetString(_fileByteArray), this);

                    _sp = new Serverprocessing(_submitLogFileInfo);
                    // Handlers are attached to a new Serverprocessing object for each chunk, so
                    // each chunk's result starts the next request.
                    _sp.ProcessingcompleteIntResult += SubmitLogFileForm_ProccessingComplete;
                    _sp.Processingfailed += SubmitLogFileForm_ProccessingFailed;
                    _sp.HandleLogFileAsynch();
               }
                catch (Exception ex)
                {
                    Logger.Log("SubmitLogFile : CallSubmitLogFileWebService : Exception - " + ex.Message);
                    
                    FailureInfo failure = new FailureInfo();
                    failure.Message = "There was an error attempting to upload your log file.";

                    SetSubmitLogFileProcessingFailed(failure);
                }
            
            }
        }

        #endregion Web Service Methods.

        #region Events 
        
        /// <summary>
        /// Handles successful asynch webservice call
        /// </summary>
        /// <param name="message">Success message</param>
        private void SetSubmitLogFileProcessingComplete(string message, int logID)
        {
            progressBar1.PerformStep();
            statusText.Text = Convert.ToString(_fs.Length - _fsPosition) + " Bytes of " + _fs.Length + " Bytes";

            if (_logID == 0)
            {
                _logID = logID;
            }

            // Get the next 32k of data.
            if (_fsPosition > 0)
            {
                // Each completed request triggers exactly one further request while bytes remain
                // before the current position.
                CallSubmitLogFileWebService();
            }
            else
            {
                // After the final chunk, the server's message is shown and Cancel becomes Finish,
                // which still closes the form.
                displayText.Text = message;
                progressBar1.Visible = false;
                btnCancel.Text = "Finish";
                statusText.Visible = false;

                if (_fs != null)
                {
                    _fs.Close();
                }
            }

        }

        /// <summary>
        /// Handles both setup errors from the constructor and server failures, and ends the upload
        /// by closing the stream.
        /// </summary>
        private void SetSubmitLogFileProcessingFailed(FailureInfo failure)
        {
            displayText.Text = failure.Message;

            // Determine how big the font is from the display text and resize the form.
            Graphics g = this.CreateGraphics();

            // Passing the label's width as the wrap width gives the height that the wrapped
            // message needs, so long error text is not cut off.
            SizeF size = g.MeasureString(displayText.Text, displayText.Font, displayText.Width);
            g.Dispose();
            displayText.Height = (int)size.Height;
            
            progressBar1.Visible = false;
            btnCancel.Text = "Finish";
            statusText.Visible = false;

            if (_fs != null)
            {
                _fs.Close();
            }

        }

        #endregion Events

        #region Marshalling

        private void SubmitLogFileForm_ProccessingComplete(object sender, ProcessingCompletedEventIntResult e)
        {
            if (!_formDisposed)
            {
                MarshallThisFuncStringInt func = new MarshallThisFuncStringInt(SetSubmitLogFileProcessingComplete);
                // Invoke runs the handler on the thread that owns the form, where its controls can
                // be updated.
                e.FormReference.Invoke(func, new Object[] { e.Message, e.Result });
            }
        }

        private void SubmitLogFileForm_ProccessingFailed(object sender, ProcessingFailedEvent e)
        {
            if (!_formDisposed)
            {
                MarshallThisFuncFailureInfo func = new MarshallThisFuncFailureInfo(SetSubmitLogFileProcessingFailed);
                e.FormReference.Invoke(func, new Object[] { e.FailureInformation });
            }
        }
        private void SubmitLogFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by Cancel, Finish or the close box keeps pending results away from the form
            // and releases the file.
            _formDisposed = true;
            if (_fs != null)
            {
                _fs.Close();
            }
        }

        #endregion Marshalling

    }
}
