/*
 * Drives FormPro's bibliography search the way a user would: the constructor opens the search
 * page, then each test sets controls found by name and calls click handlers by name through Do.
 * Search types a keyword, runs the search and returns the ids of the listed results, so every
 * filter test compares id lists. The tests also check which tab is shown and which message dialogs
 * appeared after a given point, and the print test follows the checked items into the frmDocs view
 * and its printed text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using PelvoRo.forms;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// The bibliography search on the stand-in's six references: "brain" is in 2 and 3; journal
    /// articles are 1, 2 and 6; 3 is the only pediatric one; 1, 4, 5 and 6 date from 2017 on.
    /// </summary>
    public class BibSearchTests : StartUpJob
    {
        public BibSearchTests()
        {
            // xUnit builds a new instance per test, so each test starts with the search page just
            // opened.
            FormProRun.Call(form, "navItemSearchBibs_OnLinkClicked", form, null);
        }

        private CheckedListBoxControl Results
        {
            get { return Get<CheckedListBoxControl>("checkedListBoxControl1"); }
        }

        private int[] Search(string keyword)
        {
            Get<TextBox>("txtSearch").Text = keyword;
            Do("btnSearch_Click");
            // The list is read back as item values, not captions, and Ids turns them into the ids
            // compared below.
            return Ids(Enumerable.Range(0, Results.Items.Count).Select(i => Results.GetItemValue(i).ToString()));
        }

        [Fact]
        public void AKeywordFindsExactlyTheMatchingReferences()
        {
            Assert.Equal(new[] { 2, 3 }, Search("brain"));
            // A search with hits switches to the short results tab and sets the count label.
            Assert.Same(Get<XtraTabPage>("xtraTabSearchBibsShort"), Tab);
            Assert.Equal("Titles found: 2", Get<LabelControl>("lblSearchBibCount").Text);
        }

        [Fact]
        public void TypeAgeAndDateFiltersNarrowTheList()
        {
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Search(""));
            // A reset between filters makes each filter narrow the full list on its own.
            Do("btnBibSearchReset_Click");
            ((CheckBox)Get<TableLayoutPanel>("tlpBibTypesSearch").Controls["chkDS1"]).Checked = true;
            // chkDS1 narrows the list to 1, 2 and 6, the journal articles.
            Assert.Equal(new[] { 1, 2, 6 }, Search(""));
            Do("btnBibSearchReset_Click");
            Get<RadioButton>("radioPedsOnly").Checked = true;
            Assert.Equal(new[] { 3 }, Search(""));
            Do("btnBibSearchReset_Click");
            Get<CheckBox>("cbPubDateSearch").Checked = true;
            // Ticking the date box must enable the start date before it can be set.
            Assert.True(Get<DateEdit>("dePublisherDate_Start").Enabled);
            Get<DateEdit>("dePublisherDate_Start").DateTime = new DateTime(2017, 1, 1);
            Assert.Equal(new[] { 1, 4, 5, 6 }, Search(""));
        }

        [Fact]
        public void NoMatchAndAnEmptyDateRangeStopWithTheirMessages()
        {
            // Dialogs are counted from here, so only messages raised by this test are compared.
            int seen = dialogs.Seen.Count;
            Search("zebra");
            Assert.Equal(new[] { "Please try again" }, dialogs.Seen.Skip(seen));
            // A search with no hits stays on the search tab.
            Assert.Same(Get<XtraTabPage>("xtraTabSearchBibs"), Tab);

            Get<CheckBox>("cbPubDateSearch").Checked = true;
            Get<DateEdit>("dePublisherDate_End").Text = string.Empty;
            // An empty end date stops the search with "Missing Data" and lists nothing, although
            // "brain" alone finds 2 and 3.
            Assert.Empty(Search("brain"));
            Assert.Equal(new[] { "Please try again", "Missing Data" }, dialogs.Seen.Skip(seen));
            Assert.Same(Get<XtraTabPage>("xtraTabSearchBibs"), Tab);
        }

        [Fact]
        public void PrintingTheCheckedReferencesListsExactlyThose()
        {
            Search("");
            Do("btnSearchBibCheckALL_Click");
            // The button's text flips after a click, and the same handler then deselects all, as
            // the end of the test shows.
            Assert.Equal("Deselect All", Get<Button>("btnSearchBibCheckALL").Text);
            Assert.Equal(6, Results.CheckedItems.Count);
            for (int i = 0; i < Results.Items.Count; i++)
            {
                int id = (int)Results.GetItemValue(i);
                // Unchecking 2 and 5 leaves 1, 3, 4 and 6 for the preview.
                if (id == 2 || id == 5)
                    Results.SetItemChecked(i, false);
            }
            Do("btnPreviewPrintSearchBibs_Click");

            frmDocs view = Views().Single();
            // The preview fills bibsDT with the checked references only and leaves dt unset.
            Assert.Null(view.dt);
            Assert.Equal(new[] { 1, 3, 4, 6 }, Ids(view.bibsDT.Rows.Cast<DataRow>().Select(r => r["ID"].ToString())));
            int seen = dialogs.Seen.Count;
            FormProRun.Call(view, "btnPrint_Click", view, EventArgs.Empty);
            // Printing asks for confirmation once before it prints.
            Assert.Equal(new[] { "Please confirm" }, dialogs.Seen.Skip(seen));
            string printed = Printed(view);
            Assert.Contains("Attendant care hours after spinal cord injury", printed);
            Assert.Contains("Family care for children with acquired brain injury", printed);
            Assert.Contains("Return to work after limb loss", printed);
            Assert.Contains("Implanted pumps for spasticity", printed);
            // The two unchecked titles must not be printed.
            Assert.DoesNotContain("Life expectancy after traumatic brain injury", printed);
            Assert.DoesNotContain("Choosing assistive technology", printed);

            Do("btnSearchBibCheckALL_Click");
            Assert.Equal("Select All", Get<Button>("btnSearchBibCheckALL").Text);
            Assert.Empty(Results.CheckedItems);
        }
    }
}
