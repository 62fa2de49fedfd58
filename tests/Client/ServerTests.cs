/*
 * Runs the library's server jobs against the licence service started for the tests: a crash
 * report, the same report with the service down, a log sent in chunks, and an activation with a
 * made-up key. Serverprocessing reports its result through events, so Watch hooks them into two
 * fields that the tests read right after the job call returns. Stored reports and logs are checked
 * as files under StubFolder, and the activation test reloads DataStore to show that the saved
 * store is unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TALDANEX.TALDANEXClient.ClientStorage;
using TALDANEX.TALDANEXClient.UIHelper;
using Xunit;
using static Tests.Client.ClientTestSupport;

namespace Tests.Client
{
    /// <summary>
    /// The library's server jobs (Serverprocessing, BuyNowHelper) through the licence service
    /// stand-in that run-tests.sh starts.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so both fields start null in each one. An
        /// assert on one of them tells which event fired.
        /// </summary>
        private ProcessingCompletedEventIntResult _completed;
        private ProcessingFailedEvent _failed;

        private Serverprocessing Watch(Serverprocessing sp)
        {
            // The asserts right after each job call rely on these events being raised before that
            // call returns.
            sp.ProcessingcompleteIntResult += (sender, e) => _completed = e;
            sp.Processingfailed += (sender, e) => _failed = e;
            return sp;
        }

        private static ExceptionInfo Report(Form form, string message)
        {
            // The "Trial" argument is what the stored report lists as its LicenseLevel.
            return new ExceptionInfo(message, "Tests", "at Tests.Client.ServerTests", "Report", "FormPro", "token", "CPU__MAC", "Trial", form, " ");
        }

        [Fact]
        public void CrashReportIsStoredAndAnsweredWithItsId()
        {
            Form form = new Form();
            // A fresh Guid makes the message unique, so the stored file found by id can only match
            // this run.
            string message = "crash " + Guid.NewGuid().ToString("N");
            Watch(new Serverprocessing(Report(form, message))).HandleException();

            Assert.Null(_failed);
            Assert.NotNull(_completed);
            Assert.Same(form, _completed.FormReference);
            // Result is the report id: the answer message names it, and the report is stored as
            // <id>.txt.
            Assert.Contains("report number " + _completed.Result, _completed.Message);
            string stored = File.ReadAllText(Path.Combine(StubFolder("Exceptions"), _completed.Result + ".txt"));
            Assert.Contains("Message: " + message + Environment.NewLine, stored);
            Assert.Contains("LicenseLevel: Trial" + Environment.NewLine, stored);
        }

        [Fact]
        public void CrashReportWithTheServiceDownFailsAsAConnectionFailure()
        {
            Form form = new Form();
            using (ServiceDown())
            {
                Watch(new Serverprocessing(Report(form, "unsent"))).HandleException();
            }
            Assert.Null(_completed);
            Assert.NotNull(_failed);
            Assert.Same(form, _failed.FormReference);
            // With the service down, the failure is a connectionFailure alert that keeps the web
            // service exception.
            Assert.Equal(FailureInfo.AlertType.connectionFailure, _failed.FailureInformation.Alert);
            Assert.NotNull(_failed.FailureInformation.WebServiceException);
        }

        /// <summary>
        /// A 70000-byte log goes in 32768-byte chunks from its end: 37232, 4464, then the 4464
        /// bytes at 0; the first answer's log id is sent with the later chunks.
        /// </summary>
        [Fact]
        public void LogUploadStoresChunksNewestFirstUnderTheFirstLogId()
        {
            Form form = new Form();
            Watch(new Serverprocessing(Report(form, "with log"))).HandleException();
            int exceptionID = _completed.Result;
            StringBuilder text = new StringBuilder();
            // Lines are added until there are at least 70000 characters, and the text is then cut
            // to exactly 70000.
            for (int line = 0; text.Length < 70000; line++)
                text.Append("log line ").Append(line).Append('\n');
            string log = text.ToString(0, 70000);

            int logID = 0;
            // Each pair is a start and a length: 37232+32768 reaches the end at 70000, 4464+32768
            // reaches 37232, and 0+4464 covers the rest.
            foreach (int[] chunk in new[] { new[] { 37232, 32768 }, new[] { 4464, 32768 }, new[] { 0, 4464 } })
            {
                // Cleared so that the assert below sees this chunk's event and not the previous
                // one.
                _completed = null;
                // The first chunk goes with logID 0 and gets a new id back. Each later chunk
                // passes that id and must get the same one back.
                int answer = Watch(new Serverprocessing(new SubmitLogFileInfo(exceptionID, logID, log.Substring(chunk[0], chunk[1]), form))).HandleLogFile();
                Assert.True(answer > 0);
                Assert.Equal(answer, _completed.Result);
                if (logID == 0)
                    logID = answer;
                Assert.Equal(logID, answer);
            }

            string stored = File.ReadAllText(Path.Combine(StubFolder("Logs"), logID + ".log"));
            // The stored file is the chunks in the order sent, so the end of the log comes first.
            Assert.Equal(log.Substring(37232) + log.Substring(4464, 32768) + log.Substring(0, 4464), stored);
            Assert.Contains("LogID: " + logID + Environment.NewLine, File.ReadAllText(Path.Combine(StubFolder("Exceptions"), exceptionID + ".txt")));
        }

        [Fact]
        public void ActivationWithAMadeUpKeyFailsWithTheRefusalAndLeavesTheStore()
        {
            RemoveStore();
            Form form = new Form();
            DataStore before = new DataStore(form);
            // State and level are read before the activation so they can be compared with a store
            // reloaded afterwards.
            var state = before.GetProductState;
            string level = before.GetLicenseLevel.LicenseLevel;

            BuyNowHelper helper = new BuyNowHelper(form);
            bool completed = false;
            ProcessingFailedEvent failed = null;
            helper.ProcessingComplete += (sender, e) => completed = true;
            helper.ProcessingFailed += (sender, e) => failed = e;
            helper.Invoice = "MADE-UP-KEY-1234";
            helper.HandleProcessingInvoice();

            Assert.False(completed);
            Assert.NotNull(failed);
            Assert.Same(form, failed.FormReference);
            // Alert None with the service's message sets this refusal apart from a connection
            // failure.
            Assert.Equal(FailureInfo.AlertType.None, failed.FailureInformation.Alert);
            Assert.Contains("\"MADE-UP-KEY-1234\" is not valid", failed.FailureInformation.Message);

            // A new DataStore reads the saved store back, and its registration key is still unset.
            DataStore after = new DataStore(form);
            Assert.Equal(state, after.GetProductState);
            Assert.Equal(level, after.GetLicenseLevel.LicenseLevel);
            Assert.Null(Storage(after).DataStoreSettings.RegistrationKey);
        }
    }
}
