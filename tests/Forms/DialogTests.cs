/*
 * Drives the licence client's dialogs for crash reports, log upload, splash and version windows,
 * purchase and registration through their private handlers. It checks both what they show and what
 * the licence service wrote into its store folder. Private fields and handlers are reached by
 * reflection, and Pump.Until waits, within a limit, for a condition on a dialog while its work
 * finishes. Stored files are found by the id the dialog reports, or by a unique value the test
 * entered, and are then compared with the input. Log files are written at exact lengths so the
 * chunk boundaries of an upload can be checked by substring.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TALDANEX.TALDANEXClient.TALDANEXForms;
using Xunit;
using ClientDataStore = TALDANEX.TALDANEXClient.ClientStorage.DataStore;

namespace Tests.Forms
{
    /// <summary>
    /// The dialogs of part 001, driven through their own handlers against the licence service
    /// stand-in that run-tests.sh starts (STUB_STORE is its store folder).
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// With STUB_STORE unset the temp folder is used; kind "Logs" gives
        /// &lt;store&gt;/TaldanexWebService/Logs.
        /// </summary>
        private static string StoreFolder(string kind)
        {
            string store = Environment.GetEnvironmentVariable("STUB_STORE") ?? Path.GetTempPath();
            return Path.Combine(Path.Combine(store, "TaldanexWebService"), kind);
        }

        private static T Field<T>(object form, string name)
        {
            // Only non-public instance fields are searched; a wrong name makes GetField return
            // null and GetValue then throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(object form, string handler)
        {
            // The handler gets a null sender, and an exception thrown inside it arrives wrapped in
            // TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static string WriteLog(int length)
        {
            StringBuilder text = new StringBuilder();
            // Lines are appended until the builder reaches the length, then the text is cut to
            // exactly that many characters, so the last line may be partial. For example, 40000
            // gives a 40000-character file, and because every character is ASCII its byte count is
            // the same.
            for (int line = 0; text.Length < length; line++)
                text.Append("log line ").Append(line).Append('\n');
            // A fresh GUID in the name keeps separate runs from sharing or reusing a file.
            string path = Path.Combine(Path.GetTempPath(), "dialogtests-" + Guid.NewGuid().ToString("N") + ".log");
            File.WriteAllText(path, text.ToString(0, length));
            return path;
        }

        private static Exception Caught()
        {
            // A thrown and caught exception carries a stack trace and TargetSite; the final return
            // is not reached because parsing that text always fails.
            try
            {
                int.Parse("not a number");
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }

        /// <summary>
        /// Submit and wait for the end state ("Close"); answers the stored report's id, read from
        /// the stand-in's message shown in the dialog.
        /// </summary>
        private static int SubmitReport(ExceptionForm form)
        {
            form.Show();
            Click(form, "submit_Click");
            Pump.Until(() => Field<Button>(form, "cancel").Text == "Close", 60);
            string status = Field<Label>(form, "statusText").Text;
            // The anchored pattern matches only the success message and captures its number; on
            // any other status the assert fails with the status text as its message.
            Match number = Regex.Match(status, @"^Thank you\. Your error report was received as report number (\d+)\.$");
            Assert.True(number.Success, status);
            return int.Parse(number.Groups[1].Value);
        }

        [Fact]
        public void CrashReportIsStoredAndItsAnswerShown()
        {
            using (ExceptionForm form = new ExceptionForm(Caught(), ""))
            {
                int id = SubmitReport(form);
                string report = File.ReadAllText(Path.Combine(StoreFolder("Exceptions"), id + ".txt"));
                // A second Caught() throws from the same call, so its TargetSite names the method
                // the report should record.
                Assert.Contains("MethodName: " + Caught().TargetSite.Name, report);
                // With an empty log path and upload unchecked, the report has no LogID line.
                Assert.DoesNotContain("LogID:", report);
                form.Close();
            }
        }

        [Fact]
        public void CrashReportUploadsTheLogNewestChunkFirst()
        {
            string path = WriteLog(40000);
            string log = File.ReadAllText(path);
            using (ExceptionForm form = new ExceptionForm(Caught(), path))
            {
                Field<CheckBox>(form, "uploadLogFile").Checked = true;
                int id = SubmitReport(form);
                string report = File.ReadAllText(Path.Combine(StoreFolder("Exceptions"), id + ".txt"));
                Match logID = Regex.Match(report, @"LogID: (\d+)");
                Assert.True(logID.Success, report);
                string stored = File.ReadAllText(Path.Combine(StoreFolder("Logs"), logID.Groups[1].Value + ".log"));
                // 40000 - 7232 = 32768, so the upload should hold the last 32768 characters
                // followed by the first 7232: the end of the file first, then what remains before
                // it.
                Assert.Equal(log.Substring(7232) + log.Substring(0, 7232), stored);
                form.Close();
            }
            File.Delete(path);
        }

        [Fact]
        public void SplashAndVersionManagerCloseWhenClosedRightAfterShowing()
        {
            SplashForm.Showasyncsplash(0, 0.05, 50);
            // The window is kept in a local, so the disposal check does not depend on FormRef
            // after the close.
            Form splash = SplashForm.FormRef;
            Assert.NotNull(splash);
            // The close comes right after the show, so the test covers an early close still ending
            // with the window disposed.
            SplashForm.closeAsyncSplash();
            Pump.Until(() => splash.IsDisposed, 10);
            VersionManager.ShowasyncversionManager(0, 0.05, 50);
            Form version = VersionManager.FormRef;
            Assert.NotNull(version);
            VersionManager.closeAsyncversionManager();
            Pump.Until(() => version.IsDisposed, 10);
        }

        [Fact]
        public void SubmitLogFileUploadsAllChunksAndEndsOnFinish()
        {
            string path = WriteLog(70000);
            string log = File.ReadAllText(path);
            using (SubmitLogFile form = new SubmitLogFile(path))
            {
                form.Show();
                // No handler is clicked here: after Show, the test only waits for the button to
                // read Finish.
                Pump.Until(() => Field<Button>(form, "btnCancel").Text == "Finish", 60);
                Assert.False(Field<ProgressBar>(form, "progressBar1").Visible);
                int logID = Field<int>(form, "_logID");
                // The label text is the failure message, so a zero id reports what the dialog
                // said.
                Assert.True(logID > 0, Field<Label>(form, "displayText").Text);
                string stored = File.ReadAllText(Path.Combine(StoreFolder("Logs"), logID + ".log"));
                // Traced for 70000 characters: 70000 - 37232 = 32768 and 37232 - 4464 = 32768. The
                // file is therefore split from its end into two full 32768-character pieces and a
                // 4464-character remainder, and stored as last piece, then middle piece, then the
                // start.
                Assert.Equal(log.Substring(37232) + log.Substring(4464, 32768) + log.Substring(0, 4464), stored);
                form.Close();
            }
            File.Delete(path);
        }

        [Fact]
        public void SubmitLogFileOfAMissingFileSaysSo()
        {
            string path = Path.Combine(Path.GetTempPath(), "no-such-dialogtests.log");
            using (SubmitLogFile form = new SubmitLogFile(path))
            {
                // The constructor alone, without Show, already sets this message and turns the
                // cancel button into Finish.
                Assert.Equal("Sorry, the specified file " + path + " does not exist.", Field<Label>(form, "displayText").Text);
                Assert.Equal("Finish", Field<Button>(form, "btnCancel").Text);
            }
        }

        [Fact]
        public void BuyNowWithAMadeUpKeyShowsTheRefusalBesideTheKeyOption()
        {
            using (BuyNowForm_Commerce form = new BuyNowForm_Commerce())
            {
                form.Show();
                RadioButton keyOption = Field<RadioButton>(form, "radioEnterActivation");
                ErrorProvider errors = Field<ErrorProvider>(form, "activationErrorProvider");
                keyOption.Checked = true;
                Field<TextBox>(form, "activationKey").Text = "MADE-UP-KEY-1234";
                Click(form, "next_Click");
                // The provider's error for the key option stays empty until the service answers,
                // so the first non-empty error ends the wait, with a limit of 120.
                Pump.Until(() => errors.GetError(keyOption) != "", 120);
                Assert.StartsWith("There was a problem with your product activation. ", errors.GetError(keyOption));
                Assert.Contains("MADE-UP-KEY-1234", errors.GetError(keyOption));
                // After the refusal Next is enabled again and shows its normal text.
                Assert.True(Field<Button>(form, "next").Enabled);
                Assert.Equal("Next >>", Field<Button>(form, "next").Text);
                form.Close();
            }
        }

        [Fact]
        public void RegisterFormStoresOneRegistration()
        {
            string folder = StoreFolder("Registrations");
            // Counting first lets the test require exactly one new file, even when earlier runs
            // left registrations behind.
            int before = Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
            // The GUID makes the email unique, so the new file can be picked out by content among
            // older ones.
            string email = "user" + Guid.NewGuid().ToString("N") + "@example.org";
            using (RegisterForm form = new RegisterForm())
            {
                form.Show();
                Field<TextBox>(form, "emailText").Text = email;
                Field<TextBox>(form, "firstNameText").Text = "Ann";
                Field<TextBox>(form, "lastNameText").Text = "Lee";
                Field<TextBox>(form, "addressText").Text = "1 Main St";
                Field<TextBox>(form, "cityText").Text = "Springfield";
                Field<TextBox>(form, "stateText").Text = "OR";
                Field<TextBox>(form, "zipcodeText").Text = "09701";
                Field<TextBox>(form, "phoneText").Text = "555-0100";
                Click(form, "registerButton_Click");
                Pump.Until(() => Field<Button>(form, "cancelButton").Text == "Close", 60);
                form.Close();
            }
            string[] files = Directory.GetFiles(folder);
            Assert.Equal(before + 1, files.Length);
            string stored = Array.Find(files, f => File.ReadAllText(f).Contains("Email: " + email));
            Assert.NotNull(stored);
            string text = File.ReadAllText(stored);
            foreach (string line in new[] { "FirstName: Ann", "LastName: Lee", "Address: 1 Main St", "City: Springfield", "State: OR", "Zipcode: 09701", "Phone: 555-0100" })
                Assert.Contains(line + Environment.NewLine, text);

            // The product name, dev token and machine id the dialog sent are compared with those
            // read from a fresh client store.
            ClientDataStore dataStore = new ClientDataStore(new Form());
            Assert.Contains("ProductName: " + dataStore.ProductName + Environment.NewLine, text);
            Assert.Contains("DevToken: " + dataStore.Devtoken + Environment.NewLine, text);
            Assert.Contains("UniqueMachineID: " + dataStore.UniqueMachineID + Environment.NewLine, text);
            // Registration leaves the flag set; it is cleared afterwards so a later run starts
            // unregistered.
            Assert.True(dataStore.UserRegistered);
            dataStore.UserRegistered = false;
        }
    }
}
