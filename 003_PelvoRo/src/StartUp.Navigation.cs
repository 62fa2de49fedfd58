/*
 * Decides what the main window lets the user do from the saved licence, then routes navigation
 * clicks to the tab pages of xtraTabFormContainer and runs the bibliography search and the
 * document build behind them. VerifyLicenseState reads the saved licence into License and picks
 * one of the setUser methods. Each of those writes the welcome texts and gates the nav items
 * through setNavEnabled and setNavVisibility. GetRegFormData may then show the registration form,
 * whose events call back into the same methods, and state or trial-count changes are written back
 * through DataCache.SaveLocalLicenseData. Document prints raise docs_evNotifyPrintForTrial, which
 * counts trial uses and can re-run the licence check, while StartUp_FormClosing saves settings and
 * holds the exit back while background workers run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using PelvoRo.forms;
using TALDANEX.TALDANEXClientControls;
#region DevExpress

using DevExpress.XtraEditors.Mask;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;

#endregion


namespace PelvoRo
{
  public partial class StartUp : XtraForm
  {
    #region Methods: Private

        /// <summary>
        /// Puts one help picture into each listed panel, with the user-guide page and anchor for
        /// that panel as the string argument. One helpClick subscription serves all of them, so
        /// helpSystem_helpClick_File tells the pictures apart only by the sender it receives.
        /// </summary>
        private void initHelpInstances()
        {
          helpSystem = new AssignHelp();
          helpSystem.helpClick += new EventHandler(helpSystem_helpClick_File);
          gbKeyWord.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#use_reference"));
          panelControl7.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#form_creation_wiz"));
          panelControl2.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#identify_client_injury"));
          panelControl20.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#legal_standard"));
          panelControl5.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#pre_exist_injury"));
          panelControl12.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#form_style"));
          pcCheckList1.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#easy_checklist_creation"));
          pnlSearchTipsbottom.Controls.Add(helpSystem.GetHelpDocPicBox("Help_Page_UserGuide.html#search_tips", Properties.Resources.HELP_2_SEARCH_TIPS));
        }
         
        #region Tab Navigation

        #region Navigation Controls

    #region Init

    #region Misc.

                /// <summary>
                /// Loads the saved licence, then branches on License.UserState. The state compared
                /// with 1 is checked against its expiry. State 0 is checked against both the
                /// five-use limit and the trial period. Stored TrialExpired, Unknown and Expired
                /// states go straight to their setUser methods, and a state matching none of these
                /// sets no nav items here. GetRegFormData runs at the end whichever branch was
                /// taken, so the registration form and news can appear on each check, including the
                /// one docs_evNotifyPrintForTrial triggers.
                /// </summary>
                private void VerifyLicenseState(object sender, EventArgs e)
                {//call after this.Show()

                  //get the local License info
                  GetLocalLicenseData();

                  //calculate

                  if (License.UserState == 1)
                  {//user is active
                    // Besides its result, IsBeforeExpiredTime stores the days left in
                    // License.DaysLeft; the period it measures is picked from the state passed in.
                    if (IsBeforeExpiredTime(License.StartDate, 365, License.UserState) == false)
                    {//registration has expired
                      setUserExpiredActive();
                    }
                    else
                    {//registration is valid and still active
                      License.ProductState = "Activated";
                      // The server copy replaces License.StartDate and the name fields only after
                      // the expiry check above, which used the locally saved StartDate.
                      SetServerRegToLicense();
                      setUserActivated();
                    }
                  }
                  else if (License.UserState == 0)
                  {//user is trial
                    // Either limit ends the trial: five or more generated documents, or less than
                    // one day left by IsBeforeExpiredTime. NumTrials 5 expires the trial whatever
                    // the date, while NumTrials 4 leaves the decision to the date check.
                    if ((License.NumTrials >= 5) || (IsBeforeExpiredTime(License.StartDate, 30, License.UserState) == false))
                    {//user has expired the trial
                      License.ProductState = "Expired Trial";
                      License.UserState = (int)EU.C.UserStates.TrialExpired;
                      // The TrialExpired state is saved at once, so the next start takes the
                      // TrialExpired branch below without checking the date again.
                      DataCache.SaveLocalLicenseData(License.RegCode, License.StartDate, License.UserState, License.NumTrials, Application.ProductVersion);
                      setUserExpiredTrial();
                    }
                    else
                    {//user is still within the trial period
                      setUserTrial();
                    }
                  }
                  else if (License.UserState == (int)EU.C.UserStates.TrialExpired)
                  {//user is trial and expired
                    setUserExpiredTrial();                    
                  }
                  else if (License.UserState == (int)EU.C.UserStates.Unknown)
                  {//unknown 
                    setUserUnknown();
                  }
                  else if (License.UserState == (int)EU.C.UserStates.Expired)
                  {
                    // A stored Expired state is shown again, and setUserExpiredActive saves the
                    // licence once more.
                    setUserExpiredActive();
                  }
                  //prompt the user in case they are trying to register or upgrade
                  GetRegFormData();
                }

                /// <summary>
                /// Offers the registration form only to the Unregistered, TrialExpired, Expired and
                /// Unknown states, sets it up per state and shows it modally. The activate, trial
                /// and cancel handlers attached here are how its choices reach this window. News
                /// follows unless the dialog returned Cancel.
                /// </summary>
                private void GetRegFormData()
                {//just for vanity; might not use
                  // None stays when the form is not shown, so users who never see it still pass
                  // the news check below.
                  DialogResult reg = DialogResult.None;
                  if (License.UserState == (int)EU.C.UserStates.Unregistered
                      || License.UserState == (int)EU.C.UserStates.TrialExpired
                      || License.UserState == (int)EU.C.UserStates.Expired
                      || License.UserState == (int)EU.C.UserStates.Unknown)
                  {//if user is unreg (as opposed to refund, we want to give option to register
                    //Intialize Form Events and load them up
                    frmReg = new frmRegistration();
                    frmReg.ActivateEvent += new System.EventHandler(this.frmReg_Activate);
                    frmReg.CancelEvent += new System.EventHandler(this.frmReg_CancelEvent);
                    frmReg.TrialEvent += new System.EventHandler(this.frmReg_Trial);
                    switch (License.UserState)
                    {
                      case (int)EU.C.UserStates.Unknown:
                        frmReg.trialSwitch(true, false, 0);
                        break;
                      case (int)EU.C.UserStates.Unregistered:
                        // With NumTrials 5 or more, both flags are false and no days are passed.
                        // Below that, License.DaysLeft is passed as IsBeforeExpiredTime last set
                        // it, for example 12 when the end is twelve days away.
                        if (License.NumTrials >= 5) frmReg.trialSwitch(false, false, 0);
                        else
                        {
                          frmReg.trialSwitch(true, true, License.DaysLeft);
                        }//
                        break;
                      case (int)EU.C.UserStates.TrialExpired:
                        frmReg.expireFormPro(true);
                        break;
                      case (int)EU.C.UserStates.Expired:
                        frmReg.expireFormPro(false);  
                        break;
                    }
                    reg = frmReg.ShowDialog();
                  }//end user state check
                  if (reg != DialogResult.Cancel)
                  {//get news
                     frmNews news = new frmNews();
                     if (news.HasArticles)
                    {
                      news.ShowDialog(this); 
                    }
                  }
                }
                /// <summary>
                /// Marks the exit as coming from the registration form, so StartUp_FormClosing
                /// skips its exit question, then closes the main window.
                /// </summary>
                private void frmReg_CancelEvent(object sender, EventArgs e)
                {
                  userRegCancel = true;
                  this.Close();
                }
                /// <summary>
                /// Checks the typed code through GetServerRegData and shows the new state on this
                /// window. A refused code leaves the state as it was.
                /// </summary>
                private void frmReg_Activate(object sender, EventArgs e)
                {
                  // Comparing against this saved state is how a refused code, which changes
                  // nothing, is told apart from a valid but expired one.
                  int oldState = License.UserState;
                  GetServerRegData();
                  if (frmReg.IsActive)
                  {//registration is valid and still active
                    setUserActivated();
                  }
                  else if (License.UserState != oldState)
                  {//the code is valid but its licence has expired
                    // Reached when GetServerRegData moved the state to Expired;
                    // setUserExpiredActive sets it again and saves it.
                    setUserExpiredActive();
                  }
                }
                /// <summary>
                /// A new install (Unknown) starts its trial today and is saved as Unregistered. A
                /// trial already under way keeps its StartDate and document count.
                /// </summary>
                private void frmReg_Trial(object sender, EventArgs e)
                {
                  if (License.UserState == (int)EU.C.UserStates.Unknown)
                  {
                    License.UserState = (int)EU.C.UserStates.Unregistered;
                    License.StartDate = DateTime.Today;
                    DataCache.SaveLocalLicenseData(License.RegCode, License.StartDate, License.UserState, License.NumTrials, Application.ProductVersion);
                  }
                  // The trial view is shown whatever the state is; only an Unknown state is
                  // changed and saved first.
                  setUserTrial();
                }
                /// <summary>
                /// Copies RegCode, UserState, StartDate and NumTrials from the saved licence hash
                /// into License. A missing key throws NullReferenceException on ToString, and text
                /// that does not parse throws FormatException; neither is caught here. DaysLeft,
                /// ProductState and the name fields are not read from the hash.
                /// </summary>
                private void GetLocalLicenseData()
                {//hold instance data in License Class
                  Hashtable htLicense = DataCache.GetLocalLicenseHash();
                  License.RegCode = htLicense["RegCode"].ToString();
                  License.UserState = int.Parse(htLicense["UserState"].ToString());
                  // DateTime.Parse reads the text under the current culture, so the saved date
                  // must be in a form that culture accepts.
                  License.StartDate = DateTime.Parse(htLicense["StartDate"].ToString());
                  License.NumTrials = int.Parse(htLicense["NumTrials"].ToString());
                }
                /// <summary>
                /// Returns whether at least one whole day remains before StartDate plus a period,
                /// and records that day count in License.DaysLeft. The period is picked by
                /// UserState: 365 days for Activated or Expired, 30 days for any other state.
                /// </summary>
                public bool IsBeforeExpiredTime(DateTime _startTime, double DaysToAdd, int UserState)
                {//checks to see if we are before the allotted day                  
                  double daysLeft;
                  if (UserState == (int)EU.C.UserStates.Activated
                    || UserState == (int)EU.C.UserStates.Expired)
                  {//1 year less a day
                    daysLeft = 365;
                  }
                  else
                  {//trial user
                    daysLeft = 30;
                  }
                  DateTime ExpiredDate = _startTime.AddDays(daysLeft);
                  // Subtracting today's date, not the current time, counts whole days. With
                  // StartDate 25 days ago and a 30-day period the end is 5 days ahead, ts.Days is
                  // 5 and the result is true; with StartDate 30 days ago it is 0 and the result is
                  // false. A StartDate that carries a time of day leaves a fraction that ts.Days
                  // drops.
                  TimeSpan ts = ExpiredDate.Subtract(DateTime.Now.Date); 
                  int DaysLeft = ts.Days;

                  // After the end this is negative, for example -3 three days past it, and it is
                  // stored as is.
                  License.DaysLeft = DaysLeft;
                  if (DaysLeft < 1)
                  {//no time left
                      return false;
                  }
                  else
                  {//time left
                      return true;
                  }
                }                

                /// <summary>
                /// Validates frmReg.RegCode through DataCache. On success the server's StartDate
                /// replaces License.StartDate before the 365-day check, so expiry is measured from
                /// the server's date. A valid code ends as Activated, or as Expired with a warning,
                /// and both outcomes are saved. An invalid code shows a message and leaves License
                /// unchanged.
                /// </summary>
                private void GetServerRegData()
                {
                  if (DataCache.ValidateAndPullServerRegData(frmReg.RegCode))
                  {
                    SetServerRegToLicense();
                    License.ProductState = "Activated";
                    // Activated is set before the check so that IsBeforeExpiredTime picks the
                    // 365-day period.
                    License.UserState = (int)EU.C.UserStates.Activated;
                    if (IsBeforeExpiredTime(License.StartDate, 365, License.UserState) == false)
                    {//registration has expired
                      License.ProductState = "Expired";
                      License.UserState = (int)EU.C.UserStates.Expired;                      
                      MessageBox.Show(@"Your license for FormPro has expired. Please acquire a new registration code through our website.", "Expired license", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {//registration is valid and still active
                      // Only an accepted, unexpired code is copied into License.RegCode, so the
                      // expired path saves the previous RegCode below. IsActive tells
                      // frmReg_Activate to show the activated view.
                      License.RegCode = frmReg.RegCode;
                      frmReg.IsActive = true; 
                      MessageBox.Show("Thank you for registering FormPro", "Information",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    DataCache.SaveLocalLicenseData(License.RegCode, License.StartDate, License.UserState, License.NumTrials, Application.ProductVersion);
                  }//end if valid
                  else
                  {
                    MessageBox.Show("You have entered an invalid registration code. \n Please try again.",
                   "Invalid Registration Code",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
                  }
                }
                /// <summary>
                /// Copies StartDate and the first, last and company names from the cached server
                /// licence into License. A missing key throws, and the date is parsed under the
                /// current culture.
                /// </summary>
                private void SetServerRegToLicense()
                {
                  //get from cache
                  Hashtable ht = DataCache.GetServerLicenseHash();
                  //set License
                  License.StartDate = DateTime.Parse(ht["StartDate"].ToString());
                  License.FirstName = ht["firstName"].ToString();
                  License.LastName = ht["lastName"].ToString();
                  License.CompanyName = (ht["companyName"].ToString());
                }

                /// <summary>
                /// Shows and enables the impersonation label and dropdown, and shows the
                /// company-override controls, when _isInImpersonationMode is set; otherwise hides
                /// them all. The three override controls change only Visible here, so their Enabled
                /// state stays as it was set elsewhere.
                /// </summary>
                private void initImpersonationMode()
                {
                  if (_isInImpersonationMode)
                  {                    
                    lblImpersonateUserTxt.Visible = true;
                    lblImpersonateUserTxt.Enabled = true;
                    impersonateDDL.Visible = true;
                    impersonateDDL.Enabled = true;
                    lblCompanyOverride.Visible = true;
                    chkCompanyOverride.Visible = true;
                    txtCompanyOverride.Visible = true;
                  }
                  else
                  {                   
                    lblImpersonateUserTxt.Visible = false;
                    lblImpersonateUserTxt.Enabled = false;
                    impersonateDDL.Visible = false;
                    impersonateDDL.Enabled = false;
                    lblCompanyOverride.Visible = false;
                    chkCompanyOverride.Visible = false;
                    txtCompanyOverride.Visible = false;
                  }
                }
                /// <summary>
                /// Fills the welcome texts with fixed test wording and enables only the licence
                /// item, with Feedback and License visible. Like setUserActivated, it leaves
                /// License.ProductState untouched.
                /// </summary>
                private void setUserTest()
                {
                  this.gbWelcomeReg.Text = "Licensed To:  TEST" + Application.CompanyName;
                  this.lblWelcomeRegTitle.Text = _licLevel + " Edition"; 
                  this.lblWelcomeReg.Text = " TEST TEST";

                  setNavEnabled(false, false, false, false, true, false);
                  setNavVisibility(false, false, false, true, true, false);
                }
                /// <summary>
                /// All nav items are enabled and visible except Buy, which is hidden and disabled.
                /// </summary>
                private void setUserActivated()
                {
                  this.gbWelcomeReg.Text = "Licensed To:  " + Application.CompanyName;
                  this.lblWelcomeRegTitle.Text = _licLevel + " Edition"; 
                  this.lblWelcomeReg.Text = "";

                  setNavEnabled(true, true, true, true, true, false);
                  setNavVisibility(true, true, true, true, true, false);
                }
                /// <summary>
                /// Sets ProductState to Trial and shows the use count against the limit of five.
                /// Update is the only disabled item, and every item, Buy included, stays visible.
                /// </summary>
                private void setUserTrial()
                {
                  License.ProductState = "Trial";
                  this.gbWelcomeReg.Text = "Licensed To:  Unregistered Trial";
                  this.lblWelcomeRegTitle.Text = "FormPro Trial";
                  this.lblWelcomeReg.Text = "Thank you for trying FormPro.";
                  // _timesRun is shown as the count of generated forms: the trial's document count,
                  // License.NumTrials, which also enforces the limit.
                  _timesRun = License.NumTrials.ToString();
                  // With NumTrials 3 the text reads "You have generated 3/5 forms." followed by
                  // the limit notice.
                  this.lblWelcomeReg.Text += "  You have generated " + _timesRun + "/5 forms.  After you generate five forms, the trial will expire.";
                  
                  
                  setNavEnabled(true, true, false, true, true, true);
                  setNavVisibility(true, true, true, true, true, true);
                }
                /// <summary>
                /// Uses the same nav layout as the trial, all items visible and only Update
                /// disabled, so Buy and the licence page stay usable. The state is not saved here.
                /// </summary>
                private void setUserExpiredTrial()
                {
                  License.ProductState = "Expired Trial";
                  this.gbWelcomeReg.Text = "Licensed To:  Expired Trial";
                  this.lblWelcomeRegTitle.Text = "FormPro Expired Trial";
                  this.lblWelcomeReg.Text = "Thank you for trying FormPro.  This trial copy has expired.  To continue using FormPro™, please click \"Buy Now\" on the menu to the left.";
                                    
                  
                  
                  setNavEnabled(true, true, false, true, true, true);
                  setNavVisibility(true, true, true, true, true, true);
                }
                /// <summary>
                /// Sets both ProductState and the Expired state and saves them, so callers need not
                /// save. The nav layout matches the trial one.
                /// </summary>
                private void setUserExpiredActive()
                {
                  License.ProductState = "Expired";
                  License.UserState = (int)EU.C.UserStates.Expired;
                  DataCache.SaveLocalLicenseData(License.RegCode, License.StartDate, License.UserState, License.NumTrials, Application.ProductVersion);
                  this.gbWelcomeReg.Text = "Licensed To:  Expired User";
                  this.lblWelcomeRegTitle.Text = "FormPro Active Expired";
                  this.lblWelcomeReg.Text = "Thank you for using FormPro.  This version has expired.  To continue using FormPro™, please acquire a new registration code on our website.";

                  setNavEnabled(true, true, false, true, true, true);
                  setNavVisibility(true, true, true, true, true, true);
                }
                /// <summary>
                /// Every item stays visible but none is enabled, so nothing on the nav bar can be
                /// clicked. The Unknown state is not saved here.
                /// </summary>
                private void setUserUnknown()
                {
                  License.ProductState = "Unknown";
                  this.gbWelcomeReg.Text = "Licensed To:  (unknown)";
                  this.lblWelcomeRegTitle.Text = "FormPro Trial Error";
                  this.lblWelcomeReg.Text = "There was an error retrieving license information.  Because this product has not been activated yet, most functionality will be disabled.  To try again, please restart the application, and verify you have a working internet connection";

                  setNavEnabled(false, false, false, false, false, false);
                  setNavVisibility(true, true, true, true, true, true);
                }

                /// <summary>
                /// Inside this method and setNavEnabled the parameter License hides the License
                /// class, so License here is the bool for navBarLicense. pnlResearchRefsBTN follows
                /// the search item's visibility, not its enabled flag, and its click handler checks
                /// both.
                /// </summary>
                private void setNavVisibility(bool DocWiz, bool SearchBibs, bool Update, bool Feedback, bool License, bool Buy)
                {
                  this.navItemDocWizard.Visible = DocWiz;
                  this.navItemSearchBibs.Visible = SearchBibs;
                  this.navItemUpdate.Visible = Update;
                  this.navItemFeedback.Visible = Feedback;
                  this.navBarLicense.Visible = License;
                  this.navItemBuy.Visible = Buy;
                  this.pnlResearchRefsBTN.Enabled = SearchBibs;
                }
                private void setNavEnabled(bool DocWiz, bool SearchBibs, bool Update, bool Feedback, bool License, bool Buy)
                {
                  this.navItemDocWizard.Enabled = DocWiz;
                  this.navItemSearchBibs.Enabled = SearchBibs;
                  this.navItemUpdate.Enabled = Update;
                  this.navItemFeedback.Enabled = Feedback;
                  this.navBarLicense.Enabled = License;
                  this.navItemBuy.Enabled = Buy;
                }
                private void initMiscSettings()
                {
                  initIntroParaData();
                }
                /// <summary>
                /// Loads the eleven legal-standard paragraphs, the RTF user settings IPara1 to
                /// IPara11, into arIntroParagraph with keys 1 to 11. Each paragraph sets its two key
                /// words in italics (for example "Likely" and "Unlikely"), and those are its
                /// replacement words.
                /// </summary>
                private void initIntroParaData()
                {
                  // Clearing first lets a repeat call reload the settings without keeping older
                  // entries.
                  arIntroParagraph.Clear();
                  for (int i = 1; i <= 11; i++)
                  {
                    string rtf = config["IPara" + i.ToString()].ToString();
                    // An italic run starts at \i (not \i0), may carry more control words, and ends at \i0.
                    System.Text.RegularExpressions.MatchCollection italics = System.Text.RegularExpressions.Regex.Matches(rtf, @"\\i(?![a-z0-9])(?:\\[a-z]+-?\d*)*\s?([^\\{}]+?)\s*\\i0");
                    // Only the first two matches, in document order, are used; a third run is
                    // ignored, and fewer than two makes the indexer throw
                    // ArgumentOutOfRangeException. A lookahead stops \i0 or a longer word such as
                    // \info from starting a run. The lazy group takes text free of backslashes and
                    // braces, with trailing spaces dropped, so \i\f1 Word \i0 yields Word. A run
                    // whose text holds a brace or escape does not match at all.
                    arIntroParagraph.Add(new IntroParagraphData(i, rtf, italics[0].Groups[1].Value, italics[1].Groups[1].Value));
                  }
                }
                /// <summary>
                /// Fixes the wizard page order that _currentTabIndex indexes: 0 is
                /// xtraTabWizAgeGender and 5 is xtraTabWizEnd, so inserting a page shifts every
                /// later index.
                /// </summary>
                private void setTabArray()
                {
                  xtabArray.Add(xtraTabWizAgeGender);
                  xtabArray.Add(xtraTabWizMcat);
                  xtabArray.Add(xtraTabWizIntroPara);
                  xtabArray.Add(xtraTabWizExistingInjury);
                  xtabArray.Add(xtraTabWizFormStyle);
                  xtabArray.Add(xtraTabWizEnd);
                  _currentTabIndex = 0;
                }

                #endregion
    #endregion

    #region Events

                /// <summary>
                /// Shows the settings page with the unsaved label matching _needsSave, which the
                /// auto-update check box sets and Save clears.
                /// </summary>
                private void navItemUpdate_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabUpdates;
                  if (_needsSave)
                  {
                    this.lblSettingsUnsaved.Visible = true;
                  }
                  else
                  {
                    this.lblSettingsUnsaved.Visible = false;
                  }
                }
                /// <summary>
                /// Starts the wizard at its first page and index 0; unlike most nav handlers here,
                /// it does not call wizButtonsAllOff.
                /// </summary>
                private void navItemDocWizard_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  xtraTabFormContainer.SelectedTabPage = xtraTabWizStart;
                  currentTab = xtraTabWizStart;
                  _currentTabIndex = 0;
                  LoadDocWizard();//this clears but doesn't freeze page
                 
                }
                private void navItemSearchBibs_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  LoadBibSearchControls(true);
                }
                /// <summary>
                /// Opens the register form modally; nothing it returns is read here.
                /// </summary>
                private void navItemRegister_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  wizButtonsAllOff();

                    TALDANEX.TALDANEXClient.TALDANEXForms.RegisterForm RegForm = new TALDANEX.TALDANEXClient.TALDANEXForms.RegisterForm();
                    RegForm.StartPosition = FormStartPosition.CenterParent;
                    RegForm.ShowDialog();
                }
                private void navItemBuy_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabBuyNow;
                }
                private void navItemFeedback_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabFeedBack;
                }
                private void navItemWelcome_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabWelcome;
                }                
                private void navBarLicense_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabLicense;
                }
                private void navItemExit_OnLinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
                {                 
                  Application.Exit();
                }
                /// <summary>
                /// The panel buttons beside the nav bar do what the nav items of the same names do.
                /// A licence-dependent button passes only while its nav item is visible and
                /// enabled, so setNavVisibility and setNavEnabled gate both alike.
                /// </summary>
                private void pnlHomeBTN_Click(object sender, EventArgs e)
                {
                  // Passing null event args works because the nav handlers do not read e.
                  navItemWelcome_OnLinkClicked(sender, null);
                }
                private void pnlCreateFormBTN_Click(object sender, EventArgs e)
                {
                  if (navItemDocWizard.Visible && navItemDocWizard.Enabled)
                    navItemDocWizard_OnLinkClicked(sender, null);
                }
                private void pnlResearchRefsBTN_Click(object sender, EventArgs e)
                {
                  if (navItemSearchBibs.Visible && navItemSearchBibs.Enabled)
                    navItemSearchBibs_OnLinkClicked(sender, null);
                }
                /// <summary>
                /// Help and Exit are not gated by licence state; Help opens the user guide's main
                /// page rather than an anchor.
                /// </summary>
                private void pnlHelpBTN_Click(object sender, EventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabHelpPage;
                  webBrowser3.Navigate(_htmlFilePath + AssignHelp.USERGUIDE_MAIN_HTML);
                }
                private void pnlFeedbackBTN_Click(object sender, EventArgs e)
                {
                  if (navItemFeedback.Visible && navItemFeedback.Enabled)
                    navItemFeedback_OnLinkClicked(sender, null);
                }
                private void pnlExitBTN_Click(object sender, EventArgs e)
                {
                  navItemExit_OnLinkClicked(sender, null);
                }
                /// <summary>
                /// Opens the page of the clicked help picture in the help tab. The sender is the
                /// PictureBox, whose Tag is the page and anchor (for example
                /// "Help_Page_UserGuide.html#search_tips"); AssignHelp passes null event args.
                /// </summary>
                private void helpSystem_helpClick_File(object sender, EventArgs e)
                {
                  wizButtonsAllOff();
                  xtraTabFormContainer.SelectedTabPage = xtraTabHelpPage;
                  webBrowser3.Navigate(_htmlFilePath + ((PictureBox)sender).Tag.ToString());
                }
                /// <summary>
                /// Only the auto-update choice is copied into config before saving; the flag and
                /// label are then cleared, so the settings page shows nothing pending.
                /// </summary>
                private void sbtnSaveSettings_OnClick(object sender, EventArgs e)
                {
                  config.AutoUpdate = chkeAutoUpdate.Checked;
                  config.Save();
                  _needsSave = false;
                  this.lblSettingsUnsaved.Visible = false;
                }
                private void sbtnDefaults_OnClick(object sender, EventArgs e)
                {
                  // Only the check box changes here; the value reaches config only when Save is
                  // clicked.
                  chkeAutoUpdate.Checked = true;
                }
                private void chkeAutoUpdate_OnCheckStateChanged(object sender, EventArgs e)
                {
                  _needsSave = true;
                  this.lblSettingsUnsaved.Visible = true;
                }

                /// <summary>
                /// Gathers the filters from the search panel and asks DataCache.GetBibNVSearch for
                /// matching titles. A hit fills sbDT with ID and Name rows and switches to the
                /// short results page. No hit shows a message once the splash and wait cursor have
                /// been cleared. An empty search text is passed on as is.
                /// </summary>
                private void btnSearch_Click(object sender, EventArgs e)
                {
                  string searchExpression = txtSearch.Text.Trim();
                  bool noResults = false;

                  // Validation runs before the splash opens, so an early return leaves nothing to
                  // close.
                  if (bibSearchValidation() == false) return;
                  
                  DialogForm._DialogForm = null;
                  DialogForm.Showasyncsplash(splashTimeout, fadeConstant, fadeTimer);
                  Cursor.Current = Cursors.WaitCursor;
                  btnSearchBibCheckALL.Text = "Select All";
                  _DocMasterCategories = null;
                  _DocChildCategories = null;
                  // The selected categories are also kept in _DocMasterCategories and
                  // _DocChildCategories, which LoadDocumentXRReport later reads.
                  _DocMasterCategories = getMasterCatsFromTree(ref treeListSearchBibs);
                  int[] masterCats = _DocMasterCategories;
                  _DocChildCategories = getChildCatsFromTree(ref treeListSearchBibs);
                  int[] ChildCats = _DocChildCategories;
                  TableLayoutControlCollection tlpLayout = tlpBibTypesSearch.Controls;
                  Hashtable htTypes = new Hashtable();
                  int mycount = 0;
                  for (int i = 0; i < tlpLayout.Count; i++)
                  {
                    if (tlpLayout[i].Name.StartsWith("chkDS"))
                    {
                      CheckBox chkBoxTemp = (CheckBox)tlpLayout[i];
                      if (chkBoxTemp.Checked)
                      {
                        // A checked box named chkDS plus a number adds that number under the next
                        // key, in control order. Checked chkDS4 and chkDS12 give {0:4, 1:12}. Any
                        // non-numeric name after the prefix makes int.Parse throw.
                        htTypes.Add(mycount, int.Parse(chkBoxTemp.Name.Substring(5, chkBoxTemp.Name.Length - 5)));
                        mycount++;
                      }
                    }
                  }

                  //Search By Age
                  int searchAge = 0;
                  // The foreach casts each control to RadioButton, so this panel must hold only
                  // radio buttons. The first checked one's Tag gives the age, and 0 remains when
                  // none is checked.
                  foreach (RadioButton rbTemp in tlpAgeRangeSearch.Controls)
                  {
                    if (rbTemp.Checked)
                    {
                      searchAge = System.Convert.ToInt32(rbTemp.Tag);
                      break;
                    }
                  }

                  //Search by abstracts
                  TableLayoutControlCollection abstracts = tlpAbstracts.Controls;
                  // The abstracts panel's first control is taken to be the check box.
                  CheckBox chkBoxAbstract = (CheckBox)abstracts[0];
                  if (chkBoxAbstract.Checked)
                  {
                    _showAbstracts = true;
                  }
                  else
                  {
                    _showAbstracts = false;
                  }
                    
                  int[] PubDateRange;
                  // The slots hold start date, end date and a mode. The mode is 10 for both dates,
                  // 20 for end only, 30 for start only, and 0 when the filter is off or no branch
                  // matched. Each date becomes an eight-digit year-month-day number, which sorts
                  // in date order.
                  PubDateRange = new int[3];
                  if (cbPubDateSearch.Checked)
                  {
                    if (!string.IsNullOrEmpty(dePublisherDate_End.Text) && (!string.IsNullOrEmpty(dePublisherDate_Start.Text)))
                    {//date range selected
                      PubDateRange[0] = int.Parse(dePublisherDate_Start.DateTime.ToString("yyyyMMdd"));
                      PubDateRange[1] = int.Parse(dePublisherDate_End.DateTime.ToString("yyyyMMdd"));
                      PubDateRange[2] = 10;
                    }
                    else if ((!dePublisherDate_End.Text.Equals(bibSearchPubEndDate) && (!string.IsNullOrEmpty(dePublisherDate_End.Text)))) //date ending filter
                    {
                      // The end-only filter needs the end box to differ from bibSearchPubEndDate;
                      // an end box still showing that value falls through to the start-only test.
                      PubDateRange[1] = int.Parse(dePublisherDate_End.DateTime.ToString("yyyyMMdd"));
                      PubDateRange[2] = 20;
                    }
                    else if (!string.IsNullOrEmpty(dePublisherDate_Start.Text)) //date beginning filter
                    {
                      PubDateRange[0] = int.Parse(dePublisherDate_Start.DateTime.ToString("yyyyMMdd"));
                      PubDateRange[2] = 30;
                    }
                    // Whichever branch ran, an end box still showing bibSearchPubEndDate puts that
                    // date plus three months into slot 1. In mode 10 this replaces the end set
                    // above, and in mode 30 it fills the slot as well.
                    if (dePublisherDate_End.Text.Equals(bibSearchPubEndDate))
                    {
                      DateTime defaultPubEndDate = dePublisherDate_End.DateTime;
                      DateTime pubEndDate = defaultPubEndDate.AddMonths(3);
                      PubDateRange[1] = int.Parse(pubEndDate.ToString("yyyyMMdd"));
                    }
                  }

                  bool[] smartChoiceFlags = { cbAttendantCarePro.Checked,
                                              cbAttendantCareFamily.Checked, 
                                              cbLongitudinalStudies.Checked, 
                                              cbWorkEmployment.Checked, 
                                              cbATandDME.Checked, 
                                              cbImplantableMedicalDevices.Checked};
                  // Bits follow the array order, bit 0 for cbAttendantCarePro through bit 5 for
                  // cbImplantableMedicalDevices, so reordering the array changes what each bit
                  // means to GetBibNVSearch.
                  BitArray SmartChoices = new BitArray(smartChoiceFlags);

                  NameValueCollection nvcResult = DataCache.GetBibNVSearch(searchExpression, masterCats, ChildCats, htTypes, searchAge, cbSearchFree.Checked, cbSearchReview.Checked, PubDateRange, cbLifeExpectancy.Checked, SmartChoices);

                  if (nvcResult.Count > 0)
                  {
                    this.xtraTabFormContainer.SelectedTabPage = xtraTabSearchBibsShort;
                    DataTable dtBibShortResult = new DataTable();
                    DataColumn col = new DataColumn();
                    col.DataType = System.Type.GetType("System.Int32");
                    col.ColumnName = "ID";
                    dtBibShortResult.Columns.Add(col);
                    col = new DataColumn();
                    col.DataType = System.Type.GetType("System.String");
                    col.ColumnName = "Name";
                    dtBibShortResult.Columns.Add(col);
                    for (int i = 0; i < nvcResult.Count; i++)
                    {
                      DataRow dr = dtBibShortResult.NewRow();
                      // Keys must be numeric IDs; int.Parse throws on any other key.
                      dr["ID"] = int.Parse(nvcResult.GetKey(i));
                      dr["Name"] = nvcResult.Get(i);
                      dtBibShortResult.Rows.Add(dr);
                    }
                    sbDT = null;
                    sbDT = dtBibShortResult;

                    _shortBibBtnMode = 0;
                    initShortBibCheckboxes(false);

                    // The count is read from checkedListBoxControl1 after initShortBibCheckboxes,
                    // not from nvcResult.
                    lblSearchBibCount.Text = "Titles found: " + checkedListBoxControl1.Items.Count;
                  }
                  else
                  {
                    noResults = true;
                  }

                  Cursor.Current = Cursors.Default;                  
                  DialogForm.closeAsyncSplash();
                  if (noResults)
                  {
                    MessageBox.Show(this, "Your search returned no results. Please try a different combination.", "Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                  }
                }//btn search click
                private bool bibSearchValidation()
                {
                  // Blocks the search only when the date filter is on and both date boxes are
                  // empty. One filled box is enough, and btnSearch_Click picks the mode from which
                  // one is filled.
                  if (cbPubDateSearch.Checked && (string.IsNullOrEmpty(dePublisherDate_End.Text)) && (string.IsNullOrEmpty(dePublisherDate_Start.Text)))
                  {
                    MessageBox.Show(this, "Please select a valid date range. \r\n", "Missing Data", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                  }
                  else
                  {
                    return true;
                  }
                }
                /// <summary>
                /// Handles each close attempt. It asks for confirmation unless the close comes from
                /// the registration form's cancel or from an earlier pass waiting on background
                /// workers. It saves the licence when a trial print was counted, and saves the
                /// window location and config even when the user answers No.
                /// </summary>
                private void StartUp_FormClosing(object sender, FormClosingEventArgs e)
                {
                  Form frmForm = sender as Form;

                  if (userRegCancel == false&&waitingClose==false)//if not coming from the Cancel button
                  {//Ask if user really wants to exit the application
                    DialogResult dr;
                    dr = MessageBox.Show(frmForm, "Are you sure you want to exit FormPro?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr.Equals(DialogResult.No))
                    {
                      e.Cancel = true;//if user chose to cancel, don't close, cancel back to current window
                    }                    
                  }
                  // HasTriedDocOrDB is set once a print has been counted, so the trial count is
                  // saved here even if the close is then cancelled.
                  if (HasTriedDocOrDB)
                  {
                    DataCache.SaveLocalLicenseData(License.RegCode, License.StartDate, License.UserState, License.NumTrials, Application.ProductVersion);
                  }
                  config.MainFormLocation = this.Location;
                  config.Save();
                  if (e.Cancel == false)//if user really wants to close
                  {
                    // The steps below run only for a close that was not cancelled, and the form is
                    // disabled so nothing can be clicked while it waits.
                    if(this.AnyTablesNeedOverwrite())//if anything needs overwriting
                      this.InitTablesNeedOverwrite();
                    
                    this.Enabled = false;
                    // If any of the three workers is busy, the close is cancelled and the window
                    // minimised with waitingClose set, so the next close attempt skips the
                    // question and goes on.
                    if (bw_Bibs.IsBusy || bw_Common.IsBusy || bw_Docs.IsBusy)
                    {
                        this.Text = "Updating FormPro";
                        waitingClose = true;
                        this.WindowState = FormWindowState.Minimized;
                        e.Cancel = true;
                    }//if a bw or two is busy
                    else
                    {
                        // waitingClose is set here too, so the FormClosing pass that
                        // Application.Exit raises does not ask again.
                        waitingClose = true;
                        // A pass raised by Application.Exit itself must not call it again (Mono
                        // does not guard against that and loops).
                        if (e.CloseReason != CloseReason.ApplicationExitCall)
                          Application.Exit();
                    }
                  }//user wants to destroy this litle party.
                }
                #endregion

                #region Utilities

                #region Navigation button enabled/disabled

                /// <summary>
                /// Hides and disables the licence-dependent navigation until VerifyLicenseState sets
                /// it for the user's state.
                /// </summary>
                private void turnAllNavItemsOff()
                {
                  setNavEnabled(false, false, false, false, false, false);
                  setNavVisibility(false, false, false, false, false, false);
                }

                #endregion


                #endregion 

        #endregion
      #endregion

    #region Misc

                /// <summary>
                /// Back, Next and End change together in both visibility and enabled state; the nav
                /// handlers leaving the wizard call wizButtonsAllOff.
                /// </summary>
                private void wizButtonsAllOn()
                {
                  wizButtonsVisState(true, true, true);
                  wizButtonsEnableState(true, true, true);
                }
                private void wizButtonsAllOff()
                {
                  wizButtonsVisState(false, false, false);
                  wizButtonsEnableState(false, false, false);
                }
                private void wizButtonsVisState(bool backSwitch, bool nextSwitch, bool cancelSwitch)
                {
                  wizBackBtn.Visible = backSwitch;
                  wizNextBtn.Visible = nextSwitch;
                  wizEndBtn.Visible = cancelSwitch;
                }
                private void wizButtonsEnableState(bool backSwitch, bool nextSwitch, bool cancelSwitch)
                {
                  this.wizBackBtn.Enabled = backSwitch;
                  this.wizNextBtn.Enabled = nextSwitch;
                  this.wizEndBtn.Enabled = cancelSwitch;
                }
                /// <summary>
                /// Builds the document from the wizard's answers and opens it in a new frmDocs.
                /// GetWizardDetails fills the personal fields and DataCache.BuildDocDT returns the
                /// report rows. With at least one row, the bibliography, header and footer are
                /// attached before runReport. With none, it returns to the welcome page with a
                /// message. The splash is closed on both paths. The print notice of frmDocs is
                /// wired to docs_evNotifyPrintForTrial, where trial uses are counted.
                /// </summary>
                private void LoadDocumentXRReport()
                {
                  DialogForm._DialogForm = null;
                  DialogForm.Showasyncsplash(splashTimeout, fadeConstant, fadeTimer);
                  frmDocs newDocView = new frmDocs();
                  newDocView.evNotifyPrintForTrial += new EventHandler(docs_evNotifyPrintForTrial);
                  GetWizardDetails(out _fName, out _lName, out _dob, out _doi, out _nvcChildDocIDs, out _providerName);
                  SetIntroParagraphRTF();
                  // The _stateDRE entries are read after SetIntroParagraphRTF runs. The same
                  // _stateDRE and _specialUpper go to the body here and to the header and footer
                  // below.
                  _stateDRE[0] = _introPararaphS1;
                  _stateDRE[1] = _introPararaphS2;
                  string _specialUpper = GetSpecialUpperParaGraph(); 
                  DataTable dtReport = DataCache.BuildDocDT(_nvcChildDocIDs, _TypeFilterID, _DocChildCategories, 
                                                            _fName, _gender, _ageRange, _dob, _providerType, 
                                                            _disMain, _disChild, _lName, _doi, _stateDRE,
                                                            _providerName, _introPararaphRTF, _specialUpper, _columnStyle, false);
                  if (dtReport.Rows.Count > 0)
                  {
                    newDocView.initMisc();
                    //add bibs to the new master form docview
                    if ((radioButton1.Checked) || (radioButton16.Checked))
                    {
                      // The bibliography is added only when radioButton1 or radioButton16 is
                      // checked, and radioButton1 also chooses the two-line hanging indent.
                      bool isTwoLineHangingIndent = false;

                      if (radioButton1.Checked)
                      {
                        isTwoLineHangingIndent = true;
                      }

                      //first we add both bibs and nvcChildCats to NVC pass 1 to get rid of the unused bibs
                      ArrayList BibListFiltered = new ArrayList();
                      NameValueCollection nvcBib = new NameValueCollection();
                      nvcBib = DataCache.GetBibForDocWizard(_AgeRangeFilterID, _DocChildCategories);
                      for (int i = 0; i < nvcBib.Count; i++)
                      {
                        // The collection's values, not its keys, are parsed as bib IDs; a
                        // non-numeric value throws.
                        BibListFiltered.Add(int.Parse(nvcBib.Get(i)));
                      }

                      //then redo them
                      if (BibListFiltered.Count > 0)
                      {
                        DataTable dtMasterGroupCat = new DataTable();
                        DataTable dtGroupedBibs = new DataTable();
                        DataTable dtChildCategoriesInDetail = DataCache.GetAllBibtoChildCategories();
                        // Returns the bib table and fills dtMasterGroupCat and dtGroupedBibs
                        // through ref. processGroupedBibCats then uses those two tables to fill
                        // the child-category collection handed to frmDocs. _DocChildCategories is
                        // passed by ref as well, so the call may replace it.
                        newDocView.bibsDT = DataCache.GetProcessBibDataTable(ref BibListFiltered, ref dtChildCategoriesInDetail, isTwoLineHangingIndent,
                                                                                                        ref dtMasterGroupCat, ref dtGroupedBibs, ref _DocChildCategories);

                        //group the pass 2 based on bib sort order and populate pass 3 with NVC
                        NameValueCollection nvcChildCategories = new NameValueCollection();
                        nvcChildCategories = DataCache.GetDocumentChildCategories();
                        processGroupedBibCats(ref nvcChildCategories, ref dtMasterGroupCat, ref dtGroupedBibs);
                        newDocView.nvcChildCats = nvcChildCategories;
                        newDocView.MasterCats = _DocMasterCategories;
                      }
                    }
                    newDocView.MyCompanyName = _companyName;
                    newDocView.StartPosition = FormStartPosition.CenterScreen;
                    newDocView.dt = dtReport;


                    //Clear the Header and footer of all tags, then bring it in for the form.
                    NameValueCollection nvcForm = new NameValueCollection();
                    // The master document ID comes from the first report row, and the cast needs
                    // mDocID to hold a boxed int. Header and footer each go through PerformDRE
                    // with the same personal fields, _stateDRE and _specialUpper.
                    nvcForm = DataCache.GetWizardMDHeaderFooter((int)dtReport.Rows[0]["mDocID"]);
                    nvcForm["header"] = DataCache.PerformDRE(nvcForm["header"], _fName, _gender, _ageRange, _dob, _providerType, _disMain, _disChild, _lName, _doi, _stateDRE, _providerName, _companyName, "", _specialUpper);
                    nvcForm["footer"] = DataCache.PerformDRE(nvcForm["footer"], _fName, _gender, _ageRange, _dob, _providerType, _disMain, _disChild, _lName, _doi, _stateDRE, _providerName, _companyName, "", _specialUpper);
                    newDocView.headerAndFooter = nvcForm;
                    // runReport is called only after dt, the header and footer, the personal info
                    // and setOriginalDt are all in place.
                    newDocView.setPersonalInfo(_providerType, _fName, _lName, _providerName);
                    newDocView.setOriginalDt();
                    newDocView.runReport();//run report

                    DialogForm.closeAsyncSplash(); 
                    this.Cursor = Cursors.Default;                    
                    newDocView.ActivateToFront();
                    // Show is non-modal, so this method returns while the document stays open, and
                    // its print notices arrive later.
                    newDocView.Show(); //Could put as model form                    
                  }//end document count
                  else
                  {
                    DialogForm.closeAsyncSplash();
                    this.Cursor = Cursors.Default;                    
                    xtraTabFormContainer.SelectedTabPage = xtraTabWelcome;
                    this.xtraTabFormContainer.Show();
                    MessageBox.Show("Your document filter produced 0 results. Please try a dfferent combination.");
                  }                  
                }

        #region Methods: Public
                /// <summary>
                /// Called when a frmDocs reports a print. For any state other than Activated, it
                /// counts one use, sets HasTriedDocOrDB so the close handler saves again, and saves
                /// now. At five or more uses it closes that frmDocs, brings the main window to the
                /// home page and re-runs VerifyLicenseState with the new count. Below five it shows
                /// how many remain: NumTrials 3 gives 2 left.
                /// </summary>
                private void docs_evNotifyPrintForTrial(object sender, EventArgs e)
                {
                  if (License.UserState != (int)EU.C.UserStates.Activated)
                  {
                    //update trial notification
                    HasTriedDocOrDB = true;
                    License.NumTrials++;
                    DataCache.SaveLocalLicenseData(License.RegCode, License.StartDate, License.UserState, License.NumTrials, Application.ProductVersion);
                    //confirm
                    DialogResult dr;
                    if (License.NumTrials >= 5)
                    {
                      dr = MessageBox.Show(Form.ActiveForm, "Your trial version has expired, please subscribe to FormPro for uninterrupted service. \r\n", "Please confirm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                      if (dr.Equals(DialogResult.OK))
                      {
                        // The sender is the document window that raised the print, and it is
                        // closed before the main window comes forward.
                        Form frmTrialExpired = sender as Form;
                        frmTrialExpired.Close();//close instance of frmDocs
                        this.WindowState = FormWindowState.Normal;
                        CommonData.ForceForward(true, this);
                        pnlHomeBTN_Click(this.pnlHomeBTN, null);
                        VerifyLicenseState(null, null);
                      }
                      else
                      {
                        this.Close();
                      }
                    }
                    else
                    {
                      int NumPrintsLeft = 5 - License.NumTrials;
                      dr = MessageBox.Show(Form.ActiveForm, "You have " + NumPrintsLeft.ToString() + " documents left to print before your trial version of FormPro expires. \r\n", "Please confirm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                  }//end if user
                }

          #endregion

    #endregion

    #endregion

  }
}
