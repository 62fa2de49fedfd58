/*
 * Runs the main window through its own event handlers, called by reflection with the arguments a
 * click would pass, and checks the document wizard's steps, filters and output. The base class
 * installs the program, saves a licence, sets up the dialog answerer and starts the window. Each
 * test then reads private controls by field name and calls handlers by method name. The wizard's
 * state lives in those controls, so a test's radio checks and tree picks are what later handlers
 * read. Disposal closes any document views before the main window.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using PelvoRo;
using PelvoRo.forms;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// FormPro installed with every table of the content stand-in cached, its main window open on
    /// a trial, driven through StartUp's own handlers as the user's clicks run them.
    /// </summary>
    public abstract class StartUpJob : IDisposable
    {
        private protected readonly Dialogs dialogs;
        protected readonly StartUp form;

        /// <summary>
        /// The answerer is built before Start so it is already in place for any dialog raised while
        /// the window opens; its first callback presses btnTrial on what it receives, and its
        /// second ignores its argument.
        /// </summary>
        protected StartUpJob()
        {
            FormProRun.Installed();
            FormProRun.SaveLicence(0, DateTime.Today, 0);
            dialogs = new Dialogs(reg => Dialogs.Press(reg, "btnTrial"), news => { });
            form = FormProRun.Start();
        }

        /// <summary>
        /// Views go first and the answerer last, so it is still present while the forms close.
        /// </summary>
        public void Dispose()
        {
            foreach (frmDocs view in Views())
                view.Dispose();
            form.Dispose();
            dialogs.Dispose();
        }

        protected T Get<T>(string name)
        {
            return FormProRun.Field<T>(form, name);
        }

        /// <summary>
        /// The form itself is the sender, with empty event args, which is what a button click hands
        /// the handler.
        /// </summary>
        protected void Do(string handler)
        {
            FormProRun.Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Tests compare this with pages fetched by name using Assert.Same, so it is a reference
        /// check of which step is showing.
        /// </summary>
        protected XtraTabPage Tab
        {
            get { return Get<XtraTabControl>("xtraTabFormContainer").SelectedTabPage; }
        }

        /// <summary>
        /// Single throws when no radio in the panel has that text, or when more than one does.
        /// </summary>
        protected RadioButton Radio(string panel, string text)
        {
            return Get<TableLayoutPanel>(panel).Controls.OfType<RadioButton>().Single(r => r.Text == text);
        }

        /// <summary>A click on the category named name, where the tree shows it.</summary>
        protected void Pick(string tree, string name)
        {
            // The nodes come from the TreeView that is the list's first child control; Single
            // fails if the name is missing or appears under two parents.
            TreeList list = Get<TreeList>(tree);
            TreeNode node = Nodes(((TreeView)list.Controls[0]).Nodes).Single(n => n.Text == name);
            // The click lands two pixels in from the node's left edge and halfway down its height,
            // a point inside its bounds, with the list as sender.
            Rectangle r = node.Bounds;
            FormProRun.Call(form, tree + "_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + r.Height / 2, 0));
        }

        /// <summary>
        /// Depth first, each node before its children, so nested categories are found as well as
        /// top-level ones.
        /// </summary>
        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Nodes(node.Nodes))
                    yield return child;
            }
        }

        /// <summary>
        /// A snapshot list, since disposing a view removes it from Application.OpenForms while
        /// Dispose is looping over them.
        /// </summary>
        protected static List<frmDocs> Views()
        {
            return Application.OpenForms.OfType<frmDocs>().ToList();
        }

        /// <summary>The RTF of every rich text the view shows.</summary>
        protected static string Printed(frmDocs view)
        {
            // Pages and bricks are flattened in order and their RTF joined with newlines, so one
            // Contains check searches the whole printout.
            return string.Join("\n", FormProRun.Field<PrintControl>(view, "printControl1").PrintingSystem.Pages
                .SelectMany(p => p.Bricks).Select(b => b.Rtf));
        }

        protected static int[] Ids(IEnumerable<string> ids)
        {
            // For example {"2", "1", "2"} becomes [1, 2], so repeated documents and row order do
            // not affect a comparison.
            return ids.Select(int.Parse).Distinct().OrderBy(i => i).ToArray();
        }
    }

    /// <summary>
    /// The document wizard on the stand-in's data: spinal cord injury has the child categories
    /// Paraplegia (child documents 1 for all and 8 of another document type) and Tetraplegia
    /// (documents 2 for adults and 3 for adult women).
    /// </summary>
    public class WizardTests : StartUpJob
    {
        private void Next()
        {
            Do("wizNextBtn_Click");
        }

        /// <summary>The wizard opened from the navigation bar, on its first step.</summary>
        private void FirstStep(string gender, string age)
        {
            // The navigation handler gets null event args, and one Next moves from the page it
            // opens to the step with the gender and age panels.
            FormProRun.Call(form, "navItemDocWizard_OnLinkClicked", form, null);
            Next();
            Radio("tlpGender", gender).Checked = true;
            Radio("tlpAgeRange", age).Checked = true;
        }

        private int[] DocIds()
        {
            object[] details = new object[6];
            // The handler fills the six slots as output arguments; the fifth is a collection of
            // document ids, read here value by value through its index.
            FormProRun.Call(form, "GetWizardDetails", details);
            NameValueCollection ids = (NameValueCollection)details[4];
            return Ids(Enumerable.Range(0, ids.Count).Select(ids.Get));
        }

        [Fact]
        public void TheWizardBuildsTheClientsDocumentFromTwoChildCategories()
        {
            FirstStep("Male", "Adult");
            Get<MaskedTextBox>("mtxFirstName").Text = "John";
            Get<MaskedTextBox>("mtxLastName").Text = "Smith";
            Next();
            Assert.Same(Get<XtraTabPage>("xtraTabWizMcat"), Tab);
            Pick("treeListDocWiz", "Paraplegia");
            Pick("treeListDocWiz", "Tetraplegia");
            // Four Nexts pass the remaining steps and reach the end tab, where Next is disabled.
            for (int i = 0; i < 4; i++)
                Next();
            Assert.Same(Get<XtraTabPage>("xtraTabWizEnd"), Tab);
            Assert.False(Get<Button>("wizNextBtn").Enabled);

            Do("btnWizEndOK_Click");
            frmDocs view = Views().Single();
            // Document 3 is only for adult women and 8 is of another document type, so a male
            // adult gets only 1 and 2.
            Assert.Equal(new[] { 1, 2 }, Ids(view.dt.Rows.Cast<DataRow>().Select(r => r["ChildDocID"].ToString())));
            string header = view.headerAndFooter["header"], footer = view.headerAndFooter["footer"];
            Assert.Contains("John Smith, born", header);
            Assert.Contains("Spinal cord injury: Paraplegia, Tetraplegia", header);
            Assert.Contains("(Physician)", footer);
            // A leftover "[%" in either text would mean a header or footer field was not filled
            // in.
            Assert.DoesNotContain("[%", header + footer);
        }

        [Fact]
        public void GenderAndAgeLeaveOutTheDocumentsThatDoNotApply()
        {
            FirstStep("Male", "Adult");
            Next();
            Pick("treeListDocWiz", "Paraplegia");
            Pick("treeListDocWiz", "Tetraplegia");
            // Traced on the categories: Paraplegia gives 1 for everyone and Tetraplegia gives 2
            // for adults and 3 only for adult women. Male and Adult therefore yield [1, 2],
            // switching to Female adds 3, and Pediatric drops both adult documents to leave [1].
            // Each call reads the radios anew, with no repick.
            Assert.Equal(new[] { 1, 2 }, DocIds());
            Radio("tlpGender", "Female").Checked = true;
            Assert.Equal(new[] { 1, 2, 3 }, DocIds());
            Radio("tlpAgeRange", "Pediatric").Checked = true;
            Assert.Equal(new[] { 1 }, DocIds());
        }

        [Fact]
        public void AChoiceWithNoDocumentsSaysSoAndReturnsToTheWelcomeTab()
        {
            FirstStep("Male", "Pediatric");
            Next();
            // Tetraplegia's documents are all for adults, so a pediatric choice leaves none to
            // build.
            Pick("treeListDocWiz", "Tetraplegia");
            for (int i = 0; i < 4; i++)
                Next();
            // Dialogs seen before this point are counted and skipped, so only those raised by OK
            // are compared.
            int seen = dialogs.Seen.Count;
            Do("btnWizEndOK_Click");
            Assert.Empty(Views());
            // The "0 results" message box (no caption) was shown and answered.
            Assert.Equal(new[] { "" }, dialogs.Seen.Skip(seen));
            Assert.Same(Get<XtraTabPage>("xtraTabWelcome"), Tab);
            Assert.False(Get<Button>("wizNextBtn").Visible);
        }

        [Fact]
        public void BackFromTheSecondStepReturnsToTheFirstWithItsChoicesKept()
        {
            FirstStep("Female", "Adult");
            Get<MaskedTextBox>("mtxFirstName").Text = "Ann";
            Next();
            // Stroke is picked before going back, so the check also covers a tree pick surviving
            // the round trip.
            Pick("treeListDocWiz", "Stroke");
            Do("wizBackBtn_Click");
            Assert.Same(Get<XtraTabPage>("xtraTabWizAgeGender"), Tab);
            Assert.Equal("Ann", Get<MaskedTextBox>("mtxFirstName").Text);
            Assert.True(Radio("tlpGender", "Female").Checked);
            Assert.True(Radio("tlpAgeRange", "Adult").Checked);
            Next();
            Assert.Same(Get<XtraTabPage>("xtraTabWizMcat"), Tab);
            // The private method returns the ids of the child categories checked in the tree; a
            // single id means the Stroke pick is the only one kept.
            Assert.Equal(new[] { 22 }, (int[])FormProRun.Call(form, "getChildCatsFromTree", Get<TreeList>("treeListDocWiz")));
        }
    }
}
