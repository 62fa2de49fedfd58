using System;
using System.Net;
using System.Windows.Forms;
using Client.TaldanexWebService;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// Makes one request to the licence web service (a data store, a crash report, a log chunk or
    /// a registration) for the Info it was made with, and reports the outcome through its events.
    /// </summary>
    public class Serverprocessing
    {
        DataStoreInfo _dataStoreInfo;
        ExceptionInfo _exceptionInfo;
        SubmitLogFileInfo _submitLogFileInfo;
        RegisterInfo _registerInfo;
        TaldanexWebService _webService = new TaldanexWebService();
        /// <summary>
        /// Set by Cancelprocessing; from then on no event is raised.
        /// </summary>
        volatile bool _cancelled;

        public event EventHandler<ProcessingCompletedEventIntResult> ProcessingcompleteIntResult;
        public event EventHandler<ProcessingFailedEvent> Processingfailed;

        public Serverprocessing(DataStoreInfo dataStoreInfo)
        {
            _dataStoreInfo = dataStoreInfo;
        }
        public Serverprocessing(ExceptionInfo exceptionInfo)
        {
            _exceptionInfo = exceptionInfo;
        }
        public Serverprocessing(SubmitLogFileInfo submitLogFileInfo)
        {
            _submitLogFileInfo = submitLogFileInfo;
        }
        public Serverprocessing(RegisterInfo registerInfo)
        {
            _registerInfo = registerInfo;
        }

        /// <summary>
        /// Asks the server for this installation's data store. Synchronous; a failure is thrown
        /// (Webserviceconnectionexception when the server cannot be reached, the SoapException
        /// when it refuses), and the caller falls back to its local default.
        /// </summary>
        public ClientAppConfig ContactServerForDefaultStorage(DataStoreInfo dataStoreInfo)
        {
            Logger.Log("Serverprocessing : ContactServerForDefaultStorage : Beginning");
            try
            {
                return _webService.GetClientAppConfig_V2(dataStoreInfo.DevId, dataStoreInfo.ProductName, dataStoreInfo.UniqueClientId, dataStoreInfo.StartDateTime, Client.Properties.Settings.Default.ProductVersion);
            }
            catch (WebException ex)
            {
                if (_cancelled)
                {
                    throw new Webservicecancelledexception("The request for the data store was cancelled.", ex);
                }
                if (ex.Response == null)
                {
                    throw new Webserviceconnectionexception("The licence web service could not be reached: " + ex.Message, ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Sends the crash report. Blocks (callers run it on a worker thread); raises
        /// ProcessingcompleteIntResult with the server's report id and message, or Processingfailed.
        /// </summary>
        public void HandleException()
        {
            Logger.Log("Serverprocessing : HandleException : Beginning");
            ExceptionInfo ei = _exceptionInfo;
            SubmitExceptionResult result;
            try
            {
                result = _webService.SubmitException_V3(ei.Message, ei.Source, ei.StackTrace, ei.MethodName, ei.ProductName, ei.DevToken, ei.UniqueMachineID, ei.LicenseLevel, ei.Blob);
            }
            catch (Exception ex)
            {
                OnProcessingfailed(ei.FormRef, "Your error report could not be sent. ", ex);
                return;
            }
            OnProcessingcompleteIntResult(ei.FormRef, result.Message, result.ExceptionID);
        }

        /// <summary>
        /// Sends one log chunk and returns the log id the server filed it under; when the chunk
        /// could not be sent, Processingfailed is raised and the LogID it was given is returned.
        /// </summary>
        public int HandleLogFile()
        {
            Logger.Log("Serverprocessing : HandleLogFile : Beginning");
            SubmitLogFileInfo li = _submitLogFileInfo;
            int logID;
            try
            {
                logID = _webService.SubmitLogFile(li.ExceptionID, li.LogID, li.LogData);
            }
            catch (Exception ex)
            {
                OnProcessingfailed(li.FormRef, "Your log file could not be uploaded. ", ex);
                return li.LogID;
            }
            OnProcessingcompleteIntResult(li.FormRef, LogUploadedMessage(logID), logID);
            return logID;
        }

        /// <summary>
        /// Sends one log chunk and returns at once. The outcome is raised later, through the
        /// synchronization context of the calling thread (on a form's thread: once its message
        /// loop runs, so a form may call this before its window exists).
        /// </summary>
        public void HandleLogFileAsynch()
        {
            Logger.Log("Serverprocessing : HandleLogFileAsynch : Beginning");
            SubmitLogFileInfo li = _submitLogFileInfo;
            try
            {
                _webService.SubmitLogFileCompleted += new SubmitLogFileCompletedEventHandler(SubmitLogFileCompleted);
                _webService.SubmitLogFileAsync(li.ExceptionID, li.LogID, li.LogData, this);
            }
            catch (Exception ex)
            {
                OnProcessingfailed(li.FormRef, "Your log file could not be uploaded. ", ex);
            }
        }

        private void SubmitLogFileCompleted(object sender, SubmitLogFileCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                OnProcessingfailed(_submitLogFileInfo.FormRef, "Your log file could not be uploaded. ", e.Error);
                return;
            }
            OnProcessingcompleteIntResult(_submitLogFileInfo.FormRef, LogUploadedMessage(e.Result), e.Result);
        }

        private static string LogUploadedMessage(int logID)
        {
            return "Thank you, your log file has been uploaded as log number " + logID + ".";
        }

        /// <summary>
        /// Sends the registration. Blocks (callers run it on a worker thread); raises
        /// ProcessingcompleteIntResult with the server's answer and Result 1 when the server
        /// accepted it, or Processingfailed.
        /// </summary>
        public void HandleRegisterUser()
        {
            Logger.Log("Serverprocessing : HandleRegisterUser : Beginning");
            RegisterInfo ri = _registerInfo;
            RegisterUserResult result;
            try
            {
                result = _webService.RegisterUser_V2(ri.ProductName, ri.LicenseLevel, ri.Email, ri.FirstName, ri.LastName, ri.DevToken, ri.Address, ri.City, ri.State, ri.Zipcode, ri.Phone, ri.UniqueMachineID);
            }
            catch (Exception ex)
            {
                OnProcessingfailed(ri.FormRef, "Your registration could not be sent. ", ex);
                return;
            }
            if (result == null || !result.Success)
            {
                FailureInfo refusal = new FailureInfo(FailureInfo.AlertType.None);
                refusal.Message = "Your registration was not accepted. " + (result == null ? "" : result.Message);
                OnProcessingfailed(ri.FormRef, refusal);
                return;
            }
            OnProcessingcompleteIntResult(ri.FormRef, result.Message, 1);
        }

        /// <summary>
        /// Stops the request under way; nothing is raised afterwards.
        /// </summary>
        public void Cancelprocessing()
        {
            Logger.Log("Serverprocessing : Cancelprocessing");
            _cancelled = true;
            _webService.CancelAsync(this);
            _webService.Abort();
        }

        private void OnProcessingfailed(Form form, string message, Exception ex)
        {
            Logger.Log("Serverprocessing : Processingfailed : " + ex.GetType().Name + " - " + ex.Message);
            FailureInfo failure = new FailureInfo(FailureInfo.AlertType.None);
            WebException webEx = ex as WebException;
            if (webEx != null)
            {
                failure.WebServiceException = webEx;
                // No answer at all means the service could not be reached.
                if (webEx.Response == null)
                {
                    failure.Alert = FailureInfo.AlertType.connectionFailure;
                }
            }
            failure.Message = message + ex.Message;
            OnProcessingfailed(form, failure);
        }

        private void OnProcessingfailed(Form form, FailureInfo failure)
        {
            EventHandler<ProcessingFailedEvent> handler = Processingfailed;
            if (_cancelled || handler == null)
            {
                return;
            }
            try
            {
                handler(this, new ProcessingFailedEvent(form, failure));
            }
            catch (Exception ex)
            {
                Logger.Log("Serverprocessing : Processingfailed handler : Exception - " + ex.Message);
            }
        }

        private void OnProcessingcompleteIntResult(Form form, string message, int result)
        {
            EventHandler<ProcessingCompletedEventIntResult> handler = ProcessingcompleteIntResult;
            if (_cancelled || handler == null)
            {
                return;
            }
            try
            {
                handler(this, new ProcessingCompletedEventIntResult(form, message, result));
            }
            catch (Exception ex)
            {
                Logger.Log("Serverprocessing : ProcessingcompleteIntResult handler : Exception - " + ex.Message);
            }
        }
    }
}
