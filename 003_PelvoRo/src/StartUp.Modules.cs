using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using PelvoRo.forms;
#region DevExpress

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

#endregion


namespace PelvoRo
{
  public partial class StartUp : XtraForm
  {
    #region Document Wizard

                /// <summary>
                /// Puts the wizard back on its welcome step with every choice cleared: the client's
                /// name and dates, the gender and age-range buttons and the category tree are built
                /// again from the cached data, and the remaining steps go back to their first
                /// option.
                /// </summary>
                private void LoadDocWizard()
                {
                  if (!moduleDataReady(ref bw_Docs, TableUpdateManager.CONST_TGROUP_DOCS)) return;
                  // The bibliography the document may carry is optional: its group is only asked for.
                  AccessTableVersionRequest(ref bw_Bibs, TableUpdateManager.CONST_TGROUP_BIBS);
                  CurrentModuleType = CommonData.CONST_MODULETYPE_DOCFORM;
                  _stateDRE = new string[2];
                  mtxFirstName.Text = string.Empty;
                  mtxLastName.Text = string.Empty;
                  dateTimePicker1.Value = DateTime.Today;
                  dateTimePicker2.Value = DateTime.Today;
                  loadGenderAgeChoices(tlpGender, tlpAgeRange);
                  loadCategoryTree(treeListDocWiz);
                  radioButton2.Checked = true;
                  rbPreExistNO.Checked = true;
                  rbBasicFormat.Checked = true;
                  _columnStyle = (int)ColumnStyles.Basic;
                  radioButton14.Checked = true;//no bibliography
                  wizButtonsVisState(true, true, true);
                  wizButtonsEnableState(false, true, true);
                }

                /// <summary>
                /// The welcome step (xtraTabWizStart) is not in xtabArray: Next from it opens step 0.
                /// Any other step is checked before the wizard moves on, and the last step has no
                /// Next.
                /// </summary>
                private void wizNextBtn_Click(object sender, EventArgs e)
                {
                  if (currentTab != xtraTabWizStart)
                  {
                    if (!wizLeaveStep((XtraTabPage)xtabArray[_currentTabIndex])) return;
                    if (_currentTabIndex >= xtabArray.Count - 1) return;
                    _currentTabIndex++;
                  }
                  else
                  {
                    _currentTabIndex = 0;
                  }
                  showWizStep();
                }
                /// <summary>
                /// Back keeps every choice; from step 0 it returns to the welcome step.
                /// </summary>
                private void wizBackBtn_Click(object sender, EventArgs e)
                {
                  if (currentTab == xtraTabWizStart) return;
                  if (_currentTabIndex == 0)
                  {
                    currentTab = xtraTabWizStart;
                    xtraTabFormContainer.SelectedTabPage = xtraTabWizStart;
                    wizButtonsEnableState(false, true, true);
                    return;
                  }
                  _currentTabIndex--;
                  showWizStep();
                }
                /// <summary>
                /// Cancel leaves the wizard for the welcome tab.
                /// </summary>
                private void wizEndBtn_Click(object sender, EventArgs e)
                {
                  wizButtonsAllOff();
                  currentTab = xtraTabWelcome;
                  _currentTabIndex = 0;
                  xtraTabFormContainer.SelectedTabPage = xtraTabWelcome;
                }
                /// <summary>
                /// Builds the document. With no rows LoadDocumentXRReport has already gone back to
                /// the welcome tab, so the wizard buttons are put away too.
                /// </summary>
                private void btnWizEndOK_Click(object sender, EventArgs e)
                {
                  LoadDocumentXRReport();
                  if (xtraTabFormContainer.SelectedTabPage == xtraTabWelcome)
                  {
                    wizButtonsAllOff();
                    currentTab = xtraTabWelcome;
                  }
                }
                private void showWizStep()
                {
                  currentTab = (XtraTabPage)xtabArray[_currentTabIndex];
                  xtraTabFormContainer.SelectedTabPage = currentTab;
                  wizButtonsVisState(true, true, true);
                  wizButtonsEnableState(true, _currentTabIndex < xtabArray.Count - 1, true);
                }
                /// <summary>
                /// Checks the step being left: age and gender need a choice each, and the category
                /// step at least one category. Leaving the form style step stores the column style.
                /// </summary>
                private bool wizLeaveStep(XtraTabPage step)
                {
                  if (step == xtraTabWizAgeGender && (_genderID == 0 || _AgeRangeFilterID == 0))
                  {
                    MessageBox.Show(this, "Please select the client's gender and age range.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                  }
                  if (step == xtraTabWizMcat)
                  {
                    setDocCategories(ref treeListDocWiz);
                    if (_DocChildCategories.Length == 0)
                    {
                      MessageBox.Show(this, "Please select at least one injury category.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                      return false;
                    }
                  }
                  if (step == xtraTabWizFormStyle)
                  {
                    if (rbCptFormat.Checked) _columnStyle = (int)ColumnStyles.CptCode;
                    else if (rbCostFormat.Checked) _columnStyle = (int)ColumnStyles.BasicPlus;
                    else _columnStyle = (int)ColumnStyles.Basic;
                  }
                  return true;
                }

                /// <summary>
                /// Reads the client's details and finds the child documents that fit the chosen
                /// categories, gender, age range and the document and provider type those
                /// categories offer.
                /// </summary>
                private void GetWizardDetails(out string fName, out string lName, out string dob, out string doi, out NameValueCollection nvcChildDocIDs, out string providerName)
                {
                  fName = mtxFirstName.Text.Trim();
                  lName = mtxLastName.Text.Trim();
                  dob = dateTimePicker1.Value.ToString("MMMM d, yyyy");
                  doi = dateTimePicker2.Value.ToString("MMMM d, yyyy");
                  setDocCategories(ref treeListDocWiz);
                  setDocFilters();
                  _companyName = DataCache.GetCompanyName();
                  // Only a registered licence carries the user's name.
                  providerName = (License.FirstName + " " + License.LastName).Trim();
                  nvcChildDocIDs = DataCache.GetDocIDs(_TypeFilterID, _DocChildCategories, _genderID, _AgeRangeFilterID, _providerTypeID);
                }

                /// <summary>
                /// The checked radioButton2..12 picks the intro paragraph with the same key (1..11)
                /// and its two replacement words.
                /// </summary>
                private void SetIntroParagraphRTF()
                {
                  RadioButton[] rbIntro = { radioButton2, radioButton3, radioButton4, radioButton5, radioButton6, radioButton7,
                                            radioButton8, radioButton9, radioButton10, radioButton11, radioButton12 };
                  _introPararaphKey = 0;
                  for (int i = 0; i < rbIntro.Length; i++)
                  {
                    if (rbIntro[i].Checked) _introPararaphKey = i + 1;
                  }
                  _introPararaphRTF = string.Empty;
                  _introPararaphS1 = string.Empty;
                  _introPararaphS2 = string.Empty;
                  foreach (IntroParagraphData ipd in arIntroParagraph)
                  {
                    if (ipd.Ikey == _introPararaphKey)
                    {
                      _introPararaphRTF = ipd.IntroData;
                      _introPararaphS1 = ipd.IntroReplace1;
                      _introPararaphS2 = ipd.IntroReplace2;
                    }
                  }
                }

                private string GetSpecialUpperParaGraph()
                {
                  if (rbPreExistYES.Checked)
                    return config.UPara0;
                  return string.Empty;
                }

                /// <summary>
                /// Names the bibliography groups GetProcessBibDataTable made (one per set of child
                /// categories shared by a reference) after their child categories, and adds the
                /// general group used for references of several master categories.
                /// </summary>
                private void processGroupedBibCats(ref NameValueCollection nvcChildCategories, ref DataTable dtMasterGroupCat, ref DataTable dtChildGroupCat)
                {
                  foreach (DataRow drGroup in dtMasterGroupCat.Rows)
                  {
                    ArrayList alNames = new ArrayList();
                    foreach (DataRow drChild in dtChildGroupCat.Rows)
                    {
                      if ((int)drChild["mgcID"] == (int)drGroup["ID"])
                        alNames.Add(nvcChildCategories[drChild["ChildCatID"].ToString()]);
                    }
                    nvcChildCategories.Set(drGroup["ID"].ToString(), string.Join(", ", (string[])alNames.ToArray(typeof(string))));
                  }
                  if (nvcChildCategories[CommonData.BIB_GENERAL_CHILD_INJURY_KEY] == null)
                    nvcChildCategories.Add(CommonData.BIB_GENERAL_CHILD_INJURY_KEY, CommonData.BIB_GENERAL_MASTER_INJURY_VALUE);
                }

                private void treeListDocWiz_MouseClick(object sender, MouseEventArgs e)
                {
                  toggleTreeNode(treeListDocWiz, e);
                }

    #endregion

    #region Categories and client choices

                /// <summary>
                /// A group's tables fetched in the background are written by the next request for
                /// the group, so each module asks for its group on entry. Until the group has
                /// local files, the user is sent back to the welcome tab to return shortly.
                /// </summary>
                private bool moduleDataReady(ref System.ComponentModel.BackgroundWorker bw, int groupID)
                {
                  if (AccessTableVersionRequest(ref bw, groupID)) return true;
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabWelcome;
                  MessageBox.Show(this, TableUpdateManager.NOTIFICATION_OVERWRITING_DATA, "Notice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  return false;
                }

                private int[] getMasterCatsFromTree(ref TreeList tl)
                {
                  CNOProcessCategories cats = new CNOProcessCategories(true, tlSelectedImage);
                  tl.NodesIterator.DoOperation(cats);
                  return cats.GetCategories();
                }
                private int[] getChildCatsFromTree(ref TreeList tl)
                {
                  CNOProcessCategories cats = new CNOProcessCategories(false, tlSelectedImage);
                  tl.NodesIterator.DoOperation(cats);
                  return cats.GetCategories();
                }

                /// <summary>
                /// One root node per master category and one node under it per child category. A
                /// master whose only child is "Default" stands for that child: its fldCID holds the
                /// child's id. Every node starts unselected.
                /// </summary>
                private void loadCategoryTree(TreeList tl)
                {
                  tl.ClearNodes();
                  NameValueCollection nvcMaster = DataCache.GetDocumentMasterCategories();
                  for (int i = 0; i < nvcMaster.Count; i++)
                  {
                    int masterID = int.Parse(nvcMaster.GetKey(i));
                    NameValueCollection nvcChild = DataCache.GetDocumentChildCategories(masterID);
                    int defaultChildID = 0;
                    for (int j = 0; j < nvcChild.Count; j++)
                    {
                      if (nvcChild.Get(j) == "Default") defaultChildID = int.Parse(nvcChild.GetKey(j));
                    }
                    TreeListNode master = tl.AppendNode(new object[] { nvcMaster.Get(i), masterID, 0, defaultChildID }, null);
                    setNodeUnselected(master);
                    for (int j = 0; j < nvcChild.Count; j++)
                    {
                      if (nvcChild.Get(j) == "Default") continue;
                      int childID = int.Parse(nvcChild.GetKey(j));
                      setNodeUnselected(tl.AppendNode(new object[] { nvcChild.Get(j), childID, masterID, childID }, master));
                    }
                  }
                  tl.ExpandAll();
                }
                private void setNodeUnselected(TreeListNode node)
                {
                  node.ImageIndex = tlUnSelectedImage;
                  node.SelectImageIndex = tlUnSelectedImage;
                }

                /// <summary>
                /// A click flips the node under the pointer. A master's children follow it, and a
                /// master shows selected while at least one of its children does.
                /// </summary>
                private void toggleTreeNode(TreeList tl, MouseEventArgs e)
                {
                  TreeListNode node = tl.CalcHitInfo(new Point(e.X, e.Y)).Node;
                  if (node == null) return;
                  tl.NodesIterator.DoOperation(new CNOprocessCheckedTreelist(node.Id, tlSelectedImage, tlUnSelectedImage));
                  foreach (TreeListNode child in node.Nodes)
                  {
                    tl.NodesIterator.DoOperation(new CNOprocessChildren(child.Id, tlSelectedImage, tlUnSelectedImage));
                  }
                  if (node.ParentNode != null)
                  {
                    CNOSetParentSelection parentSel = new CNOSetParentSelection((int)node[retainColumns.fldMID], tlSelectedImage);
                    tl.NodesIterator.DoOperation(parentSel);
                    tl.NodesIterator.DoOperation(new CNOSetParentSwitch(node.ParentNode.Id, parentSel.IsAtleastOneSelected ? tlSelectedImage : tlUnSelectedImage));
                  }
                }

                /// <summary>
                /// Takes the selected categories of a tree, with their names for the disability
                /// tokens: the masters for the main disability, the child categories (and masters
                /// that stand for their "Default" child) for the list of disabilities.
                /// </summary>
                private void setDocCategories(ref TreeList tl)
                {
                  _DocMasterCategories = getMasterCatsFromTree(ref tl);
                  _DocChildCategories = getChildCatsFromTree(ref tl);
                  ArrayList alMain = new ArrayList();
                  ArrayList alChild = new ArrayList();
                  foreach (TreeListNode master in tl.Nodes)
                  {
                    if (master.ImageIndex != tlSelectedImage) continue;
                    alMain.Add(master["Name"]);
                    if ((int)master[retainColumns.fldCID] > 0) alChild.Add(master["Name"]);
                    foreach (TreeListNode child in master.Nodes)
                    {
                      if (child.ImageIndex == tlSelectedImage) alChild.Add(child["Name"]);
                    }
                  }
                  _disMain = string.Join(", ", (string[])alMain.ToArray(typeof(string)));
                  _disChild = string.Join(", ", (string[])alChild.ToArray(typeof(string)));
                }

                /// <summary>
                /// The document type and provider type come from the first child document of the
                /// chosen categories that fits the client's gender and age range (a filter of 1
                /// fits both). With none, both stay 0 and no document is found.
                /// </summary>
                private void setDocFilters()
                {
                  _filterTable = DataCache.GetWizardFilterTable(_DocChildCategories);
                  _TypeFilterID = 0;
                  _providerTypeID = 0;
                  _providerType = string.Empty;
                  foreach (DataRow dr in _filterTable.Rows)
                  {
                    int genderFilter = (int)dr["GenderFilterID"];
                    int ageFilter = (int)dr["AgeRangeFilterID"];
                    if ((genderFilter == 1 || genderFilter == _genderID) && (ageFilter == 1 || ageFilter == _AgeRangeFilterID))
                    {
                      _TypeFilterID = (int)dr["DocTypeFilterID"];
                      _providerTypeID = (int)dr["ProviderFilterID"];
                      break;
                    }
                  }
                  foreach (DataRow dr in DataCache.GetWizardProviderTypes().Rows)
                  {
                    if ((int)dr["Value"] == _providerTypeID) _providerType = dr["Name"].ToString();
                  }
                }

                /// <summary>
                /// One radio button per gender and age range of the cached data; ID 1 means "both"
                /// on the documents and is no choice for a client. Nothing is chosen until the
                /// user clicks.
                /// </summary>
                private void loadGenderAgeChoices(TableLayoutPanel tlpGenders, TableLayoutPanel tlpAges)
                {
                  _gender = string.Empty;
                  _genderID = 0;
                  _ageRange = string.Empty;
                  _AgeRangeFilterID = 0;
                  loadTypeRadioButtons(tlpGenders, DataCache.GetWizardGenderTypes(), new EventHandler(rbGender_CheckedChanged));
                  loadTypeRadioButtons(tlpAges, DataCache.GetWizardAgeRanges(), new EventHandler(rbAgeRange_CheckedChanged));
                }
                private void loadTypeRadioButtons(TableLayoutPanel tlp, DataTable dtTypes, EventHandler checkedChanged)
                {
                  while (tlp.Controls.Count > 0) tlp.Controls[0].Dispose();
                  foreach (DataRow dr in dtTypes.Rows)
                  {
                    if ((int)dr["ID"] == 1) continue;
                    RadioButton rb = new RadioButton();
                    rb.Name = tlp.Name + dr["ID"].ToString();
                    rb.Text = dr["Name"].ToString();
                    rb.Tag = dr["ID"];
                    rb.AutoSize = true;
                    rb.CheckedChanged += checkedChanged;
                    tlp.Controls.Add(rb);
                  }
                }
                private void rbGender_CheckedChanged(object sender, EventArgs e)
                {
                  RadioButton rb = (RadioButton)sender;
                  if (!rb.Checked) return;
                  _gender = rb.Text;
                  _genderID = (int)rb.Tag;
                }
                private void rbAgeRange_CheckedChanged(object sender, EventArgs e)
                {
                  RadioButton rb = (RadioButton)sender;
                  if (!rb.Checked) return;
                  _ageRange = rb.Text;
                  _AgeRangeFilterID = (int)rb.Tag;
                }

    #endregion

    #region Bibliography Search

                /// <summary>
                /// Shows the search tab. With reset set, every criterion is built again or cleared:
                /// the category tree, one chkDS&lt;typeID&gt; box per reference type, the abstracts
                /// box (first control of tlpAbstracts), all ages, and the date filter off with the
                /// end date on today (bibSearchPubEndDate remembers that default).
                /// </summary>
                private void LoadBibSearchControls(bool reset)
                {
                  if (reset)
                  {
                    if (!moduleDataReady(ref bw_Bibs, TableUpdateManager.CONST_TGROUP_BIBS)) return;
                    txtSearch.Text = string.Empty;
                    loadCategoryTree(treeListSearchBibs);
                    for (int i = tlpBibTypesSearch.Controls.Count - 1; i >= 0; i--)
                    {
                      if (tlpBibTypesSearch.Controls[i].Name.StartsWith("chkDS")) tlpBibTypesSearch.Controls[i].Dispose();
                    }
                    NameValueCollection nvcTypes = DataCache.GetBibliographyTypes();
                    for (int i = 0; i < nvcTypes.Count; i++)
                    {
                      CheckBox chkType = new CheckBox();
                      chkType.Name = "chkDS" + nvcTypes.GetKey(i);
                      chkType.Text = nvcTypes.Get(i);
                      chkType.AutoSize = true;
                      tlpBibTypesSearch.Controls.Add(chkType);
                    }
                    CheckBox chkAbstracts = tlpAbstracts.Controls["chkShowAbstracts"] as CheckBox;
                    if (chkAbstracts == null)
                    {
                      chkAbstracts = new CheckBox();
                      chkAbstracts.Name = "chkShowAbstracts";
                      chkAbstracts.Text = "Show abstracts";
                      chkAbstracts.AutoSize = true;
                      tlpAbstracts.Controls.Add(chkAbstracts);
                      tlpAbstracts.Controls.SetChildIndex(chkAbstracts, 0);
                    }
                    chkAbstracts.Checked = false;
                    radioAllAges.Checked = true;
                    CheckBox[] cbOptions = { cbSearchFree, cbSearchReview, cbLifeExpectancy, cbAttendantCarePro, cbAttendantCareFamily,
                                             cbLongitudinalStudies, cbWorkEmployment, cbATandDME, cbImplantableMedicalDevices };
                    foreach (CheckBox cb in cbOptions) cb.Checked = false;
                    dePublisherDate_Start.Text = string.Empty;
                    dePublisherDate_End.DateTime = DateTime.Today;
                    bibSearchPubEndDate = dePublisherDate_End.Text;
                    cbPubDateSearch.Checked = false;
                    cbPubDateSearch_CheckedChanged(cbPubDateSearch, EventArgs.Empty);
                  }
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabSearchBibs;
                }

                private void treeListSearchBibs_MouseClick(object sender, MouseEventArgs e)
                {
                  toggleTreeNode(treeListSearchBibs, e);
                }

                private void cbPubDateSearch_CheckedChanged(object sender, EventArgs e)
                {
                  dePublisherDate_Start.Enabled = cbPubDateSearch.Checked;
                  dePublisherDate_End.Enabled = cbPubDateSearch.Checked;
                }

                /// <summary>
                /// Fills the results list from sbDT, every title checked or every title unchecked.
                /// </summary>
                private void initShortBibCheckboxes(bool isChecked)
                {
                  checkedListBoxControl1.Items.Clear();
                  foreach (DataRow dr in sbDT.Rows)
                  {
                    CheckState state = isChecked ? CheckState.Checked : CheckState.Unchecked;
                    checkedListBoxControl1.Items.Add(new CheckedListBoxItem(dr["ID"], dr["Name"].ToString(), state), isChecked);
                  }
                }

                /// <summary>
                /// _shortBibBtnMode 0 means the button offers "Select All", 1 "Deselect All".
                /// </summary>
                private void btnSearchBibCheckALL_Click(object sender, EventArgs e)
                {
                  _shortBibBtnMode = (_shortBibBtnMode == 0) ? 1 : 0;
                  initShortBibCheckboxes(_shortBibBtnMode == 1);
                  btnSearchBibCheckALL.Text = (_shortBibBtnMode == 1) ? "Deselect All" : "Select All";
                }

                private void btnSearchBack_Click(object sender, EventArgs e)
                {
                  LoadBibSearchControls(false);
                }

                private void btnBibSearchReset_Click(object sender, EventArgs e)
                {
                  LoadBibSearchControls(true);
                }

                /// <summary>
                /// Shows the checked references in a document view as a bibliography alone (no
                /// document rows), from where they are printed.
                /// </summary>
                private void btnPreviewPrintSearchBibs_Click(object sender, EventArgs e)
                {
                  _alShortSearchBib.Clear();
                  for (int i = 0; i < checkedListBoxControl1.Items.Count; i++)
                  {
                    if (checkedListBoxControl1.GetItemChecked(i))
                      _alShortSearchBib.Add((int)checkedListBoxControl1.GetItemValue(i));
                  }
                  if (_alShortSearchBib.Count == 0)
                  {
                    MessageBox.Show(this, "Please select at least one reference to print.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                  }
                  // The table is empty when the bibliography had not been synced yet at load.
                  if (dtcd.Rows.Count == 0) dtcd = DataCache.GetAllBibtoChildCategories();
                  DataTable dtMasterGroupCat = new DataTable();
                  DataTable dtChildGroupCat = new DataTable();
                  frmDocs bibView = new frmDocs();
                  bibView.evNotifyPrintForTrial += new EventHandler(docs_evNotifyPrintForTrial);
                  bibView.initMisc();
                  bibView.bibsDT = DataCache.GetProcessBibDataTable(ref _alShortSearchBib, ref dtcd, _showAbstracts,
                                                                    ref dtMasterGroupCat, ref dtChildGroupCat, ref _DocChildCategories);
                  NameValueCollection nvcChildCategories = DataCache.GetDocumentChildCategories();
                  processGroupedBibCats(ref nvcChildCategories, ref dtMasterGroupCat, ref dtChildGroupCat);
                  bibView.nvcChildCats = nvcChildCategories;
                  bibView.MasterCats = _DocMasterCategories;
                  bibView.MyCompanyName = DataCache.GetCompanyName();
                  bibView.StartPosition = FormStartPosition.CenterScreen;
                  bibView.runReport();
                  bibView.ActivateToFront();
                  bibView.Show();
                }

    #endregion

    #region Checklist

                /// <summary>
                /// Opens the checklist tab with its choices cleared and built from the cached data.
                /// </summary>
                private void pnlChecklistBTN_Click(object sender, EventArgs e)
                {
                  if (!(navItemDocWizard.Visible && navItemDocWizard.Enabled)) return;
                  if (!moduleDataReady(ref bw_Docs, TableUpdateManager.CONST_TGROUP_DOCS)) return;
                  wizButtonsAllOff();
                  CurrentModuleType = CommonData.CONST_MODULETYPE_CHECKLIST;
                  loadGenderAgeChoices(tlpCheckList_Gender, tlpCheckList_AgeCat);
                  loadCategoryTree(treeListCheckList);
                  rtbCheckList.Text = string.Empty;
                  xtraTabFormContainer.SelectedTabPage = xtraTabCheckListWiz;
                }

                private void treeListCheckList_MouseClick(object sender, MouseEventArgs e)
                {
                  toggleTreeNode(treeListCheckList, e);
                }

                /// <summary>
                /// Builds the checklist rows for the chosen gender, age range and injury categories
                /// and shows them in the document view's checklist mode. The injury line under the
                /// title is the typed injury text, or the chosen categories' names.
                /// </summary>
                private void lblCreateCheckList_Click(object sender, EventArgs e)
                {
                  setDocCategories(ref treeListCheckList);
                  if (_genderID == 0 || _AgeRangeFilterID == 0 || _DocChildCategories.Length == 0)
                  {
                    MessageBox.Show(this, "Please select a gender, an age range and at least one injury category.", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                  }
                  setDocFilters();
                  _companyName = DataCache.GetCompanyName();
                  string providerName = (License.FirstName + " " + License.LastName).Trim();
                  string[] stateDRE = { string.Empty, string.Empty };
                  NameValueCollection nvcDocIDs = DataCache.GetDocIDs(_TypeFilterID, _DocChildCategories, _genderID, _AgeRangeFilterID, _providerTypeID);
                  DataTable dtCheckList = DataCache.BuildDocDT(nvcDocIDs, _TypeFilterID, _DocChildCategories, string.Empty, _gender, _ageRange, string.Empty, _providerType,
                                                               _disMain, _disChild, string.Empty, string.Empty, stateDRE, providerName, string.Empty, string.Empty,
                                                               (int)ColumnStyles.CheckList, true);
                  if (dtCheckList.Rows.Count == 0)
                  {
                    MessageBox.Show(this, "Your checklist filter produced 0 results. Please try a different combination.");
                    return;
                  }
                  NameValueCollection nvcForm = DataCache.GetWizardMDHeaderFooter((int)dtCheckList.Rows[0]["mDocID"]);
                  nvcForm["header"] = DataCache.PerformDRE(nvcForm["header"], string.Empty, _gender, _ageRange, string.Empty, _providerType, _disMain, _disChild, string.Empty, string.Empty, stateDRE, providerName, _companyName, "", "");
                  nvcForm["footer"] = DataCache.PerformDRE(nvcForm["footer"], string.Empty, _gender, _ageRange, string.Empty, _providerType, _disMain, _disChild, string.Empty, string.Empty, stateDRE, providerName, _companyName, "", "");
                  // A checklist has no client, so only the title line of the header is kept.
                  using (RichTextBox rtbHeader = new RichTextBox())
                  {
                    rtbHeader.Rtf = nvcForm["header"];
                    nvcForm["header"] = rtbHeader.Text.Trim().Split('\n')[0].Trim();
                  }
                  nvcForm["subInjuryHeader"] = (rtbCheckList.Text.Trim().Length > 0) ? rtbCheckList.Text.Trim() : _disChild;

                  frmDocs checkListView = new frmDocs();
                  checkListView.evNotifyPrintForTrial += new EventHandler(docs_evNotifyPrintForTrial);
                  checkListView.initMisc();
                  checkListView.IsCheckList = true;
                  checkListView.MyCompanyName = _companyName;
                  checkListView.StartPosition = FormStartPosition.CenterScreen;
                  checkListView.dt = dtCheckList;
                  checkListView.headerAndFooter = nvcForm;
                  checkListView.setPersonalInfo(_providerType, string.Empty, string.Empty, providerName);
                  checkListView.setOriginalDt();
                  checkListView.runReport();
                  checkListView.ActivateToFront();
                  checkListView.Show();
                }

    #endregion
  }
}
