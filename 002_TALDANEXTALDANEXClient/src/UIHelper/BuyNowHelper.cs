using System;
using System.Threading;
using System.Windows.Forms;
using Client.TaldanexWebService;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    /// <summary>
    /// Activates the product with an activation key or invoice: asks the licence service for the
    /// signed registration key, polling while the invoice is not processed yet, and stores an
    /// accepted key in the data store.
    /// </summary>
    public class BuyNowHelper
    {
        Form _formReference;
        string _invoice;
        TaldanexWebService _webService;
        /// <summary>
        /// Counts the runs started and cancelled: a run raises its events only while it is the
        /// latest, so nothing is raised after Cancelprocessing.
        /// </summary>
        int _run;
        readonly object _pollLock = new object();

        public event EventHandler<ProcessingCompletedEvent> ProcessingComplete;
        public event EventHandler<ProcessingFailedEvent> ProcessingFailed;

        /// <summary>
        /// The form is handed back as FormReference in the events.
        /// </summary>
        public BuyNowHelper(Form form)
        {
            _formReference = form;
        }

        /// <summary>
        /// The activation key or invoice (a site licence key including its payment id) to process.
        /// </summary>
        public string Invoice
        {
            set
            {
                _invoice = value;
            }
        }

        /// <summary>
        /// Thread start: processes Invoice and raises ProcessingComplete once the key is stored,
        /// or ProcessingFailed. Polls at most BuyNowMaxNumPoll times, PollingTimerLength ms
        /// apart, and gives up after AbortTimerLength ms (the data store's settings).
        /// </summary>
        public void HandleProcessingInvoice()
        {
            int run = Interlocked.Increment(ref _run);
            string invoice = _invoice;
            Logger.Log("BuyNowHelper : HandleProcessingInvoice : Beginning");
            try
            {
                ClientStorage.DataStore dataStore = new ClientStorage.DataStore(_formReference);
                TaldanexWebService webService = new TaldanexWebService();
                webService.Timeout = (int)dataStore.AbortTimerLength;
                _webService = webService;
                DateTime abortTime = DateTime.Now.AddMilliseconds(dataStore.AbortTimerLength);
                string machineID = dataStore.UniqueMachineID;
                for (int poll = 1; ; poll++)
                {
                    string licenseLevel;
                    string registrationKey = webService.GetLicense(dataStore.Devtoken, dataStore.ProductName, machineID, invoice, out licenseLevel);
                    if (registrationKey != null && registrationKey != "")
                    {
                        if (dataStore.SetRegistrationKey(registrationKey, licenseLevel))
                        {
                            OnProcessingComplete(run);
                        }
                        else
                        {
                            OnProcessingFailed(run, "The licence key issued for " + invoice + " does not match this computer.", FailureInfo.AlertType.None);
                        }
                        return;
                    }
                    // An empty key: the invoice is not processed yet.
                    if (poll >= dataStore.BuyNowMaxNumPoll || DateTime.Now.AddMilliseconds(dataStore.PollingTimerLength) > abortTime)
                    {
                        OnProcessingFailed(run, "The invoice " + invoice + " has not been processed yet. Please try again later.", FailureInfo.AlertType.None);
                        return;
                    }
                    lock (_pollLock)
                    {
                        if (run != Thread.VolatileRead(ref _run))
                        {
                            return;
                        }
                        Monitor.Wait(_pollLock, (int)dataStore.PollingTimerLength);
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                OnProcessingFailed(run, ex.Message, ex.Response == null ? FailureInfo.AlertType.connectionFailure : FailureInfo.AlertType.None);
            }
            catch (Exception ex)
            {
                OnProcessingFailed(run, ex.Message, FailureInfo.AlertType.None);
            }
        }

        /// <summary>
        /// Stops the run under way; it raises nothing afterwards. Processing can be started again.
        /// </summary>
        public void Cancelprocessing()
        {
            Logger.Log("BuyNowHelper : Cancelprocessing");
            lock (_pollLock)
            {
                Interlocked.Increment(ref _run);
                Monitor.PulseAll(_pollLock);
            }
            TaldanexWebService webService = _webService;
            if (webService != null)
            {
                webService.Abort();
            }
        }

        private void OnProcessingComplete(int run)
        {
            Logger.Log("BuyNowHelper : HandleProcessingInvoice : Completed");
            EventHandler<ProcessingCompletedEvent> handler = ProcessingComplete;
            if (run != Thread.VolatileRead(ref _run) || handler == null)
            {
                return;
            }
            try
            {
                handler(this, new ProcessingCompletedEvent(_formReference));
            }
            catch (Exception ex)
            {
                Logger.Log("BuyNowHelper : ProcessingComplete handler : Exception - " + ex.Message);
            }
        }

        private void OnProcessingFailed(int run, string message, FailureInfo.AlertType alert)
        {
            Logger.Log("BuyNowHelper : HandleProcessingInvoice : Failed : " + message);
            EventHandler<ProcessingFailedEvent> handler = ProcessingFailed;
            if (run != Thread.VolatileRead(ref _run) || handler == null)
            {
                return;
            }
            FailureInfo failure = new FailureInfo(alert);
            failure.Message = message;
            try
            {
                handler(this, new ProcessingFailedEvent(_formReference, failure));
            }
            catch (Exception ex)
            {
                Logger.Log("BuyNowHelper : ProcessingFailed handler : Exception - " + ex.Message);
            }
        }
    }
}
