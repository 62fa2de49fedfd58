/*
 * Shows an exception's details in a read-only box and, when Submit is pressed, sends them to a web
 * service on a background thread through Serverprocessing. Serverprocessing reports success or
 * failure through events. The handlers pass the result back to the UI thread with the form's
 * Invoke. On success, if log upload is checked and the log file exists, a second worker thread
 * sends the file in 32768-byte chunks, starting at the end of the file and moving toward the
 * start. It updates the progress bar after each chunk and then shows the server's result message.
 * The UI thread and the workers share _disposed, so closing the form stops the chunk loop. The two
 * checkbox states are written back to DataStore as soon as they change.
 */
using System;
using TALDANEX.TALDANEXClient.UIHelper;
using TALDANEX.TALDANEXClient.ClientStorage;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace TALDANEX.TALDANEXClient.TALDANEXForms
{
	public class ExceptionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button submit;
		private System.Windows.Forms.Button cancel;
		private System.ComponentModel.Container components = null;
		private string message;
		private string source;
		private string stacktrace;		
		private string methodname;
		private System.Windows.Forms.Label errorReportLabel;
		private System.Windows.Forms.TextBox errorDescription;
		private Label statusText;
		private Serverprocessing sp;
		private CheckBox uploadLogFile;
		private DataStore dataStore;
		private CheckBox enableLogging;
        private System.Windows.Forms.ProgressBar progressBar1;
        /// <summary>
        /// Set by both the Disposed handler and FormClosing, and read by the log-upload worker
        /// thread so it stops sending chunks once the form is going away.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Filled from the completion event's Result and passed with every log chunk, so the chunks
        /// are sent under the ID the server returned for this report.
        /// </summary>
        private int _exceptionID = 0;
        /// <summary>
        /// An empty string means no log file: the upload checkbox stays hidden and Submit sends
        /// only the exception report.
        /// </summary>
        private string _logFilePath = "";
        /// <summary>
        /// Held until the log upload finishes, so the final status shows the server's reply to the
        /// exception report rather than anything about the chunks.
        /// </summary>
        private string _resultMessage = "";

		public ExceptionForm(string messageIn, string sourceIn, string stackTraceIn, string methodNameIn, string logFilePath)
		{
            _logFilePath = logFilePath;
            
			InitializeComponent();

			message = messageIn;
			source = sourceIn;
			stacktrace = stackTraceIn;
			methodname = methodNameIn;
			// Each section ends with three CRLF pairs, so sections are separated by two blank
			// lines in the multiline box.
			string descriptionMessage = "Message: " + message + "\r\n\r\n\r\n";
			descriptionMessage += "Source: " + source + "\r\n\r\n\r\n";
			descriptionMessage += "StackTrace: " + stacktrace + "\r\n\r\n\r\n";
			descriptionMessage += "MethodName: " + methodname + "\r\n\r\n\r\n";
			errorDescription.Text = descriptionMessage;

			dataStore = new DataStore(this);
			if(dataStore==null) 			
			{
				string crapMessage = "You Cannot use this form until a valid datastore has been received from the web service.";
				MessageBox.Show(crapMessage);
				Close();
                throw new DataStoreAppConfigException(message);
            }

            // A non-empty path shows both checkboxes and seeds them from DataStore. With an empty
            // path, only uploadLogFile is hidden again here, and enableLogging keeps the hidden
            // default set in InitializeComponent.
            if (_logFilePath != "")
            {
                uploadLogFile.Visible = true;
                enableLogging.Visible = true;
                uploadLogFile.Checked = dataStore.UploadLogFile;
                enableLogging.Checked = dataStore.EnableLogging;
            }
            else
            {
                uploadLogFile.Visible = false;
            }
        }

        /// <summary>
        /// This overload takes no log path, so _logFilePath stays empty and the later File.Exists
        /// checks keep the upload path from running.
        /// </summary>
        public ExceptionForm(string messageIn, string sourceIn, string stackTraceIn, string methodNameIn)
        {
            InitializeComponent();

            message = messageIn;
            source = sourceIn;
            stacktrace = stackTraceIn;
            methodname = methodNameIn;
            string descriptionMessage = "Message: " + message + "\r\n\r\n\r\n";
            descriptionMessage += "Source: " + source + "\r\n\r\n\r\n";
            descriptionMessage += "StackTrace: " + stacktrace + "\r\n\r\n\r\n";
            descriptionMessage += "MethodName: " + methodname + "\r\n\r\n\r\n";
            errorDescription.Text = descriptionMessage;
            uploadLogFile.Visible = false;

            dataStore = new DataStore(this);
            if (dataStore == null)
            {
                string crapMessage = "You Cannot use this form until a valid datastore has been received from the web service.";
                MessageBox.Show(crapMessage);
                Close();
                throw new DataStoreAppConfigException(message);
            }
        }

		/// <summary>
		/// Unlike the other constructors, this one walks the InnerException chain and appends the
		/// Message, Source and StackTrace of each nested exception, but not its method name.
		/// </summary>
		public ExceptionForm(Exception ex, string logFilePath)
		{
            _logFilePath = logFilePath;

			InitializeComponent();

			message = ex.Message;
			source = ex.Source;
			stacktrace = ex.StackTrace;
			methodname = ex.TargetSite.Name;
			string descriptionMessage = "Message: " + message + "\r\n\r\n\r\n";
			descriptionMessage += "Source: " + source + "\r\n\r\n\r\n";
			descriptionMessage += "StackTrace: " + stacktrace + "\r\n\r\n\r\n";
			descriptionMessage += "MethodName: " + methodname + "\r\n\r\n\r\n";
			Exception iex = ex.InnerException;
			while(iex != null)
			{
				string innerMessage = iex.Message;
				string innerSource = iex.Source;
                

				string innerStackTrace = iex.StackTrace;
				// No line break comes before the header, so it runs straight into the previous
				// section's trailing blank lines. For one inner exception, the text holds four
				// outer sections, then the header and three inner sections.
				descriptionMessage += "----- Inner Exception -----";
				descriptionMessage += "Message: " + innerMessage + "\r\n\r\n\r\n";
				descriptionMessage += "Source: " + innerSource + "\r\n\r\n\r\n";
				descriptionMessage += "StackTrace: " + innerStackTrace + "\r\n\r\n\r\n";

				iex = iex.InnerException;
			}

			// The combined text replaces message, so the report built in CallExceptionWebService
			// carries the whole inner chain. Source, stacktrace and methodname still hold only the
			// outer exception's values.
			message = descriptionMessage;

			errorDescription.Text = descriptionMessage;
			dataStore = new DataStore(this);
			// When PaymentSettings is null, the details are shown in a message box and Close is
			// called, but construction still runs to the end.
			if(dataStore.PaymentSettings == null)
			{
				MessageBox.Show(descriptionMessage);
				Close();
			}

            if (_logFilePath != "")
            {
                uploadLogFile.Visible = true;
                enableLogging.Visible = true;
                uploadLogFile.Checked = dataStore.UploadLogFile;
                enableLogging.Checked = dataStore.EnableLogging;
            }
            else
            {
                uploadLogFile.Visible = false;
            }
		}	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.submit = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.errorReportLabel = new System.Windows.Forms.Label();
            this.errorDescription = new System.Windows.Forms.TextBox();
            this.statusText = new System.Windows.Forms.Label();
            this.uploadLogFile = new System.Windows.Forms.CheckBox();
            this.enableLogging = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // submit
            // 
            this.submit.AutoSize = true;
            this.submit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.submit.Location = new System.Drawing.Point(210, 290);
            this.submit.Name = "submit";
            this.submit.Size = new System.Drawing.Size(75, 23);
            this.submit.TabIndex = 3;
            this.submit.Text = "Submit";
            this.submit.Click += new System.EventHandler(this.submit_Click);
            // 
            // cancel
            // 
            this.cancel.AutoSize = true;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel.Location = new System.Drawing.Point(417, 290);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 4;
            this.cancel.Text = "Cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // errorReportLabel
            // 
            this.errorReportLabel.AutoSize = true;
            this.errorReportLabel.BackColor = System.Drawing.Color.Transparent;
            this.errorReportLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorReportLabel.Location = new System.Drawing.Point(170, 15);
            this.errorReportLabel.Name = "errorReportLabel";
            this.errorReportLabel.Size = new System.Drawing.Size(251, 16);
            this.errorReportLabel.TabIndex = 6;
            this.errorReportLabel.Text = "Oops, there has been a malfunction";
            // 
            // errorDescription
            // 
            this.errorDescription.Location = new System.Drawing.Point(173, 98);
            this.errorDescription.Multiline = true;
            this.errorDescription.Name = "errorDescription";
            this.errorDescription.ReadOnly = true;
            this.errorDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.errorDescription.Size = new System.Drawing.Size(364, 157);
            this.errorDescription.TabIndex = 7;
            // 
            // statusText
            // 
            this.statusText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.statusText.BackColor = System.Drawing.Color.Transparent;
            this.statusText.Font = new System.Drawing.Font("Tahoma", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusText.Location = new System.Drawing.Point(171, 39);
            this.statusText.Name = "statusText";
            this.statusText.Size = new System.Drawing.Size(366, 53);
            this.statusText.TabIndex = 0;
            this.statusText.Text = "This application has experienced a problem.  If you would like to submit this inf" +
                "ormation directly to the application developer please click the submit button be" +
                "low.";
            // 
            // uploadLogFile
            // 
            this.uploadLogFile.AutoSize = true;
            this.uploadLogFile.BackColor = System.Drawing.Color.Transparent;
            this.uploadLogFile.Location = new System.Drawing.Point(316, 267);
            this.uploadLogFile.Name = "uploadLogFile";
            this.uploadLogFile.Size = new System.Drawing.Size(100, 17);
            this.uploadLogFile.TabIndex = 8;
            this.uploadLogFile.Text = "Upload Log File";
            this.uploadLogFile.UseVisualStyleBackColor = false;
            this.uploadLogFile.Visible = false;
            this.uploadLogFile.CheckedChanged += new System.EventHandler(this.uploadLogFile_CheckedChanged);
            // 
            // enableLogging
            // 
            this.enableLogging.AutoSize = true;
            this.enableLogging.Location = new System.Drawing.Point(210, 267);
            this.enableLogging.Name = "enableLogging";
            this.enableLogging.Size = new System.Drawing.Size(100, 17);
            this.enableLogging.TabIndex = 9;
            this.enableLogging.Text = "Enable Logging";
            this.enableLogging.UseVisualStyleBackColor = true;
            this.enableLogging.Visible = false;
            this.enableLogging.CheckedChanged += new System.EventHandler(this.enableLogging_CheckedChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(171, -2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(291, 14);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.Visible = false;
            // 
            // ExceptionForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(ClientForms.Resource.error_report));
            this.ClientSize = new System.Drawing.Size(567, 331);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.enableLogging);
            this.Controls.Add(this.uploadLogFile);
            this.Controls.Add(this.statusText);
            this.Controls.Add(this.errorDescription);
            this.Controls.Add(this.errorReportLabel);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.submit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ExceptionForm";
            this.ShowInTaskbar = false;
            this.Text = "Error";
            this.Load += new System.EventHandler(this.ExceptionForm_Load);
            this.Disposed += new System.EventHandler(this.ExceptionForm_Disposed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExceptionForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        
        private void ExceptionForm_Disposed(object sender, EventArgs e)
        {
            _disposed = true;
        }

		private void cancel_Click(object sender, System.EventArgs e)
		{			
			Close();
		}

		/// <summary>
		/// Hides the details and checkboxes, shows a status message, lays out progress controls if
		/// a log will be sent, and then hands the network work to a new thread.
		/// </summary>
		private void submit_Click(object sender, System.EventArgs e)
		{
			submit.Enabled = false;
			errorDescription.Visible = false;
			uploadLogFile.Visible = false;
			enableLogging.Visible = false;
			statusText.Visible = true;
			statusText.Text = "Your error report is being submitted.  This may take a few moments.";
            // The same condition is checked again below, because the status text must first be
            // measured and placed before the progress bar can be positioned under it.
            if (uploadLogFile.Checked && File.Exists(_logFilePath))
            {
                FileInfo logFileInfo = new FileInfo(_logFilePath);
                statusText.Text += "\r\n\r\nUploading " + logFileInfo.FullName;
            }

			Graphics statusGraphics = this.CreateGraphics();
			// Measures the text wrapped at 300 px so the label can be sized to fit. For example, a
			// measured height of 60 gives Y = (60 + 40) / 2 = 50.
			SizeF s = statusGraphics.MeasureString(statusText.Text, statusText.Font, 300);
			statusGraphics.Dispose();
			statusText.Width=350;
			statusText.Height= Convert.ToInt32(s.Height);
			statusText.Location = new Point(170,(statusText.Height+40)/2);

            if (uploadLogFile.Checked && File.Exists(_logFilePath))
            {
				Point pLocation = statusText.Location;
				// The bar goes 12 px below the status label and the new label 16 px below the bar.
				// Later code finds that label only by the Name "progressLabel".
				Point pProgress = new Point(pLocation.X, pLocation.Y + statusText.Size.Height + 12);
				progressBar1.Location = pProgress;
				progressBar1.Visible = true;
				Label progLabel = new Label();
				progLabel.BackColor = System.Drawing.Color.Transparent;
				progLabel.Text = "";
				Point pLabelLocation = new Point(pProgress.X,pProgress.Y+16);
				progLabel.Location = pLabelLocation;
				progLabel.Font = statusText.Font;
				progLabel.AutoSize = true;
				progLabel.Name = "progressLabel";

				this.Controls.Add(progLabel);
			}

			// The call runs on its own thread, so the form keeps responding while it waits.
			// Results come back through the Serverprocessing events, not through a return value.
			ThreadStart threadStart = new ThreadStart(this.CallExceptionWebService);
			Thread callWebService = new Thread(threadStart);
			callWebService.Start();			
		}

		#region ProgressThreadMethods

		/// <summary>
		/// This and the next two methods touch controls, so the worker thread calls them through
		/// Invoke.
		/// </summary>
		private void ProgressMeterPerformStep()
		{
			this.progressBar1.PerformStep();
		}

		private void ProgressMeterInit(int max, int step)
		{
			progressBar1.Value = 0;
			progressBar1.Maximum = max;
			progressBar1.Step = step;
		}

		private void UpdateProgressLabel(string message)
		{
			// Searches by name. The label exists only when an upload was laid out in submit_Click,
			// and otherwise nothing changes.
			foreach(Control control in this.Controls)
			{
				if(control.Name == "progressLabel")
					control.Text = message;
			}
		}

		#endregion ProgressThreadMethods

		#region ServerThreadMethods

		/// <summary>
		/// Runs on a second worker thread started from SetExceptionProcessingComplete, once the
		/// exception report has been accepted and _exceptionID is set.
		/// </summary>
		private void CallSubmitLogFileWebService()
		{
            if (uploadLogFile.Checked && File.Exists(_logFilePath))
            {
                // ASCIIEncoding turns any byte above 127 into '?', so non-ASCII log content is not
                // sent as it was written.
                ASCIIEncoding encoding = new ASCIIEncoding();
                SubmitLogFileInfo submitLogFileInfo = null;
                int sequenceNumber = 0;



                // FileShare.ReadWrite allows opening the file while another writer still has it
                // open.
                FileStream fstream = new FileStream(_logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);


                try
                {
                    MarshallThisFuncIntInt _ProgressMeterInit = new MarshallThisFuncIntInt(ProgressMeterInit);
                    // The maximum is the file length and the step is one chunk, so each
                    // PerformStep advances the bar by 32768.
                    this.Invoke(_ProgressMeterInit, new object[] {(int)fstream.Length,32768});

                    byte[] data = new byte[32768];
                    // Reading goes backward from the end. For a 70000-byte file: position 37232
                    // with length 32768, then 4464 with length 32768, then -28304, which clamps to
                    // position 0 with length 4464.
                    int position = (int)fstream.Length;
                    int length = 32768;

                    while (position > 0 && !_disposed)
                    {
                        position -= 32768;

                        if (position < 0)
                        {
                            length += position;
                            position = 0;
                        }

                        fstream.Position = position;
                        fstream.Read(data, 0, length);
                        submitLogFileInfo = new SubmitLogFileInfo(_exceptionID, sequenceNumber, encoding.GetString(data, 0, length), this);
                        sp = new Serverprocessing(submitLogFileInfo);
                        
                        // The first call's return value becomes the sequence number for every
                        // later chunk. The first chunk itself is sent with 0, and later return
                        // values are not used.
                        if (sequenceNumber == 0)
                        {
                            sequenceNumber = sp.HandleLogFile();
                        }
                        else
                        {
                            sp.HandleLogFile();
                        }

                        // Progress updates run only while the form is alive. If Invoke throws
                        // ObjectDisposedException after closing, the exception is logged and the
                        // loop ends.
                        if (!_disposed)
                        {
                            try
                            {
                                MarshallThisFunc _ProgressMeterPerformStep = new MarshallThisFunc(ProgressMeterPerformStep);
                                this.Invoke(_ProgressMeterPerformStep);
                                // Bytes sent so far equal the length minus the current position.
                                // After the first chunk of the 70000-byte example, that is 70000 -
                                // 37232 = 32768.
                                string progMessage = Convert.ToString(fstream.Length - position) + " Bytes of " + fstream.Length.ToString() + " Bytes";
                                MarshallThisFuncString _UpdateProgressLabel = new MarshallThisFuncString(UpdateProgressLabel);
                                this.Invoke(_UpdateProgressLabel, new Object[] { progMessage });
                            }
                            catch (ObjectDisposedException ode)
                            {
                                Logger.Log("ExceptionForm : CallSubmitLogFileWebService : Exception - " + ode.Message);
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    // Runs even when a chunk send throws, so the log file handle is released.
                    if (fstream != null)
                    {
                        fstream.Close();
                    }
                }

                // The final status is set through Invoke. An InvalidOperationException here, such
                // as when the form's handle is gone, is logged instead of ending the thread with
                // an error.
                try
                {
                    MarshallThisFuncString _SetExceptionFormCompleteState = new MarshallThisFuncString(SetExceptionFormCompleteState);
                    this.Invoke(_SetExceptionFormCompleteState, new Object[] { _resultMessage });
                }
                catch (System.InvalidOperationException ioe)
                {
                    Logger.Log("ExceptionForm : CallSubmitLogFileWebService : Exception - " + ioe.Message);
                }
            }
        }
        
        private void CallExceptionWebService()
        {
            // The form itself is passed in. The event handlers later use it as e.FormReference to
            // get back onto the UI thread.
            ExceptionInfo ei = new ExceptionInfo( message,
                                                  source,
                                                  stacktrace,
                                                  methodname,
                                                  dataStore.ProductName, 
                                                  dataStore.Devtoken, 
                                                  dataStore.UniqueMachineID,
                                                  dataStore.GetLicenseLevel.LicenseLevel,
                                                  this,
                                                  " "
                                                  );
            
            sp = new Serverprocessing(ei);
            // Both handlers are attached before HandleException is called, so the outcome is
            // delivered to this form.
            sp.ProcessingcompleteIntResult += new EventHandler<ProcessingCompletedEventIntResult>(ExceptionForm_ProccessingComplete);
            sp.Processingfailed += new EventHandler<ProcessingFailedEvent>(ExceptionForm_ProccessingFailed);
			sp.HandleException();
		}

        /// <summary>
        /// The event may arrive off the UI thread, so the result is marshalled through Invoke
        /// before any control is touched.
        /// </summary>
        private void ExceptionForm_ProccessingComplete(object sender, ProcessingCompletedEventIntResult e)
        {
            MarshallThisFuncStringInt _SetExceptionProcessingComplete = new MarshallThisFuncStringInt(SetExceptionProcessingComplete);
            e.FormReference.Invoke(_SetExceptionProcessingComplete, new Object[] { e.Message, e.Result });
        }

        /// <summary>
        /// Runs on the UI thread. It stores the ID and reply, then either starts the log upload
        /// thread or shows the reply immediately.
        /// </summary>
        private void SetExceptionProcessingComplete(string message, int exceptionID)
        {
            _exceptionID = exceptionID;
            _resultMessage = message;

            if (uploadLogFile.Checked && File.Exists(_logFilePath))
            {
                ThreadStart threadStart = new ThreadStart(this.CallSubmitLogFileWebService);
                Thread callWebService = new Thread(threadStart);
                callWebService.Start();
            }
            else
            {
                SetExceptionFormCompleteState(_resultMessage);
            }
        }

        private void SetExceptionFormCompleteState(string message)
        {
            statusText.Text = message;
            Graphics statusGraphics = this.CreateGraphics();
            SizeF s = statusGraphics.MeasureString(statusText.Text, statusText.Font, 300);
            statusGraphics.Dispose();
            statusText.Width = 350;
            statusText.Height = Convert.ToInt32(s.Height);
            // Centers the status label vertically in the form. For example, a form height of 370
            // and label height of 40 give Y = 165.
            statusText.Location = new Point(170, (this.Height - statusText.Height) / 2);

            progressBar1.Visible = false;
            foreach (Control control in this.Controls)
            {
                if (control.Name == "progressLabel")
                {
                    control.Visible = false;
                }
            }

            // After the report is done, Cancel only relabels to Close. It still calls Close
            // through cancel_Click.
            submit.Enabled = false;
            cancel.Text = "Close";

        }

        private void ExceptionForm_ProccessingFailed(object sender, ProcessingFailedEvent e)
        {
            MarshallThisFuncFailureInfo _SetExceptionProcessingFailed = new MarshallThisFuncFailureInfo(SetExceptionProcessingFailed);
            e.FormReference.Invoke(_SetExceptionProcessingFailed, new Object[] { e.FailureInformation });
        }

       

        private void SetExceptionProcessingFailed(FailureInfo failureInfo)
        {
            statusText.Text = failureInfo.Message;
            Graphics statusGraphics = this.CreateGraphics();
            SizeF s = statusGraphics.MeasureString(statusText.Text, statusText.Font, 300);
            statusGraphics.Dispose();
            statusText.Width = 350;
            // The extra 50 px gives room for a longer failure message than the success path allows
            // for.
            statusText.Height = Convert.ToInt32(s.Height) + 50;
            statusText.Location = new Point(170, (this.Height - statusText.Height) / 2);
            progressBar1.Visible = false;
            foreach (Control control in this.Controls)
            {
                if (control.Name == "progressLabel")
                {
                    control.Visible = false;
                }
            }

            submit.Enabled = false;
            cancel.Text = "Close";

            // On a connection failure, an extra message box explains that the configured web
            // service port may not match.
            if (failureInfo.Alert == FailureInfo.AlertType.connectionFailure)
            {
                MessageBox.Show("If the web service cannot be reached please verify that the ASP .NET development port matches the port configured in the application web reference and update as necessary.  The application will need to be restarted after the configuration change.");
            }
        }

		#endregion ServerThreadMethods

		private void ExceptionForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Set here, before disposal, so the upload loop stops at its next check. sp holds the
			// most recently created Serverprocessing, which during a log upload is the current
			// chunk's.
			_disposed = true;
			if(sp != null)
				sp.Cancelprocessing();
		}

		private void ExceptionForm_Load(object sender, EventArgs e)
		{
		}

		private void uploadLogFile_CheckedChanged(object sender, EventArgs e)
		{
			// Also fires when the constructor seeds Checked from DataStore and the value changes,
			// which writes the same value back.
			dataStore.UploadLogFile = uploadLogFile.Checked;
		}

		private void enableLogging_CheckedChanged(object sender, EventArgs e)
		{
			dataStore.EnableLogging = enableLogging.Checked;
		}
	}
}
