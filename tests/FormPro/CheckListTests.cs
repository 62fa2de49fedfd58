using System;
using System.Linq;
using DevExpress.XtraTab;
using PelvoRo;
using PelvoRo.forms;
using Xunit;

namespace Tests.FormPro
{
    /// <summary>
    /// The checklist job on the stand-in's data: Paraplegia's document has the lines "Physiatry",
    /// "Physical therapy" and "Occupational therapy", an instructions line and a review line that
    /// is hidden from checklists.
    /// </summary>
    public class CheckListTests : StartUpJob
    {
        [Fact]
        public void TheChecklistCarriesTheInstructionsAndOnlyTheLinesNotHiddenFromChecklists()
        {
            Do("pnlChecklistBTN_Click");
            Assert.Same(Get<XtraTabPage>("xtraTabCheckListWiz"), Tab);
            Assert.Equal(CommonData.CONST_MODULETYPE_CHECKLIST, form.CurrentModuleType);
            Radio("tlpCheckList_Gender", "Male").Checked = true;
            Radio("tlpCheckList_AgeCat", "Adult").Checked = true;
            Pick("treeListCheckList", "Paraplegia");
            Do("lblCreateCheckList_Click");

            frmDocs view = Views().Single();
            Assert.True(view.IsCheckList);
            Assert.Equal("Life Care Plan", view.headerAndFooter["header"]);
            Assert.Equal("Paraplegia", view.headerAndFooter["subInjuryHeader"]);
            string printed = Printed(view);
            Assert.Contains("Listed below are treatment and service options for an Adult Male diagnosed with the condition(s) named above.", printed);
            Assert.Contains("Physiatry", printed);
            Assert.Contains("Occupational therapy", printed);
            Assert.DoesNotContain("plan reviewed each year", printed);
        }
    }
}
