/*
 * Starts an installed FormPro with a prepared licence and follows its licence checks: a new trial,
 * a refused code, a used-up trial, and the news shown at start. Each test writes the licence with
 * SaveLicence, then starts FormPro inside a Dialogs scope whose two handlers act on the
 * registration form and the news form when they appear. After start the test reads the saved
 * licence back and checks the welcome title and which navigation entries are enabled.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PelvoRo;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// FormPro's own licence (VerifyLicenseState, GetRegFormData, frmRegistration, frmNews) at the
    /// start of an installed FormPro, against the content stand-in (which refuses every code).
    /// </summary>
    public class LicenceTests
    {
        [Fact]
        public void NewInstallStartsTheTrialWithWizardAndSearchEnabled()
        {
            FormProRun.Installed();
            // The arguments come back as UserState, StartDate and NumTrials. A null start date is
            // what makes this a new install.
            FormProRun.SaveLicence(0, null, 0);
            string offer = null;
            // The first handler runs when the registration form shows: it records the Trial
            // button's text and presses it. The news handler does nothing.
            using (new Dialogs(reg => { offer = FormProRun.Field<Button>(reg, "btnTrial").Text; Dialogs.Press(reg, "btnTrial"); }, news => { }))
            using (StartUp form = FormProRun.Start())
            {
                Assert.Equal("Start Trial", offer);
                Hashtable licence = FormProRun.Licence();
                Assert.Equal("0", licence["UserState"].ToString());
                // Starting the trial sets StartDate to today and leaves UserState and NumTrials at
                // 0.
                Assert.Equal(DateTime.Today, DateTime.Parse(licence["StartDate"].ToString()).Date);
                Assert.Equal("0", licence["NumTrials"].ToString());
                bool[] nav = FormProRun.NavOn(form);
                Assert.True(nav[0] && nav[1]);
                Assert.Equal("FormPro Trial", FormProRun.Field<LabelControl>(form, "lblWelcomeRegTitle").Text);
            }
        }

        [Fact]
        public void AMadeUpCodeIsRefusedAndTheStateKept()
        {
            FormProRun.Installed();
            DateTime start = DateTime.Today.AddDays(-3);
            FormProRun.SaveLicence(0, start, 2);
            // The file is deleted first and asserted still absent at the end, so a refused code
            // must not create it.
            File.Delete(FormProRun.DataFile("calsarixLServerData"));
            bool active = true;
            Dialogs dialogs;
            using (dialogs = new Dialogs(reg =>
                {
                    FormProRun.Field<TextBox>(reg, "txtRegCode").Text = "MADE-UP-0000-1111";
                    Dialogs.Press(reg, "btnActivate");
                    // This is false only while the form is still shown but not the active window,
                    // which the test requires after the refusal message.
                    active = reg.IsActive || !reg.Visible;
                    // After the refusal, Trial is pressed so the start can go on.
                    Dialogs.Press(reg, "btnTrial");
                }, news => { }))
            using (StartUp form = FormProRun.Start())
            {
                Assert.Contains("Invalid Registration Code", dialogs.Seen);
                Assert.False(active);
                Hashtable licence = FormProRun.Licence();
                Assert.Equal("0", licence["UserState"].ToString());
                // The refusal keeps the earlier NumTrials and StartDate instead of restarting the
                // trial.
                Assert.Equal("2", licence["NumTrials"].ToString());
                Assert.Equal(start, DateTime.Parse(licence["StartDate"].ToString()).Date);
                Assert.False(File.Exists(FormProRun.DataFile("calsarixLServerData")));
                Assert.Equal("FormPro Trial", FormProRun.Field<LabelControl>(form, "lblWelcomeRegTitle").Text);
            }
        }

        /// <summary>
        /// Five printed documents, or a trial started 31 days ago: the next start saves Expired
        /// Trial, and the registration dialog offers no trial but the way on to Buy Now.
        /// </summary>
        [Theory]
        [InlineData(0, 5)]
        [InlineData(31, 0)]
        public void AnUsedUpTrialIsExpiredTrialAtTheNextStart(int daysAgo, int prints)
        {
            FormProRun.Installed();
            // The first case starts today with 5 prints, and the second started 31 days ago with
            // none. Either one must expire the trial.
            FormProRun.SaveLicence(0, DateTime.Today.AddDays(-daysAgo), prints);
            // The defaults are the opposite of what is expected, so the asserts also fail if the
            // handler never runs.
            bool trialOffered = true, buyOffered = false;
            using (new Dialogs(reg =>
                {
                    trialOffered = FormProRun.Field<Button>(reg, "btnTrial").Visible;
                    // Buy Now is offered when Continue is shown and the message names "Buy Now".
                    buyOffered = FormProRun.Field<Button>(reg, "btnContinue").Visible && FormProRun.Field<LabelControl>(reg, "lblRegMessage").Text.Contains("\"Buy Now\"");
                    Dialogs.Press(reg, "btnContinue");
                }, news => { }))
            using (StartUp form = FormProRun.Start())
            {
                // UserState 2 is the Expired Trial that the title below shows.
                Assert.Equal("2", FormProRun.Licence()["UserState"].ToString());
                Assert.False(trialOffered);
                Assert.True(buyOffered);
                Assert.Equal("FormPro Expired Trial", FormProRun.Field<LabelControl>(form, "lblWelcomeRegTitle").Text);
                // Navigation entry 5 stays enabled in an expired trial.
                Assert.True(FormProRun.NavOn(form)[5]);
            }
        }

        /// <summary>
        /// The stand-in's news: "New brain injury care plans" runs to 2030, "Holiday support
        /// hours" ended in January 2021.
        /// </summary>
        [Fact]
        public void TheNewsListsTheCurrentArticleAndNotTheExpiredOne()
        {
            FormProRun.Installed();
            FormProRun.SaveLicence(0, DateTime.Today, 0);
            string text = null;
            // The news handler keeps the text of the news box for the asserts.
            using (new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => text = FormProRun.Field<RichTextBox>(news, "rtbNews").Text))
            using (StartUp form = FormProRun.Start())
            {
                Assert.Contains("New brain injury care plans", text);
                Assert.Contains("Care plans and evaluation summaries for brain injury are now in the document library.", text);
                // The article whose date has passed is left out of the news.
                Assert.DoesNotContain("Holiday support hours", text);
            }
        }
    }
}
