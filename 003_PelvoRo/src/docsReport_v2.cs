/*
 * Turns a flat DataTable of document items into an editable XtraReports document.
 * PrepareDocDataSet walks DT in Location order, skips ids in skippedValues, and fills dsDocs1 with
 * group header, column header and printed-line rows numbered from one rising counter. Each printed
 * line stores the order ids of up to six enclosing headers and of its column header. The GH1 band
 * groups on these ids, and the BeforePrint handlers look them up to fill text, tick boxes and page
 * titles. Preview clicks either change skippedValues or insert a padded custom line into DT, then
 * raise eventRunReport. DT, headerAndFooter, myCol and ProviderText must be set before
 * PrepareDocDataSet, which must run before printing.
 */
#region using
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Windows.Forms;
#endregion

namespace PelvoRo
{
    public partial class docsReport_v2 : XtraReport
    {
        private String strHeader = String.Empty;

        /// <summary>
        /// PrepareDocDataSet reads only the "providerName" entry and puts it after "Completed by "
        /// in the page header. A missing entry leaves just that prefix, because NameValueCollection
        /// returns null for an absent key and C# concatenates null as nothing.
        /// </summary>
        public NameValueCollection myCol = new NameValueCollection();
        /// <summary>
        /// Holds the RTF under the keys "header" and "footer". PrepareDocDataSet assigns these to
        /// the report header and report footer rich-text controls.
        /// </summary>
        public NameValueCollection headerAndFooter = new NameValueCollection();
        /// <summary>
        /// Boxed MasterDocTSID ints of excluded items. ArrayList.Contains compares with Equals, so
        /// a boxed int matches any other boxed int of the same value. addToAddRemove keeps each id
        /// in the list at most once.
        /// </summary>
        public ArrayList skippedValues = new ArrayList();
        Hashtable groupKeys = new Hashtable();
        Hashtable flagedGroupHeaders = new Hashtable();

        Properties.Settings config = Properties.Settings.Default;

        /// <summary>
        /// Source rows. A row's Position holds the MasterDocTSID of its parent, and 1 marks the top
        /// level. Location gives the print order, and groupID picks the layout case. Rows.Find is
        /// called with MasterDocTSID values, so that column must be the table's primary key.
        /// </summary>
        public DataTable DT;
        public DataTable OriginalDT;
        /// <summary>
        /// The add-line form while it is open. ShowAddLine creates it, and frmCS_AddSnipClick reads
        /// its three lines before closing it.
        /// </summary>
        private frmAddCustomSnip frmCS;
        public int cIndex;
        /// <summary>
        /// MasterDocTSID the host is to bring into view. It is set to the clicked snippet, the
        /// clicked tick box's item, or a newly added line.
        /// </summary>
        public int focusedMTID;

        #region Constructor
        public docsReport_v2()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Rebuilds dsDocs1 from DT and fills the header and footer texts. Every BeforePrint
        /// handler reads the rows this method makes, so it must run again whenever DT or
        /// skippedValues change.
        /// </summary>
        public void PrepareDocDataSet()
        {
            //header
            if (DataCache.GetCompanyName().Equals(String.Empty))
                xrlb_PF_CompanyNameAndDate.Text = DateTime.Now.ToString("MMMM d, yyyy");
            else
                xrlb_PF_CompanyNameAndDate.Text = DataCache.GetCompanyName() + "  " + DateTime.Now.ToString("MMMM d, yyyy");

            rtfHeader.Rtf = headerAndFooter["header"];
            rtfFooter.Rtf = headerAndFooter["footer"];

            xrlb_PH_ProviderText.Text = ProviderText;
            xrlb_PH_ProviderName.Text = "Completed by " + myCol["providerName"];
            xrlb_PF_GallanoTech.Text = "© 2009-" + DateTime.Now.Year.ToString() + " Gallano Technologies, Inc.";

            // The first order id handed out is 11, because row is increased before each use.
            // parentOrderID is the order id of the header that the next rows hang under.
            int row = 10, parentOrderID = 1;
            // All six level ids start blank, so the first real group header begins a fresh chain.
            groupHeadersSwitch(CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
            // prevSnipType and prevParentID let each case see what kind of row was emitted last
            // and whether it had the same parent.
            int prevSnipType = CONST_BLANK_INT_VAL;
            int prevParentID = CONST_BLANK_INT_VAL;

            this.CURR_COLHEADER = CONST_BLANK_INT_VAL;
            this.CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;

            // Clearing first lets the method run again after an edit without leftover rows from
            // the previous build.
            dsDocs1.Clear();

            string format;
            DataRow[] drRow;
            // Rows are laid out in Location order, and each output row takes the next value of row
            // as its order id. Group header, column header and snippet rows all draw from this one
            // counter, so ids never collide. The GH_L1 to GH_L6 and ColHeaderID values stored on
            // snippet rows are these order ids, and the BeforePrint handlers use them to look rows
            // up again with Rows.Find. Rows of equal Location keep their order in DT, where an
            // added line stands before the line it was added at (Select would sort them by age).
            foreach (DataRow r in DT.Rows.Cast<DataRow>().OrderBy(dr => (int)dr["Location"]))
            {
                // Excluded items emit nothing and do not update prevSnipType or prevParentID. The
                // next row is therefore judged against the last row that was actually emitted.
                if (!SkipThisSnippet((int)r["MasterDocTSID"]))
                {
                    // Rows whose groupID matches none of the four cases add nothing to the printed
                    // lines. The custom-line templates, with groupID 11 to 999, are such rows.
                    switch ((int)r["groupID"])
                    {
                        #region Normal Snippet
                        case CONST_SNIP:
                            // A top-level snippet (Position 1) is first checked for children,
                            // meaning rows whose Position equals its own MasterDocTSID.
                            if ((int)r["Position"] == 1)
                            {
                                format = "Position = " + r["MasterDocTSID"].ToString();
                                drRow = DT.Select(format);
                                // A childless top-level snippet gets its own blank group header
                                // with no MTSID, and the line points only to it through GH_L1.
                                // GH1_BeforePrint later hides the band because that header has no
                                // MTSID. The level ids stay as they were, and continue skips the
                                // prevParentID update.
                                if (drRow.Length == 0)
                                {
                                    row++;
                                    parentOrderID = row;
                                    AddCustomGroupHeaderRow(row, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, string.Empty, CONST_GROUP, string.Empty, false);
                                    row++;
                                    AddCustomStandardLinesRow(row, (int)r["MasterDocTSID"], (int)r["Position"], parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, r["Name"].ToString(), CONST_SNIP, r["Data"].ToString(), this.CURR_FLOATING_COLHEADER, (bool)r["UserCanEdit"]);
                                    prevSnipType = CONST_SNIP;
                                    this.CURR_COLHEADER = CONST_BLANK_INT_VAL;
                                    this.CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;
                                    continue;
                                }
                            }
                            row++;
                            // The line joins the current header chain when it has the same parent
                            // as the previous snippet or follows a header. Example: after group
                            // 50, snippets with Positions 50, 50 and 60 arrive. The first two
                            // reuse pGH1..pGH6; the third opens a blank level-1 header and resets
                            // the chain.
                            if (prevParentID == (int)r["Position"] || prevSnipType == CONST_COL || prevSnipType == CONST_GROUP)
                                AddCustomStandardLinesRow(row, (int)r["MasterDocTSID"], (int)r["Position"], this.pGH1, this.pGH2, this.pGH3, this.pGH4, this.pGH5, this.pGH6, this.CURR_COLHEADER, parentOrderID, r["Name"].ToString(), CONST_SNIP, r["Data"].ToString(), this.CURR_FLOATING_COLHEADER, (bool)r["UserCanEdit"]);
                            else
                            {
                                // On a change of parent after a snippet, a blank level-1 header
                                // takes this order id and the line takes the next one.
                                // CURR_COLHEADER is cleared so the line shows no column header
                                // from the earlier section.
                                parentOrderID = row;
                                AddCustomGroupHeaderRow(row, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, String.Empty, CONST_GROUP, string.Empty, false);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                                this.CURR_COLHEADER = CONST_BLANK_INT_VAL;
                                row++;
                                AddCustomStandardLinesRow(row, (int)r["MasterDocTSID"], (int)r["Position"], parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, this.CURR_COLHEADER, parentOrderID, r["Name"].ToString(), CONST_SNIP, r["Data"].ToString(), this.CURR_FLOATING_COLHEADER, (bool)r["UserCanEdit"]);
                            }
                            prevParentID = (int)r["Position"];
                            prevSnipType = CONST_SNIP;
                            break;
                        #endregion
                        #region Group Headers
                        case CONST_GROUP:
                            // A group that directly follows a snippet always starts a new
                            // top-level chain with no ParentID, whatever its own Position is.
                            if (prevSnipType == CONST_SNIP || prevSnipType == CONST_SEALED_SNIP)
                            {
                                row++;
                                parentOrderID = row;
                                AddCustomGroupHeaderRow(row, (int)r["MasterDocTSID"], (int)r["Position"], CONST_BLANK_INT_VAL, r["Name"].ToString(), CONST_GROUP, r["Data"].ToString(), (bool)r["UserCanEdit"]);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                            }
                            else if (prevSnipType == CONST_GROUP || (int)r["Position"] == 1 || prevSnipType == CONST_COL)
                            {
                                // After another header, or at the top level, the group nests: its
                                // ParentID is the previous header's order id, and SetGroupHeaders
                                // puts it at the first free level. If the very first emitted row
                                // is a group whose Position is not 1, neither branch runs and it
                                // produces no header.
                                row++;
                                AddCustomGroupHeaderRow(row, (int)r["MasterDocTSID"], (int)r["Position"], parentOrderID, r["Name"].ToString(), CONST_GROUP, r["Data"].ToString(), (bool)r["UserCanEdit"]);
                                parentOrderID = row;
                                SetGroupHeaders(parentOrderID);
                            }
                            // Only a top-level group clears the floating column header, so a
                            // column header keeps floating across nested groups.
                            if ((int)r["Position"] == 1)
                                this.CURR_FLOATING_COLHEADER = CONST_BLANK_INT_VAL;

                            this.CURR_COLHEADER = CONST_BLANK_INT_VAL;
                            prevSnipType = CONST_GROUP;
                            break;
                        #endregion
                        #region Column Headers
                        case CONST_COL:
                            // After a snippet, a column header uses two order ids: a blank level-1
                            // header first, then the column header at the next id.
                            row++;
                            if (prevSnipType == CONST_SNIP || prevSnipType == CONST_SEALED_SNIP)
                            {
                                parentOrderID = row;
                                AddCustomGroupHeaderRow(row, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, String.Empty, CONST_GROUP, string.Empty, false);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                                row++;
                            }
                            else
                            {
                                // Otherwise the column header is also written as a group header
                                // with Type CONST_COL under the same order id and nested through
                                // SetGroupHeaders. assignCheckbox later finds that header's MTSID
                                // in tblColumnHeaders and gives it no tick box.
                                AddCustomGroupHeaderRow(row, (int)r["MasterDocTSID"], (int)r["Position"], parentOrderID, r["Name"].ToString(), CONST_COL, r["Data"].ToString(), false);
                                parentOrderID = row;
                                SetGroupHeaders(parentOrderID);
                            }
                            // Sharing an order id with the group header row is possible because
                            // each handler looks it up in its own table.
                            AddCustomColumnHeaderRow(row, (int)r["MasterDocTSID"], (int)r["Position"], parentOrderID, r["Name"].ToString(), CONST_COL, r["Data"].ToString());
                            prevSnipType = CONST_COL;
                            // Later lines take this id as ColHeaderID. They also take it as
                            // floatingColHeader until a top-level group or a childless top-level
                            // snippet clears it.
                            this.CURR_COLHEADER = row;
                            this.CURR_FLOATING_COLHEADER = this.CURR_COLHEADER;
                            break;
                        #endregion
                        #region Sealed Snippet
                        // Sealed snippets follow the snippet rules without the top-level child
                        // check. They never carry a floating column header, and after a change of
                        // parent they get no ColHeaderID either.
                        case CONST_SEALED_SNIP:
                            row++;
                            if (prevParentID == (int)r["Position"] || prevSnipType == CONST_COL || prevSnipType == CONST_GROUP)
                                AddCustomStandardLinesRow(row, (int)r["MasterDocTSID"], (int)r["Position"], this.pGH1, this.pGH2, this.pGH3, this.pGH4, this.pGH5, this.pGH6, this.CURR_COLHEADER, parentOrderID, r["Name"].ToString(), CONST_SEALED_SNIP, r["Data"].ToString(), CONST_BLANK_INT_VAL, (bool)r["UserCanEdit"]);
                            else
                            {
                                parentOrderID = row;
                                AddCustomGroupHeaderRow(row, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, string.Empty, CONST_GROUP, string.Empty, false);
                                groupHeadersSwitch(parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                                row++;
                                AddCustomStandardLinesRow(row, (int)r["MasterDocTSID"], (int)r["Position"], parentOrderID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, parentOrderID, r["Name"].ToString(), CONST_SEALED_SNIP, r["Data"].ToString(), CONST_BLANK_INT_VAL, (bool)r["UserCanEdit"]);
                            }
                            prevParentID = (int)r["Position"];
                            prevSnipType = CONST_SEALED_SNIP;
                            break;
                       #endregion
                    }   
                }
            }
        }


        #region AddCustomRow
        /// <summary>
        /// Puts CurrentGroupID at the first blank level after level 1, keeps the levels above and
        /// blanks those below. Example: (11, 14, -1, -1, -1, -1) with 17 gives (11, 14, 17, -1, -1,
        /// -1). With levels 1 to 5 all set, level 6 is overwritten; with level 1 blank, nothing
        /// changes.
        /// </summary>
        public void SetGroupHeaders(int CurrentGroupID)
        {
            if (this.pGH1 > CONST_BLANK_INT_VAL)
                if (this.pGH2 > CONST_BLANK_INT_VAL)
                    if (this.pGH3 > CONST_BLANK_INT_VAL)
                        if (this.pGH4 > CONST_BLANK_INT_VAL)
                            if (this.pGH5 > CONST_BLANK_INT_VAL)
                                groupHeadersSwitch(this.pGH1, this.pGH2, this.pGH3, this.pGH4, this.pGH5, CurrentGroupID);
                            else groupHeadersSwitch(this.pGH1, this.pGH2, this.pGH3, this.pGH4, CurrentGroupID, CONST_BLANK_INT_VAL);
                        else groupHeadersSwitch(this.pGH1, this.pGH2, this.pGH3, CurrentGroupID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                    else groupHeadersSwitch(this.pGH1, this.pGH2, CurrentGroupID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
                else groupHeadersSwitch(this.pGH1, CurrentGroupID, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL, CONST_BLANK_INT_VAL);
        }
        /// <summary>
        /// Sets all six level ids in one call. Callers pass CONST_BLANK_INT_VAL for each level they
        /// want cleared.
        /// </summary>
        private void groupHeadersSwitch(int G1, int G2, int G3, int G4, int G5, int G6)
        {
            this.pGH1 = G1;
            this.pGH2 = G2;
            this.pGH3 = G3;
            this.pGH4 = G4;
            this.pGH5 = G5;
            this.pGH6 = G6;
        }

        /// <summary>
        /// Adds one tblGroupHeaders row identified by GH_OrderID. An int at or below
        /// CONST_BLANK_INT_VAL, or an empty string, leaves its column unset; UserCanEdit is always
        /// written. The print handlers test such columns by comparing ToString() with an empty
        /// string.
        /// </summary>
        public void AddCustomGroupHeaderRow(int GH_OrderID, int MTSID, int MTSID_ParentID, int ParentID, String Name, int snipType, String GH_Data, bool UserCanEdit)
        {
            DataRow newRow = dsDocs1.tblGroupHeaders.NewRow();

            newRow["GH_OrderID"] = GH_OrderID;

            if (MTSID > CONST_BLANK_INT_VAL) newRow["MTSID"] = MTSID;
            if (MTSID_ParentID > CONST_BLANK_INT_VAL) newRow["MTSID_ParentID"] = MTSID_ParentID;
            if (ParentID > CONST_BLANK_INT_VAL) newRow["ParentID"] = ParentID;
            if (Name != string.Empty) newRow["Name"] = Name;
            if (snipType > CONST_BLANK_INT_VAL) newRow["Type"] = snipType;
            if (GH_Data != string.Empty) newRow["GH_Data"] = GH_Data;
            newRow["UserCanEdit"] = UserCanEdit;

            dsDocs1.tblGroupHeaders.Rows.Add(newRow);
        }
        /// <summary>
        /// Uses the same pattern for tblColumnHeaders, identified by CH_OrderID. Its CH_Data is the
        /// RTF that ph_ColumnHeaders_BeforePrint prints.
        /// </summary>
        public void AddCustomColumnHeaderRow(int CH_OrderID, int MTSID, int MTSID_ParentID, int ParentID, String Name, int snipType, String CH_Data)
        {
            DataRow newRow = dsDocs1.tblColumnHeaders.NewRow();

            newRow["CH_OrderID"] = CH_OrderID;

            if (MTSID > CONST_BLANK_INT_VAL) newRow["MTSID"] = MTSID;
            if (MTSID_ParentID > CONST_BLANK_INT_VAL) newRow["MTSID_ParentID"] = MTSID_ParentID;
            if (ParentID > CONST_BLANK_INT_VAL) newRow["ParentID"] = ParentID;
            if (Name != string.Empty) newRow["Name"] = Name;
            if (snipType > CONST_BLANK_INT_VAL) newRow["Type"] = snipType;
            if (CH_Data != string.Empty) newRow["CH_Data"] = CH_Data;

            dsDocs1.tblColumnHeaders.Rows.Add(newRow);
        }
        /// <summary>
        /// Adds one printed line to tblStandardLines, the table the report binds to. GH_L1..GH_L6
        /// and ColHeaderID are order ids of header rows, not MasterDocTSIDs. floatingColHeader is
        /// written even when it is -1, because ph_ColumnHeaders_BeforePrint casts it straight to
        /// int.
        /// </summary>
        public void AddCustomStandardLinesRow(int SL_OrderID, int MTSID, int MTSID_ParentID, int GH_L1, int GH_L2, int GH_L3, int GH_L4, int GH_L5, int GH_L6, int ColHeaderID, int NewParentID, String Name, int snipType, String Data, int floatingColHeader, bool UserCanEdit)
        {
            DataRow newRow = dsDocs1.tblStandardLines.NewRow();

            newRow["SL_OrderID"] = SL_OrderID;

            if (MTSID > CONST_BLANK_INT_VAL) newRow["MTSID"] = MTSID;
            if (MTSID_ParentID > CONST_BLANK_INT_VAL) newRow["MTSID_ParentID"] = MTSID_ParentID;
            if (GH_L1 > CONST_BLANK_INT_VAL) newRow["GH_L1"] = GH_L1;
            if (GH_L2 > CONST_BLANK_INT_VAL) newRow["GH_L2"] = GH_L2;
            if (GH_L3 > CONST_BLANK_INT_VAL) newRow["GH_L3"] = GH_L3;
            if (GH_L4 > CONST_BLANK_INT_VAL) newRow["GH_L4"] = GH_L4;
            if (GH_L5 > CONST_BLANK_INT_VAL) newRow["GH_L5"] = GH_L5;
            if (GH_L6 > CONST_BLANK_INT_VAL) newRow["GH_L6"] = GH_L6;
            if (ColHeaderID > CONST_BLANK_INT_VAL) newRow["ColHeaderID"] = ColHeaderID;
            if (NewParentID > CONST_BLANK_INT_VAL) newRow["ParentID"] = NewParentID;
            if (Name != string.Empty) newRow["Name"] = Name;
            if (snipType > CONST_BLANK_INT_VAL) newRow["Type"] = snipType;
            if (Data != string.Empty) newRow["Data"] = Data;
            newRow["UserCanEdit"] = UserCanEdit;
            newRow["floatingColHeader"] = floatingColHeader;

            dsDocs1.tblStandardLines.Rows.Add(newRow);
        }
        #endregion

        /// <summary>
        /// True when mtID is in skippedValues. Both the build and the exclusion walk in
        /// addRemoveList rely on this test.
        /// </summary>
        private bool SkipThisSnippet(int mtID)
        {
            return skippedValues.Contains(mtID);
        }
        #region SkipThisSnippet
        /// <summary>
        /// With true, adds mtID to skippedValues (excludes it) only if it is absent, so ids never
        /// repeat. With false, removes it; removing an absent id does nothing.
        /// </summary>
        public void addToAddRemove(int mtID, bool addOrRemove)
        {
            if (addOrRemove)
            {
                if (!skippedValues.Contains(mtID))
                {
                    skippedValues.Add(mtID);
                }
            }
            else
                skippedValues.Remove(mtID);
        }
        /// <summary>
        /// Excludes (true) or includes again (false) mtID together with related items. Excluding
        /// also excludes each ancestor left with no visible snippet, sealed snippet or group child.
        /// Including again includes every ancestor. In both directions, descendants down to four
        /// levels follow. mtID must exist in DT, because drRows[0] is read without a check.
        /// </summary>
        public void addRemoveList(int mtID, bool addOrRemove)
        {
            this.addToAddRemove(mtID, addOrRemove);

            string format = "MasterDocTSID = " + mtID.ToString();
            DataRow[] drRows = DT.Select(format);

            #region Removing container sets
            /** Remove Area:
             * Remove all MTSIDs contained by a parent snip
             * Dependencies: 
             * DT (original data from out client), format, drRows
             */
            if (!addOrRemove)
            {
                // Walks up through the parents. Each pass includes one ancestor and its column
                // headers and templates, then moves to that ancestor's parent. The walk ends when
                // no row has the parent id, which happens at the top when no row has MasterDocTSID
                // 1.
                format = "MasterDocTSID = " + drRows[0]["Position"].ToString();
                drRows = DT.Select(format);
                while (drRows.Length > 0) // release all child/grandchild snips
                {
                    int currMTSID = (int)drRows[0]["MasterDocTSID"];
                    // Remove/Add custom column/snip headers
                    this.addToAddRemove(currMTSID, addOrRemove);
                    this.manageCustomSnipsAndCols(currMTSID, addOrRemove);


                    format = "MasterDocTSID = " + currMTSID;
                    drRows = DT.Select(format);
                    format = "MasterDocTSID = " + drRows[0]["Position"].ToString();
                    drRows = DT.Select(format);
                }
            }
            #endregion
            #region Adding container sets
            /** Add Area:
             * Add all Parent MTSIDs + above Parents, if any exist
             * Dependencies: 
             * DT (original data from out client), format, drRows
             */
            else
            {
                // CALSARIX-364: Default to no parent found
                int tmpParentMTSID = 0;
                // tmpParentMTSID is where the upward walk below starts, and 0 means no walk. A
                // group goes straight to its parent; a snippet first checks its siblings.
                if ((int)drRows[0]["groupID"] == CONST_GROUP)
                    tmpParentMTSID = (int)drRows[0]["Position"];
                else
                {
                    #region look for parent
                    // mtID is already in skippedValues at this point, so it never counts as its
                    // own visible sibling. Column headers and templates are not counted, so a
                    // parent whose only visible children are of those kinds is excluded too.
                    bool hasChild = false;
                    format = "Position = " + drRows[0]["Position"].ToString();
                    DataRow[] drCheckAnother = DT.Select(format);
                    if (drCheckAnother.Length > 0)
                    {
                        foreach (DataRow dr in drCheckAnother)
                        {
                            int checkRowType = (int)dr["groupID"];
                            if (!this.SkipThisSnippet((int)dr["MasterDocTSID"]))
                            {
                                if (checkRowType == CONST_SNIP || checkRowType == CONST_SEALED_SNIP || checkRowType == CONST_GROUP)
                                {
                                    hasChild = true;
                                    break;
                                }
                            }
                        }
                        if (!hasChild)
                        {
                            // With no visible sibling, the parent is excluded along with its
                            // column headers and templates. The walk then continues from the
                            // grandparent, if that row exists.
                            this.addToAddRemove((int)drRows[0]["Position"], addOrRemove); // gets the first most parent for the snippet
                            // Remove/Add custom column/snip headers
                            this.manageCustomSnipsAndCols((int)drRows[0]["Position"], true);

                            format = "MasterDocTSID = " + drRows[0]["Position"].ToString();
                            DataRow[] drParent = DT.Select(format);
                            if (drParent.Length > 0)
                                tmpParentMTSID = (int)drParent[0]["Position"];
                        }
                    }
                    #endregion
                }
                // Each pass looks at the children of the current ancestor. If one of them is still
                // a visible snippet, sealed snippet or group, the walk stops; otherwise the
                // ancestor is excluded and the next pass uses its parent's children. Example:
                // excluding the last visible snippet under group 70, whose parent 50 has no other
                // visible child, excludes 70 and then 50.
                if (tmpParentMTSID > 0) // parent found? let's find others
                {
                    bool hasChild = false;
                    format = "Position = " + tmpParentMTSID.ToString();
                    DataRow[] drOthers = DT.Select(format);
                    for (int i = 0; i < drOthers.Length; i++)
                    {
                        // Every row in drOthers was selected by one Position value, so the first
                        // row gives the ancestor id.
                        int currMTSID_parentID = (int)drOthers[0]["Position"];
                        for (int j = 0; j < drOthers.Length; j++)
                        {
                            int currMTSID = (int)drOthers[j]["MasterDocTSID"];
                            int checkRowType = (int)drOthers[j]["groupID"];

                            if (!this.SkipThisSnippet(currMTSID))
                            {
                                if ((checkRowType == CONST_SNIP || checkRowType == CONST_SEALED_SNIP || checkRowType == CONST_GROUP))
                                {
                                    hasChild = true;
                                    break;
                                }
                            }
                        }
                        if (hasChild) break;

                        this.addToAddRemove(currMTSID_parentID, addOrRemove);
                        this.manageCustomSnipsAndCols(currMTSID_parentID, true);

                        format = "MasterDocTSID = " + currMTSID_parentID.ToString();
                        drOthers = DT.Select(format);

                        format = "Position = " + drOthers[0]["Position"].ToString();
                        drOthers = DT.Select(format);
                        hasChild = false;
                    }
                }
            }

            #endregion

            #region Child position sets
            /** Remove/Add sets:
             * Find all children/childrens's children for addition or removal
             * Dependencies: mtID, DT(original data from out client)
             */

            string addFormat, addSort;
            // Descendants down to four levels below mtID get the same add or remove, visited in
            // Location order; nothing deeper is toggled. Example: for group 50 with child 60 and
            // grandchild 70, rows 60 and 70 follow 50.
            addFormat = "Position = " + mtID.ToString();
            addSort = "Location ASC";
            // Search for all 1st children of the snippet
            foreach (DataRow drFirstChild in DT.Select(addFormat, addSort))
            {
                int firstChildMTSID = (int)drFirstChild["MasterDocTSID"];
                this.addToAddRemove(firstChildMTSID, addOrRemove);
                addFormat = "Position = " + firstChildMTSID.ToString();
                // Search for all 2nd child of the 1st child
                foreach (DataRow drSecondChild in DT.Select(addFormat, addSort))
                {
                    int secondChildMTSID = (int)drSecondChild["MasterDocTSID"];
                    this.addToAddRemove(secondChildMTSID, addOrRemove);
                    addFormat = "Position = " + secondChildMTSID.ToString();
                    // Search for all 3rd child of the 2nd child
                    foreach (DataRow drThirdChild in DT.Select(addFormat, addSort))
                    {
                        int thirdChildMTSID = (int)drThirdChild["MasterDocTSID"];
                        this.addToAddRemove(thirdChildMTSID, addOrRemove);
                        addFormat = "Position = " + thirdChildMTSID.ToString();
                        // Seach for all 4th child of the 3rd child
                        foreach (DataRow drFourthChild in DT.Select(addFormat, addSort))
                        {
                            int fourthChildMTSID = (int)drFourthChild["MasterDocTSID"];
                            this.addToAddRemove(fourthChildMTSID, addOrRemove);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Toggles the direct children of MTSID_parentID that are column headers (CONST_COL) or
        /// have a groupID from 11 to 2999. These rows are then excluded or included together with
        /// their parent.
        /// </summary>
        private void manageCustomSnipsAndCols(int MTSID_parentID, bool addToList)
        {
            #region manage header
            string format = "Position = " + MTSID_parentID.ToString();
            DataRow[] drRow = DT.Select(format);

            for (int i = 0; i < drRow.Length; i++)
            {
                int rowType = (int)drRow[i]["groupID"];
                if (rowType == CONST_COL || (rowType > 10 && rowType < CONST_FLOATING_COL))
                    this.addToAddRemove((int)drRow[i]["MasterDocTSID"], addToList);
            }
            #endregion
        }

        #endregion
        #region Locators
        /// <summary>
        /// Returns the largest MasterDocTSID in DT plus 10, used as the id for a new line. Example:
        /// a maximum of 1200 gives 1210, and an empty DT gives 10.
        /// </summary>
        private int findMaxMSID()
        {
            int maxMSID = 0;
            DataRow[] drRow;
            drRow = DT.Select();
            for (int i = 0; i < drRow.Length; i++)
            {
                if ((int)drRow[i]["MasterDocTSID"] > maxMSID)
                {
                    maxMSID = (int)drRow[i]["MasterDocTSID"];
                }
            }

            return maxMSID + 10;
        }
        /// <summary>
        /// Finds the custom-line template for a snippet whose parent is position. It walks the
        /// group chain from that group upward and returns, for the nearest group that has one, its
        /// child with groupID 11 to 999 and the lowest Location. Returns 0 when no group on the
        /// chain has one or when position is 1. The exception MTSIDs_AboveCurrSnip throws for a
        /// broken chain passes through.
        /// </summary>
        private int locateCustomSnip(int position)
        {
            /** Here's how this works:
             * First get the list of parents for the current snip
             * Every snippet beneath has both a more specific target MTSID and all the MTSIDs above it as a subset
             * So we just reverse the ArrayList of MTSIDs and walk up the chain looking for custom snips in the lower groupIDs
             * If no such snip is found we return 0 */
            ArrayList arrTarget = this.MTSIDs_AboveCurrSnip(position.ToString());

            for (int i = 0; i < arrTarget.Count; i++)
            {
                #region Find
                string format = "Position = " + arrTarget[i].ToString() + " AND groupID > 10 AND groupID < 1000";
                string sort = "Location ASC";
                DataRow[] drRow = DT.Select(format, sort);
                if (drRow.Length > 0)
                {
                    return (int)drRow[0]["MasterDocTSID"];
                }
                #endregion
            }
            return 0;
        }
        /// <summary>
        /// Builds a new line's RTF from a template. strToChar escapes and pads each line, the
        /// second and third are prefixed with paragraph marks, and the result replaces every
        /// "[%addcustom%]" marker in templateSnip. Empty lines add nothing, so a lone Line2 still
        /// starts with a paragraph mark.
        /// </summary>
        private string parseCustomSnip(string templateSnip, string Line1, string Line2, string Line3, int MaxChar)
        {
            string replaceStr = string.Empty;
            Line1 = this.strToChar(Line1, true, MaxChar);
            Line2 = this.strToChar(Line2, false, MaxChar);
            Line3 = this.strToChar(Line3, false, MaxChar);
            replaceStr = Line1 + Line2 + Line3;
            templateSnip = templateSnip.Replace("[%addcustom%]", replaceStr);
            return templateSnip;
        }
        /// <summary>
        /// Pads a non-empty line with spaces until its measured width in Times New Roman 10 pt
        /// reaches MaxChar pixels, so MaxChar is a width, not a character count. Lines after the
        /// first (isAlone false) get an RTF paragraph mark in front.
        /// </summary>
        private string strToChar(string Line, bool isAlone, int MaxChar)
        {
            string PARAGRAPH = "\\par ";
            // Backslashes and braces are escaped, so the line prints as typed.
            Line = Line.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            Font fnt = new Font("Times New Roman", 10f);
            Size sizeLine = TextRenderer.MeasureText(Line, fnt);
            Size sizeChar = TextRenderer.MeasureText(string.Empty, fnt);
            // TextRenderer.MeasureText returns an empty size for empty text. An empty line
            // therefore skips the padding and the paragraph mark and comes back empty.
            if (sizeLine.Width > 1)
            {
                // sizeChar starts at width 0, so at least one space is added whenever MaxChar is
                // positive. A MaxChar of 0 or less leaves the text unpadded.
                while (sizeChar.Width < MaxChar)
                {
                    Line += new string(' ', 1);
                    // The "." keeps the trailing spaces in the measure (Mono's MeasureText drops them).
                    sizeChar = TextRenderer.MeasureText(Line + ".", fnt);
                }

                if (!isAlone)
                    Line = PARAGRAPH + Line;
            }
            fnt.Dispose();
            return Line;
        }
        /// <summary>
        /// Returns the MTSIDs of the group chain that starts at the given group and ends at the
        /// group whose parent is 1, nearest first. Example: group 70 under 50 under 1 gives [70,
        /// 50], and "1" gives an empty list. Throws if an id on the chain has no row in
        /// tblGroupHeaders, for example a group that was excluded.
        /// </summary>
        private ArrayList MTSIDs_AboveCurrSnip(string currMTSID_ParentID)
        {
            bool foundTarget = true;
            ArrayList arrTarget = new ArrayList();
            if (!currMTSID_ParentID.Equals("1"))
                while (foundTarget)
                {
                    DataRow[] drRow;
                    drRow = dsDocs1.tblGroupHeaders.Select("MTSID = " + currMTSID_ParentID);
                    if (drRow.Length > 0)
                    {
                        arrTarget.Add((int)drRow[0]["MTSID"]);
                        if ((int)drRow[0]["MTSID_ParentID"] == 1)
                            foundTarget = false;
                        else
                            currMTSID_ParentID = drRow[0]["MTSID_ParentID"].ToString();
                    }
                    else
                        throw new Exception("Can't find parent for snippet " + currMTSID_ParentID);
                }

            return arrTarget;
        }
        /// <summary>
        /// Walks up from groupTblMTSID for at most CONST_LEVELS_DEEP steps and returns the MTSID of
        /// the header whose parent is 1. Returns -1 if a header is missing or the chain is more
        /// than six levels deep.
        /// </summary>
        private int findTopMostGroupSnip(string groupTblMTSID)
        {
            DataRow[] drRow;
            for (int i = 0; i < CONST_LEVELS_DEEP; i++)
            {
                drRow = dsDocs1.tblGroupHeaders.Select("MTSID = " + groupTblMTSID);
                if (drRow.Length > 0)
                {
                    if ((int)drRow[0]["MTSID_ParentID"] == 1)
                        return (int)drRow[0]["MTSID"];
                    else
                        groupTblMTSID = drRow[0]["MTSID_ParentID"].ToString();
                }
                else
                    break;
            }
            return -1;
        }
        #endregion

        #region Report Properties
        #region PRINT MANAGEMENT - LAST SNIP, LAST CHILD
        /// <summary>
        /// Page-header title: when a page starts inside a group that the previous line was also in,
        /// it prints that group's Name followed by an italic "continued...". It compares the
        /// MTSID_ParentID of the previous and current lines, and a top-level value of 1 or -1 hides
        /// the title.
        /// </summary>
        private void ph_ContinuedTitleHeader_BeforePrint(object sender, PrintEventArgs e)
        {
            string TITLE_RTF_START = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil Arial Unicode MS;}}\\f0\\fs20 ";
            bool cancelPH = true;
            string PARAGRAPH_RTF_END = "\\par";

            int titleMTSID = 0;
            int commonMTSID = 0;

            object previousRow = this.RootReport.GetPreviousColumnValue("MTSID_ParentID");
            string prevRowMTSID = previousRow.ToString();
            if (prevRowMTSID == "1" || prevRowMTSID == "-1") prevRowMTSID = string.Empty;

            object currentRow = this.RootReport.GetCurrentColumnValue("MTSID_ParentID");
            string currRowMTSID = currentRow.ToString();
            if (currRowMTSID == "1" || currRowMTSID == "-1") currRowMTSID = string.Empty;

            bool sameLine = false;

            if (string.IsNullOrEmpty(prevRowMTSID) || string.IsNullOrEmpty(currRowMTSID))
            { e.Cancel = true; return; }
            if (prevRowMTSID == "1143" || currRowMTSID == "1143") e.Cancel = false;

            // A shared parent names that group directly. Otherwise both chains are turned
            // top-first and compared level by level, and the deepest shared group is named.
            // Example: [50, 70] and [50, 80] share 50, so 50 is named; [50] and [60] share
            // nothing, so the title stays hidden.
            if (prevRowMTSID == currRowMTSID)
            { titleMTSID = int.Parse(currRowMTSID); sameLine = true; }
            if (!(string.IsNullOrEmpty(prevRowMTSID) || string.IsNullOrEmpty(currRowMTSID)) && !sameLine)
            {
                ArrayList commonArrPrev = this.MTSIDs_AboveCurrSnip(prevRowMTSID);
                ArrayList commonArrCurr = this.MTSIDs_AboveCurrSnip(currRowMTSID);
                commonArrPrev.Reverse();
                commonArrCurr.Reverse();
                if (commonArrPrev.Count > 0 && commonArrCurr.Count > 0)
                {
                    #region Process Lower level MTSID
                    #region OOP Model
                    /** Here's how this works:
                     * First get the list of parents for the current snip
                     * Every snippet beneath has both a more specific target MTSID and all the MTSIDs above it as a subset
                     * So we just reverse the ArrayList of MTSIDs and walk up the chain looking for the MTSID that previous 
                     * and the current col header don't have in common */
                    for (int i = 0; i < commonArrCurr.Count; i++)
                    {
                        int commonPrevMTSID = 0;
                        if (i >= commonArrPrev.Count) break;
                        commonPrevMTSID = (int)commonArrPrev[i];
                        int commonCurrMTSID = (int)commonArrCurr[i];
                        if (commonCurrMTSID == commonPrevMTSID)
                            commonMTSID = (int)commonArrCurr[i];
                        else break;
                    }
                    if (commonMTSID > 0)
                        titleMTSID = commonMTSID;
                    #endregion
                    #endregion
                }
            }
            if (titleMTSID > 0)
            {
                // The RTF is the fixed font-table prefix, the group's Name, the italic text, a
                // paragraph mark and the closing brace. With no header row for the id, the title
                // stays hidden.
                DataRow[] dr = dsDocs1.tblGroupHeaders.Select("MTSID = " + titleMTSID.ToString());
                if (dr.Length > 0)
                {
                    ((XRRichText)sender).Rtf = TITLE_RTF_START + dr[0]["Name"].ToString() + "\\i  continued...\\i0 " + PARAGRAPH_RTF_END + "}";
                    cancelPH = false;
                }
            }
            e.Cancel = cancelPH;
        }
        #endregion
        /// <summary>
        /// Page-header column header. It prints only for non-sealed lines below the top level
        /// (parent above 1) and is hidden otherwise. The MTSID_ParentID and floatingColHeader of
        /// both the current and previous lines are cast to int, so every line must hold values in
        /// those columns.
        /// </summary>
        private void ph_ColumnHeaders_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            bool cancelPH = true;
            object currentRow, previousRow;
            currentRow = this.RootReport.GetCurrentColumnValue("Type");
            string currLineType = currentRow.ToString();
            int currRowMTSID = (int)this.RootReport.GetCurrentColumnValue("MTSID_ParentID");
            int prevRowMTSID = (int)this.RootReport.GetPreviousColumnValue("MTSID_ParentID");

            #region ColHeaders are children of parents only
            if (int.Parse(currLineType) != CONST_SEALED_SNIP && currRowMTSID > 1)
            {
                int currRow_currFloatingColHead = (int)this.RootReport.GetCurrentColumnValue("floatingColHeader");
                int prevRow_currFloatingColHead = (int)this.RootReport.GetPreviousColumnValue("floatingColHeader");

                // With the same parent, the line's own ColHeaderID wins over its floating one.
                // Either value is the order id of a tblColumnHeaders row, and that row's CH_Data
                // is printed.
                if (currRowMTSID == prevRowMTSID)
                {
                    currentRow = this.RootReport.GetCurrentColumnValue("ColHeaderID");
                    string colMTSID = currentRow.ToString();
                    if (colMTSID != "")
                        currRow_currFloatingColHead = int.Parse(colMTSID);

                    if (currRow_currFloatingColHead > 0)
                    {
                        DataRow dr = dsDocs1.tblColumnHeaders.Rows.Find(currRow_currFloatingColHead);
                        currRichText.Rtf = dr["CH_Data"].ToString();
                        cancelPH = false;
                    }
                }
                else
                {
                    #region Process Lower level MTSID
                    /** Here's how this works:
                    * First get the list of parents for the current snip
                    * Every snippet beneath has both a more specific target MTSID and all the MTSIDs above it as a subset
                    * So we just reverse the ArrayList of MTSIDs and walk up the chain looking for the MTSID that previous 
                    * and the current col header don't have in common */
                    bool sameLine = false;
                    // With a different parent, the floating header repeats only if both lines sit
                    // under the same top-level group and carry the same floating header. Example:
                    // parents 70 and 80, both under top group 50, each with floatingColHeader 23,
                    // reprint header 23.
                    ArrayList commonArrPrev = this.MTSIDs_AboveCurrSnip(prevRowMTSID.ToString());
                    ArrayList commonArrCurr = this.MTSIDs_AboveCurrSnip(currRowMTSID.ToString());
                    if (commonArrPrev.Count > 0 && commonArrCurr.Count > 0)
                    {
                        commonArrPrev.Reverse();
                        commonArrCurr.Reverse();
                        int topMostPrev = (int)commonArrPrev[0];
                        int topMostCurr = (int)commonArrCurr[0];
                        if (topMostPrev == topMostCurr)
                            sameLine = true;
                    }
                    if (currRowMTSID > 1)
                    {
                        if (sameLine && currRow_currFloatingColHead == prevRow_currFloatingColHead && currRow_currFloatingColHead > 0)
                        {
                            DataRow dr = dsDocs1.tblColumnHeaders.Rows.Find(currRow_currFloatingColHead);
                            currRichText.Rtf = dr["CH_Data"].ToString();
                            cancelPH = false;
                        }
                    }
                    #endregion
                }
            }
            #endregion            
            e.Cancel = cancelPH;
        }

        /// <summary>
        /// Shows the group-header band only when the line's level-1 header is a real group with an
        /// MTSID. The line must also have a column header or hang under a header with an MTSID.
        /// Blank headers made for lone snippets and parent changes therefore hide the band. Any
        /// exception, such as no header row for GH_L1, leaves the band shown.
        /// </summary>
        private void GH1_BeforePrint(object sender, PrintEventArgs e)
        {
            bool doCancel = true;
            GroupHeaderBand currentGroup = sender as GroupHeaderBand;

            try
            {
                object _gh1;
                _gh1 = this.RootReport.GetCurrentColumnValue("GH_L1");
                string currGH_L1 = _gh1.ToString();
                DataRow[] drGH;
                drGH = this.dsDocs1.tblGroupHeaders.Select("GH_OrderID = " + currGH_L1);
                string currGroupMTSID = drGH[0]["MTSID"].ToString();
                if (currGroupMTSID != "")
                {
                    object _colHead;
                    _colHead = this.RootReport.GetCurrentColumnValue("ColHeaderID");
                    string colHeadMTSID = _colHead.ToString();
                    if (colHeadMTSID == "" || colHeadMTSID == string.Empty)
                    {
                        int currParentID = (int)this.RootReport.GetCurrentColumnValue("ParentID");
                        DataRow[] drParentGH;
                        drParentGH = this.dsDocs1.tblGroupHeaders.Select("GH_OrderID = " + currParentID.ToString());
                        if (drParentGH.Length > 0)
                        {
                            string drParentGH_MTSID = drParentGH[0]["MTSID"].ToString();
                            if (drParentGH_MTSID != "") doCancel = false;
                        }
                    }
                    else doCancel = false;
                }
            }
            catch { doCancel = false; }

            e.Cancel = doCancel;
        }

        /// <summary>
        /// Fills the level-1 text from the GH_Data of the header whose order id is in GH_L1. A
        /// blank header never has GH_Data written. An empty GH_L1 hides the control.
        /// </summary>
        private void rt_GH1_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            object _gh1;
            _gh1 = this.RootReport.GetCurrentColumnValue("GH_L1");
            string currGH_L1 = _gh1.ToString();
            if (currGH_L1 != "")
            {
                int currGH_L1_Value = int.Parse(currGH_L1);
                if (currGH_L1_Value > CONST_BLANK_INT_VAL)
                {
                    DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currGH_L1_Value);
                    currRichText.Rtf = dr["GH_Data"].ToString();
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Works like rt_GH1_BeforePrint, for level 2 (GH_L2).
        /// </summary>
        private void rt_GH2_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            object _gh2;
            _gh2 = this.RootReport.GetCurrentColumnValue("GH_L2");
            string currGH_L2 = _gh2.ToString();
            if (currGH_L2 != "")
            {
                int currGH_L2_Value = int.Parse(currGH_L2);
                if (currGH_L2_Value > CONST_BLANK_INT_VAL)
                {
                    DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currGH_L2_Value);
                    currRichText.Rtf = dr["GH_Data"].ToString();
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Works like rt_GH1_BeforePrint, for level 3 (GH_L3).
        /// </summary>
        private void rt_GH3_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            object _gh3;
            _gh3 = this.RootReport.GetCurrentColumnValue("GH_L3");
            string currGH_L3 = _gh3.ToString();
            if (currGH_L3 != "")
            {
                int currGH_L3_Value = int.Parse(currGH_L3);
                if (currGH_L3_Value > CONST_BLANK_INT_VAL)
                {
                    DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currGH_L3_Value);
                    currRichText.Rtf = dr["GH_Data"].ToString();
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Works like rt_GH1_BeforePrint, for level 4 (GH_L4).
        /// </summary>
        private void rt_GH4_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            object _gh4;
            _gh4 = this.RootReport.GetCurrentColumnValue("GH_L4");
            string currGH_L4 = _gh4.ToString();
            if (currGH_L4 != "")
            {
                int currGH_L4_Value = int.Parse(currGH_L4);
                if (currGH_L4_Value > CONST_BLANK_INT_VAL)
                {
                    DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currGH_L4_Value);
                    currRichText.Rtf = dr["GH_Data"].ToString();
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Works like rt_GH1_BeforePrint, for level 5 (GH_L5).
        /// </summary>
        private void rt_GH5_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            object _gh5;
            _gh5 = this.RootReport.GetCurrentColumnValue("GH_L5");
            string currGH_L5 = _gh5.ToString();
            if (currGH_L5 != "")
            {
                int currGH_L5_Value = int.Parse(currGH_L5);
                if (currGH_L5_Value > CONST_BLANK_INT_VAL)
                {
                    DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currGH_L5_Value);
                    currRichText.Rtf = dr["GH_Data"].ToString();
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Works like rt_GH1_BeforePrint, for level 6 (GH_L6).
        /// </summary>
        private void rt_GH6_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText currRichText = sender as XRRichText;
            object _gh6;
            _gh6 = this.RootReport.GetCurrentColumnValue("GH_L6");
            string currGH_L6 = _gh6.ToString();
            if (currGH_L6 != "")
            {
                int currGH_L6_Value = int.Parse(currGH_L6);
                if (currGH_L6_Value > CONST_BLANK_INT_VAL)
                {
                    DataRow dr = dsDocs1.tblGroupHeaders.Rows.Find(currGH_L6_Value);
                    currRichText.Rtf = dr["GH_Data"].ToString();
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Handles a click on a snippet in the preview; the brick's Value is the line's MTSID,
        /// bound to the control's Tag. Only editable, included lines outside Preview mode react.
        /// For those, the line's id, Position and Location are saved for a later insert and the
        /// nearest template is looked up.
        /// </summary>
        private void rtf_Detail_PreviewClick(object sender, PreviewMouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            DataRow row = DT.Rows.Find((int)e.Brick.Value);

            if ((bool)row["UserCanEdit"] && !skippedValues.Contains(row["MasterDocTSID"]) && !Preview)
            {
                #region Get Parent
                custMSID = (int)e.Brick.Value;
                custPos = (int)row["Position"];
                custLoc = (int)row["Location"];

                // The template's own groupID becomes MaxCharCount, the width strToChar pads to.
                // With no template, evHideAddline is raised instead. Both events are raised
                // without a null test, so the host must handle them.
                currentMSID = locateCustomSnip(custPos);
                DataRow currentParentRow = DT.Rows.Find(currentMSID);
                if (currentParentRow != null)
                {
                    MaxCharCount = (int)currentParentRow["groupID"];
                    evShowAddline.Invoke(this, null);
                    focusedMTID = custMSID;
                    highLightSnip();
                }
                else
                {
                    evHideAddline.Invoke(this, null);
                }
                #endregion
            }


            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// A tick box was clicked. Its brick carries the PictureBoxGroup that assignCheckbox put in
        /// the box's Tag, whose Tag is the MTSID the box stands for. An included snippet is excluded
        /// with its children, an excluded one is included again with its parents, and the report is
        /// run again. The host then goes back to the page it showed.
        /// </summary>
        private void xrcb_PreviewClick(object sender, PreviewMouseEventArgs e)
        {
            PictureBoxGroup checkBox = e.Brick.Value as PictureBoxGroup;
            // Clicks are ignored in Preview mode and on bricks whose Value is not a
            // PictureBoxGroup.
            if (checkBox == null || Preview) return;

            Cursor.Current = Cursors.WaitCursor;
            // A box for an included item excludes it; a box for an excluded item includes it
            // again.
            bool exclude = !skippedValues.Contains(checkBox.Tag);
            this.addRemoveList(checkBox.Tag, exclude);
            // checkBoxesUnchecked counts net exclusions and never drops below zero.
            if (exclude) this.checkBoxesUnchecked++;
            else if (this.checkBoxesUnchecked > 0) this.checkBoxesUnchecked--;

            this.focusedMTID = checkBox.Tag;
            // Enabled in the event args is true when the click included the item again.
            if (this.evCheckboxClick != null)
                this.evCheckboxClick.Invoke(this, new ClickCheckboxEventArgs(!exclude));
            // eventRunReport is raised without a null test, unlike evCheckboxClick and evSetPage.
            eventRunReport.Invoke(this, null);
            if (this.evSetPage != null)
                this.evSetPage.Invoke(this, null);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Shows the snippet the add-line choice is for (focusedMTID): the host brings it into view,
        /// marks it and redraws the preview.
        /// </summary>
        private void highLightSnip()
        {
            if (this.evFocusPage != null)
                this.evFocusPage.Invoke(this, null);
            if (this.refreshPrintControl != null)
                this.refreshPrintControl.Invoke(this, null);
        }
        /// <summary>
        /// Each detail rich-text control is given a height of 30 before printing, in place of its
        /// 2-unit design height.
        /// </summary>
        private void rtf_Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            XRRichText detailSnippet = sender as XRRichText;
            detailSnippet.Height = 30;
        }


        /// <summary>
        /// Sets up one tick box and returns whether it shows. columnName is GH_L1..GH_L6 for group
        /// header boxes or MTSID for a line's box. The current line's UserCanEdit decides for every
        /// one of them. The box's Tag gets a PictureBoxGroup holding the MTSID that
        /// xrcb_PreviewClick will toggle.
        /// </summary>
        private bool assignCheckbox(ref XRPictureBox cb, string columnName, bool isGroupHeader)
        {
            bool displayCB = false;
            if ((bool)this.RootReport.GetCurrentColumnValue("UserCanEdit"))
            {
                object _indexedValue = this.RootReport.GetCurrentColumnValue(columnName);
                string indexedValue = _indexedValue.ToString();
                if (indexedValue != "")
                {
                    int currMSID = int.Parse(indexedValue);
                    if (currMSID > CONST_BLANK_INT_VAL)
                    {
                        // this code manages whether to show a column header or not
                        if (isGroupHeader)
                        {
                            // For a header box, the order id is turned into that header's MTSID.
                            // Blank headers (no MTSID) and headers made from column-header rows
                            // get no box.
                            DataRow currParentGH = dsDocs1.tblGroupHeaders.Rows.Find(currMSID);
                            if (currParentGH["MTSID"].ToString() != "")
                            {
                                DataRow[] drColHeaders;
                                drColHeaders = this.dsDocs1.tblColumnHeaders.Select("MTSID = " + currParentGH["MTSID"].ToString());
                                if (drColHeaders.Length > 0)
                                {
                                    // This group header has a column header object with the same MTSID
                                    // Do not show column header
                                    return false;
                                }
                                else currMSID = (int)currParentGH["MTSID"];
                            }
                            else return false;
                        }

                        // Every box that shows uses the checked image outside Preview mode.
                        // Excluded items have no line in dsDocs1, so they get no box at all.
                        if (Preview)
                        {
                            // This code assigns a default checkbox
                            cb.Image = this.BlankImage;
                        }
                        else
                        {
                            cb.Image = this.CheckedImage;
                        }

                        // This code formats it to align left, stretches it
                        //   So that it is a decent size to click, and make it
                        //   easier for detecting when a snippet is clicked for 
                        //   editing
                        cb.Height = 25;
                        cb.Width = 20;
                        cb.Left = 0;
                        cb.Top = 0;
                        // xrcb_PreviewClick reads this Tag back through the brick's Value.
                        cb.Tag = new PictureBoxGroup(currMSID, true);
                        displayCB = true;
                        cb.Padding = new PaddingInfo(0, 0, 2, 3);
                    }
                }
            }
            return displayCB;
        }

        /// <summary>
        /// Level-1 header tick box, which is cancelled when assignCheckbox gives it nothing to
        /// show. The level 2 to 6 handlers below do the same for their own columns.
        /// </summary>
        private void xrpb_GH_1_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "GH_L1", true)) e.Cancel = true;
        }

        private void xrpb_GH_2_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "GH_L2", true)) e.Cancel = true;
        }

        private void xrpb_GH_3_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "GH_L3", true)) e.Cancel = true;
        }

        private void xrpb_GH_4_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "GH_L4", true)) e.Cancel = true;
        }

        private void xrpb_GH_5_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "GH_L5", true)) e.Cancel = true;
        }

        private void xrpb_GH_6_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "GH_L6", true)) e.Cancel = true;
        }

        /// <summary>
        /// The line's own tick box, keyed by its MTSID rather than a header order id.
        /// </summary>
        private void xrpb_Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            XRPictureBox CheckBox = sender as XRPictureBox;
            if (!assignCheckbox(ref CheckBox, "MTSID", false)) e.Cancel = true;
        }

        #endregion

        #region Edit Sealed Snippets
        /// <summary>
        /// Runs when the add-line form's button is clicked. It reads the three lines before closing
        /// the form. It then builds a snippet row from the template found at the last preview click
        /// (currentMSID) and from the clicked line (custMSID, custPos, custLoc). The row is
        /// inserted into DT just before the clicked line.
        /// </summary>
        private void frmCS_AddSnipClick(object sender, EventArgs e)
        {
            #region Insert guts into CustomSnip
            DataRow drCurrRow = DT.Rows.Find(this.currentMSID);

            string Line1 = this.frmCS.Line1;
            string Line2 = this.frmCS.Line2;
            string Line3 = this.frmCS.Line3;

            frmCS.Close();

            string mtData = (string)drCurrRow["Data"];

            int newMTSID = this.findMaxMSID();

            DataRow drNewRow = DT.NewRow();

            drNewRow["MasterDocTSID"] = newMTSID;
            drNewRow["Data"] = parseCustomSnip(mtData, Line1, Line2, Line3, this.MaxCharCount);
            drNewRow["Position"] = custPos;
            drNewRow["Location"] = custLoc;
            drNewRow["UserCanEdit"] = true;
            // mDocID and groupOrder come from the template row. groupID CONST_SNIP makes the build
            // treat the new row as an ordinary snippet.
            drNewRow["mDocID"] = drCurrRow["mDocID"];
            drNewRow["groupID"] = CONST_SNIP;
            drNewRow["groupOrder"] = drCurrRow["groupOrder"];

            DataRow drCustomSnipCurrRow = DT.Rows.Find(custMSID);
            int currIndex = DT.Rows.IndexOf(drCustomSnipCurrRow);
            DT.Rows.InsertAt(drNewRow, currIndex);
            #endregion

            // NewSnip is true only while eventRunReport runs, and focusedMTID names the new line
            // for the host.
            this.NewSnip = true;
            this.focusedMTID = newMTSID;
            eventRunReport.Invoke(this, null);
            this.NewSnip = false;

        }
        /// <summary>
        /// Opens the add-line form modally, with MaxCharCount as its width limit. ShowDialog
        /// returns once frmCS_AddSnipClick or anything else closes the form, and the form is then
        /// disposed.
        /// </summary>
        public void ShowAddLine()
        {
            this.frmCS = new frmAddCustomSnip();
            this.frmCS.maxCharCt = this.MaxCharCount;
            this.frmCS.AddSnipClick += new EventHandler(frmCS_AddSnipClick);
            this.frmCS.ShowDialog();
            this.frmCS.Dispose();
        }
        #endregion

        #region GROUP HEADER MANAGEMENT
        /// <summary>
        /// A click on a group header, column header or page column header turns the add-line button
        /// off and raises evSetAddBtn, which has no null test.
        /// </summary>
        private void rt_GH1_PreviewClick(object sender, PreviewMouseEventArgs e)
        {
            this.IsAddBtnOn = false;
            this.evSetAddBtn.Invoke(this, null);
        }
        private void rt_ColHeader_PreviewClick(object sender, PreviewMouseEventArgs e)
        {
            this.IsAddBtnOn = false;
            this.evSetAddBtn.Invoke(this, null);
        }
        private void rt_PageColHeader_PreviewClick(object sender, PreviewMouseEventArgs e)
        {
            this.IsAddBtnOn = false;
            this.evSetAddBtn.Invoke(this, null);
        }

        /// <summary>
        /// The six panels sit 2 units apart in GH1, one per level. Cancelling a panel drops its
        /// tick box and text together for lines without that level.
        /// </summary>
        private void xrPanel1_BeforePrint(object sender, PrintEventArgs e)
        {
            // if group header 1 value is empty, hide panel
            object panelGH1;
            panelGH1 = this.RootReport.GetCurrentColumnValue("GH_L1");
            string currentGH1 = panelGH1.ToString();
            if (string.IsNullOrEmpty(currentGH1))
                e.Cancel = true;
        }

        private void xrPanel3_BeforePrint(object sender, PrintEventArgs e)
        {
            // if group header 2 value is empty, hide panel
            object panelGH2;
            panelGH2 = this.RootReport.GetCurrentColumnValue("GH_L2");
            string currentGH2 = panelGH2.ToString();
            if (string.IsNullOrEmpty(currentGH2))
                e.Cancel = true;
        }

        private void xrPanel4_BeforePrint(object sender, PrintEventArgs e)
        {
            // if group header 3 value is empty, hide panel
            object panelGH3;
            panelGH3 = this.RootReport.GetCurrentColumnValue("GH_L3");
            string currentGH3 = panelGH3.ToString();
            if (string.IsNullOrEmpty(currentGH3))
                e.Cancel = true;
        }

        private void xrPanel5_BeforePrint(object sender, PrintEventArgs e)
        {
            // if group header 4 value is empty, hide panel
            object panelGH4;
            panelGH4 = this.RootReport.GetCurrentColumnValue("GH_L4");
            string currentGH4 = panelGH4.ToString();
            if (string.IsNullOrEmpty(currentGH4))
                e.Cancel = true;

        }

        private void xrPanel6_BeforePrint(object sender, PrintEventArgs e)
        {
            // if group header 5 value is empty, hide panel
            object panelGH5;
            panelGH5 = this.RootReport.GetCurrentColumnValue("GH_L5");
            string currentGH5 = panelGH5.ToString();
            if (string.IsNullOrEmpty(currentGH5))
                e.Cancel = true;

        }

        private void xrPanel7_BeforePrint(object sender, PrintEventArgs e)
        {
            // if group header 6 value is empty, hide panel
            object panelGH6;
            panelGH6 = this.RootReport.GetCurrentColumnValue("GH_L6");
            string currentGH6 = panelGH6.ToString();
            if (string.IsNullOrEmpty(currentGH6))
                e.Cancel = true;

        }
        #endregion

        #region Editable Properties

        // R, W
        public bool IsAddBtnOn
        {
            // Set to false by header clicks before evSetAddBtn is raised.
            get { return this.isAddBtnOn; }
            set
            {
                if (this.isAddBtnOn == value) return;
                this.isAddBtnOn = value;
            }
        }

        //R
        public int CheckBoxesUnchecked
        {
            // Net number of items excluded by tick-box clicks since the last
            // ResetCheckboxesUnchecked.
            get { return this.checkBoxesUnchecked; }
        }
        public void ResetCheckboxesUnchecked()
        {
            this.checkBoxesUnchecked = 0;
        }
        private int checkBoxesUnchecked = 0;


        //R,W
        public int custLoc
        {
            // Location of the last clicked snippet; the added line copies it so the build sorts
            // the two together.
            get { return this._custLoc; }
            set { this._custLoc = value; }
        }

        //R,W
        public int custPos
        {
            // Position (parent id) of the last clicked snippet, which the added line copies.
            get { return this._custPos; }
            set
            {
                if (this._custPos == value) return;
                this._custPos = value;
            }
        }

        //R, W
        public int custMSID
        {
            // MasterDocTSID of the last clicked snippet; the added line is inserted just before it
            // in DT.
            get { return this._custMSID; }
            set
            {
                if (this._custMSID == value) return;
                this._custMSID = value;
            }
        }

        //R,W
        public int currentMSID
        {
            // MasterDocTSID of the template found for that click; the added line is built from its
            // Data.
            get { return this._currentMSID; }
            set
            {
                if (this._currentMSID == value) return;
                this._currentMSID = value;
            }
        }

        //R,W
        public int MaxCharCount
        {
            // Width in pixels that added lines are padded to, taken from the template's groupID.
            get { return maxCharCount; }
            set
            {
                if (this.maxCharCount == value) return;
                this.maxCharCount = value;
            }
        }

        //R and W
        public bool Revise
        {
            get { return this.revise; }
            set
            {
                if (this.revise == value) return;
                this.revise = value;
            }
        }

        //R and W
        public bool Preview
        {
            // When true, preview clicks do nothing and tick boxes use the blank image.
            get { return this.preview; }
            set
            {
                if (this.preview == value) return;
                this.preview = value;
            }
        }

        //R and W
        public bool NewSnip
        {
            // True only while the report runs again after a line is added.
            get { return this.newSnip; }
            set
            {
                if (this.newSnip == value) return;
                this.newSnip = value;
            }
        }

        //R and W
        public int pGH1
        {
            // pGH1 to pGH6 hold the order ids of the header chain for the line being built, level
            // 1 first, and -1 marks an unused level. They have meaning only during
            // PrepareDocDataSet.
            get { return this._GH1; }
            set
            {
                if (this._GH1 == value) return;
                this._GH1 = value;
            }
        }
        //R and W
        public int pGH2
        {
            get { return this._GH2; }
            set
            {
                if (this._GH2 == value) return;
                this._GH2 = value;
            }
        }
        //R and W
        public int pGH3
        {
            get { return this._GH3; }
            set
            {
                if (this._GH3 == value) return;
                this._GH3 = value;
            }
        }
        //R and W
        public int pGH4
        {
            get { return this._GH4; }
            set
            {
                if (this._GH4 == value) return;
                this._GH4 = value;
            }
        }
        //R and W
        public int pGH5
        {
            get { return this._GH5; }
            set
            {
                if (this._GH5 == value) return;
                this._GH5 = value;
            }
        }
        //R and W
        public int pGH6
        {
            get { return this._GH6; }
            set
            {
                if (this._GH6 == value) return;
                this._GH6 = value;
            }
        }

        /// <summary>
        /// Current Floating Column Header
        /// </summary>
        public int CURR_FLOATING_COLHEADER
        {
            // Order id that lines inherit as floatingColHeader. Only top-level groups and
            // childless top-level snippets clear it.
            get { return this._CURR_FLOATING_COLHEADER; }
            set
            {
                if (this._CURR_FLOATING_COLHEADER == value) return;
                this._CURR_FLOATING_COLHEADER = value;
            }
        }
        /// <summary>
        /// Current Column Header
        /// </summary>
        public int CURR_COLHEADER
        {
            // Order id that lines take as ColHeaderID. Any group and any change of parent after a
            // snippet clear it.
            get { return this._CURR_COLHEADER; }
            set
            {
                if (this._CURR_COLHEADER == value) return;
                this._CURR_COLHEADER = value;
            }
        }

        public string ProviderText
        {
            // Text for the provider label in the page header.
            get { return providerText; }
            set
            {
                if (providerText == value) return;
                providerText = value;
            }
        }

        // *** This below code manages precreated images
        // for campatibility with the red icons.
        // This gets rid of that problem *** //
        public Image CheckedImage
        {
            // Each image is built once from its resource, and the same instance serves every tick
            // box.
            get
            {
                if (checkedImage == null)
                {
                    checkedImage = new Bitmap(Properties.Resources.cb_checked);
                }
                return checkedImage;
            }
        }
        public Image UncheckedImage
        {
            get
            {
                if (uncheckedImage == null)
                {
                    uncheckedImage = new Bitmap(Properties.Resources.cb_unchecked);
                }
                return uncheckedImage;
            }
        }
        public Image BlankImage
        {
            get
            {
                if (blankImage == null)
                {
                    blankImage = new Bitmap(Properties.Resources.cb_blank);
                }
                return blankImage;
            }
        }

        #endregion

        // These constants are used as flags so the current row
        // knows what it is and how it is handled for the report
        public const int CONST_SNIP = 0;
        /// <summary>
        /// groupID values in DT are 0 for a snippet, 1 for a column header and 2 for a group.
        /// Values 11 to 999 mark custom-line templates, and the value also gives the template's
        /// padding width.
        /// </summary>
        public const int CONST_COL = 1;
        public const int CONST_GROUP = 2;

        // This constant flags Floating Column Headers
        public const int CONST_FLOATING_COL = 3000;
        /// <summary>
        /// Sealed snippets print like snippets but never take a floating column header.
        /// </summary>
        public const int CONST_SEALED_SNIP = 4500;

        //  Sometimes, I often find it better to flag things as just -1 rather than null, because 
        //    null gets its own weird rules sometimes.
        //  This just simplifies things - -1 really is the default value :)
        public const int CONST_BLANK_INT_VAL = -1;

        /// <summary>
        /// Matches the six GH_L columns and bounds the walk in findTopMostGroupSnip.
        /// </summary>
        public const int CONST_LEVELS_DEEP = 6;
        #region These values are used to determine if the report needs A) snippet editing, B) provider name, C) revision status
        // Everything else is for the report and printing
        public event EventHandler refreshPrintControl;
        /// <summary>
        /// eventRunReport, evShowAddline, evHideAddline and evSetAddBtn are raised without a null
        /// test, so a host needs handlers on them. The other events are tested for null first.
        /// </summary>
        public event EventHandler eventRunReport;
        public event EventHandler evShowAddline;
        public event EventHandler evHideAddline;
        public event EventHandler evFocusPage;
        public event EventHandler evSetAddBtn;
        public event EventHandler evSetPage;
        #endregion

        #region Private Properties
        /// <summary>
        /// Backing fields for the click state above; all start at 0.
        /// </summary>
        private int _custMSID;

        private int _custPos;

        private int _custLoc;

        private int _currentMSID;

        private bool isAddBtnOn;


        private int maxCharCount = 0;

        private bool revise = false;

        /// <summary>
        /// Serves as a flag for the program so the report can handle both DXPreview and Printing
        /// </summary>
        private bool preview = false;

        /// <summary>
        /// Flags the report so that it knows when to scroll to a new Provider snippet
        /// </summary>
        private bool newSnip = false;

        /// <summary>
        /// These values are specially handled by the report, helping it determine whether or not it needs to
        /// separate column/snippet heads and group heads on the level of a snippet
        /// They help determine creation of custom width columns and snippets
        /// </summary>
        private int _GH1;
        private int _GH2;
        private int _GH3;
        private int _GH4;
        private int _GH5;
        private int _GH6;

        // These are helper variables used by the 'BeforePrint' code sections
        private int _CURR_FLOATING_COLHEADER;
        private int _CURR_COLHEADER;
        private string providerText;

        // ***  These are 'cheat' variables    *** //
        // *** which is a simple way to not have
        // every different group header
        // have its own different checkbox *** //
        private Image checkedImage = null;
        private Image uncheckedImage = null;
        private Image blankImage = null;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public delegate void ClickCheckboxEventHandler(object sender, ClickCheckboxEventArgs e);
        /// <summary>
        /// Raised after a tick-box click changes skippedValues, before eventRunReport.
        /// </summary>
        public event ClickCheckboxEventHandler evCheckboxClick;

        /// <summary>
        /// Enabled is true when the click included the item again and false when it excluded it.
        /// </summary>
        public class ClickCheckboxEventArgs : EventArgs
        {
            private readonly bool enabled;

            public ClickCheckboxEventArgs(bool enabled)
            {
                this.enabled = enabled;
            }

            public bool Enabled
            {
                get
                {
                    return this.enabled;
                }
            }
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        /// <summary>
        /// Typed data set the report binds to through tblStandardLines; PrepareDocDataSet clears
        /// and refills it.
        /// </summary>
        private dsDocs dsDocs1;
        private DevExpress.XtraReports.UI.XRRichText rt_GH1;
        private DevExpress.XtraReports.UI.XRRichText rt_GH2;
        private DevExpress.XtraReports.UI.XRRichText rt_GH5;
        private DevExpress.XtraReports.UI.XRRichText rt_GH3;
        private DevExpress.XtraReports.UI.XRRichText rt_GH4;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// Detail text bound to tblStandardLines.Data, with the line's MTSID as its Tag for preview
        /// clicks.
        /// </summary>
        private DevExpress.XtraReports.UI.XRRichText rtf_Detail;
        private DevExpress.XtraReports.UI.XRRichText rt_GH6;
        private DevExpress.XtraReports.UI.XRRichText rtfHeader;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        /// <summary>
        /// The line's tick box. It and the six header boxes all share xrcb_PreviewClick.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_Detail;
        private DevExpress.XtraReports.UI.XRPanel xrPanel3;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_2;
        private DevExpress.XtraReports.UI.XRPanel xrPanel7;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_6;
        private DevExpress.XtraReports.UI.XRPanel xrPanel6;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_5;
        private DevExpress.XtraReports.UI.XRPanel xrPanel5;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_4;
        private DevExpress.XtraReports.UI.XRPanel xrPanel4;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GH_3;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PF_GallanoTech;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRRichText rtfFooter;
        /// <summary>
        /// The single group header band. It groups in ascending order on GH_L1 to GH_L6 and
        /// ColHeaderID, so the rising order ids from PrepareDocDataSet keep groups in build order.
        /// A new value at any level starts a new group.
        /// </summary>
        public DevExpress.XtraReports.UI.GroupHeaderBand GH1;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PF_CompanyNameAndDate;
        /// <summary>
        /// Page-header column header, filled by ph_ColumnHeaders_BeforePrint.
        /// </summary>
        private DevExpress.XtraReports.UI.XRRichText rt_PageColHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PH_ProviderText;
        private DevExpress.XtraReports.UI.XRLabel xrlb_PH_ProviderName;
        /// <summary>
        /// Page-header "continued" title, filled by ph_ContinuedTitleHeader_BeforePrint.
        /// </summary>
        private DevExpress.XtraReports.UI.XRRichText rt_PH_ContentHeader;
        
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(docsReport_v2));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.rtf_Detail = new DevExpress.XtraReports.UI.XRRichText();
            this.xrpb_Detail = new DevExpress.XtraReports.UI.XRPictureBox();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.rt_PageColHeader = new DevExpress.XtraReports.UI.XRRichText();
            this.xrlb_PH_ProviderText = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlb_PH_ProviderName = new DevExpress.XtraReports.UI.XRLabel();
            this.rt_PH_ContentHeader = new DevExpress.XtraReports.UI.XRRichText();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrlb_PF_CompanyNameAndDate = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.xrlb_PF_GallanoTech = new DevExpress.XtraReports.UI.XRLabel();
            this.dsDocs1 = new PelvoRo.dsDocs();
            this.GH1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.rt_GH1 = new DevExpress.XtraReports.UI.XRRichText();
            this.xrpb_GH_1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrPanel3 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrpb_GH_2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.rt_GH2 = new DevExpress.XtraReports.UI.XRRichText();
            this.xrPanel4 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrpb_GH_3 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.rt_GH3 = new DevExpress.XtraReports.UI.XRRichText();
            this.xrPanel5 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrpb_GH_4 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.rt_GH4 = new DevExpress.XtraReports.UI.XRRichText();
            this.xrPanel6 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrpb_GH_5 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.rt_GH5 = new DevExpress.XtraReports.UI.XRRichText();
            this.xrPanel7 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrpb_GH_6 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.rt_GH6 = new DevExpress.XtraReports.UI.XRRichText();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.rtfHeader = new DevExpress.XtraReports.UI.XRRichText();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.rtfFooter = new DevExpress.XtraReports.UI.XRRichText();
            ((System.ComponentModel.ISupportInitialize)(this.rtf_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_PageColHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_PH_ContentHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDocs1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtfHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtfFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.BackColor = System.Drawing.Color.Tan;
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel2});
            this.Detail.Height = 2;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.PrintOnEmptyDataSource = false;
            this.Detail.StylePriority.UseBackColor = false;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPanel2
            // 
            this.xrPanel2.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rtf_Detail,
            this.xrpb_Detail});
            this.xrPanel2.Location = new System.Drawing.Point(4, 0);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.Size = new System.Drawing.Size(823, 2);
            this.xrPanel2.StylePriority.UseBackColor = false;
            // 
            // rtf_Detail
            // 
            this.rtf_Detail.BackColor = System.Drawing.Color.Transparent;
            this.rtf_Detail.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.rtf_Detail.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.Data", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "{0:#,#}")});
            this.rtf_Detail.Location = new System.Drawing.Point(21, 0);
            this.rtf_Detail.Name = "rtf_Detail";
            this.rtf_Detail.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rtf_Detail.SerializableRtfString = resources.GetString("rtf_Detail.SerializableRtfString");
            this.rtf_Detail.Size = new System.Drawing.Size(800, 2);
            this.rtf_Detail.StylePriority.UseBackColor = false;
            this.rtf_Detail.StylePriority.UseBorders = false;
            this.rtf_Detail.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.rtf_Detail_PreviewClick);
            this.rtf_Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rtf_Detail_BeforePrint);
            // 
            // xrpb_Detail
            // 
            this.xrpb_Detail.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.MTSID", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_Detail.Location = new System.Drawing.Point(0, 0);
            this.xrpb_Detail.Name = "xrpb_Detail";
            this.xrpb_Detail.Size = new System.Drawing.Size(2, 2);
            this.xrpb_Detail.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_Detail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_Detail_BeforePrint);
            // 
            // PageHeader
            // 
            this.PageHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rt_PageColHeader,
            this.xrlb_PH_ProviderText,
            this.xrlb_PH_ProviderName,
            this.rt_PH_ContentHeader});
            this.PageHeader.Height = 58;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.PrintOn = DevExpress.XtraReports.UI.PrintOnPages.NotWithReportFooter;
            this.PageHeader.StylePriority.UseBorderColor = false;
            this.PageHeader.StylePriority.UseBorders = false;
            this.PageHeader.StylePriority.UsePadding = false;
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // rt_PageColHeader
            // 
            this.rt_PageColHeader.BackColor = System.Drawing.Color.Transparent;
            this.rt_PageColHeader.BorderWidth = 1;
            this.rt_PageColHeader.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.ColHeaderID", "")});
            this.rt_PageColHeader.Location = new System.Drawing.Point(25, 56);
            this.rt_PageColHeader.Name = "rt_PageColHeader";
            this.rt_PageColHeader.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_PageColHeader.SerializableRtfString = resources.GetString("rt_PageColHeader.SerializableRtfString");
            this.rt_PageColHeader.Size = new System.Drawing.Size(800, 2);
            this.rt_PageColHeader.StylePriority.UseBackColor = false;
            this.rt_PageColHeader.StylePriority.UseBorderWidth = false;
            this.rt_PageColHeader.StylePriority.UsePadding = false;
            this.rt_PageColHeader.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.rt_PageColHeader_PreviewClick);
            this.rt_PageColHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ph_ColumnHeaders_BeforePrint);
            // 
            // xrlb_PH_ProviderText
            // 
            this.xrlb_PH_ProviderText.BackColor = System.Drawing.Color.Transparent;
            this.xrlb_PH_ProviderText.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrlb_PH_ProviderText.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PH_ProviderText.Location = new System.Drawing.Point(240, 50);
            this.xrlb_PH_ProviderText.Name = "xrlb_PH_ProviderText";
            this.xrlb_PH_ProviderText.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrlb_PH_ProviderText.Size = new System.Drawing.Size(585, 2);
            this.xrlb_PH_ProviderText.StylePriority.UseBackColor = false;
            this.xrlb_PH_ProviderText.StylePriority.UseFont = false;
            this.xrlb_PH_ProviderText.StylePriority.UseForeColor = false;
            this.xrlb_PH_ProviderText.StylePriority.UsePadding = false;
            this.xrlb_PH_ProviderText.StylePriority.UseTextAlignment = false;
            this.xrlb_PH_ProviderText.Text = "xrlb_PH_ProviderText";
            this.xrlb_PH_ProviderText.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrlb_PH_ProviderName
            // 
            this.xrlb_PH_ProviderName.BackColor = System.Drawing.Color.Transparent;
            this.xrlb_PH_ProviderName.Font = new System.Drawing.Font("Arial", 9.75F);
            this.xrlb_PH_ProviderName.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PH_ProviderName.Location = new System.Drawing.Point(240, 52);
            this.xrlb_PH_ProviderName.Name = "xrlb_PH_ProviderName";
            this.xrlb_PH_ProviderName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlb_PH_ProviderName.Size = new System.Drawing.Size(585, 2);
            this.xrlb_PH_ProviderName.StylePriority.UseBackColor = false;
            this.xrlb_PH_ProviderName.StylePriority.UseFont = false;
            this.xrlb_PH_ProviderName.StylePriority.UseForeColor = false;
            this.xrlb_PH_ProviderName.StylePriority.UsePadding = false;
            this.xrlb_PH_ProviderName.StylePriority.UseTextAlignment = false;
            this.xrlb_PH_ProviderName.Text = "xrlb_PH_ProviderName";
            this.xrlb_PH_ProviderName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // rt_PH_ContentHeader
            // 
            this.rt_PH_ContentHeader.BackColor = System.Drawing.Color.Transparent;
            this.rt_PH_ContentHeader.BorderWidth = 0;
            this.rt_PH_ContentHeader.Font = new System.Drawing.Font("Arial", 9.75F);
            this.rt_PH_ContentHeader.KeepTogether = true;
            this.rt_PH_ContentHeader.Location = new System.Drawing.Point(50, 54);
            this.rt_PH_ContentHeader.Name = "rt_PH_ContentHeader";
            this.rt_PH_ContentHeader.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_PH_ContentHeader.SerializableRtfString = resources.GetString("rt_PH_ContentHeader.SerializableRtfString");
            this.rt_PH_ContentHeader.Size = new System.Drawing.Size(775, 2);
            this.rt_PH_ContentHeader.StylePriority.UseBackColor = false;
            this.rt_PH_ContentHeader.StylePriority.UseBorderWidth = false;
            this.rt_PH_ContentHeader.StylePriority.UseFont = false;
            this.rt_PH_ContentHeader.StylePriority.UsePadding = false;
            this.rt_PH_ContentHeader.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ph_ContinuedTitleHeader_BeforePrint);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlb_PF_CompanyNameAndDate,
            this.xrPageInfo1,
            this.xrlb_PF_GallanoTech});
            this.PageFooter.Height = 63;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlb_PF_CompanyNameAndDate
            // 
            this.xrlb_PF_CompanyNameAndDate.BackColor = System.Drawing.Color.White;
            this.xrlb_PF_CompanyNameAndDate.CanGrow = false;
            this.xrlb_PF_CompanyNameAndDate.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.xrlb_PF_CompanyNameAndDate.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PF_CompanyNameAndDate.Location = new System.Drawing.Point(48, 0);
            this.xrlb_PF_CompanyNameAndDate.Name = "xrlb_PF_CompanyNameAndDate";
            this.xrlb_PF_CompanyNameAndDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlb_PF_CompanyNameAndDate.Size = new System.Drawing.Size(350, 20);
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseBackColor = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseFont = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseForeColor = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UsePadding = false;
            this.xrlb_PF_CompanyNameAndDate.StylePriority.UseTextAlignment = false;
            this.xrlb_PF_CompanyNameAndDate.Text = "xrlb_PF_CompanyNameAndDate";
            this.xrlb_PF_CompanyNameAndDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.BackColor = System.Drawing.Color.White;
            this.xrPageInfo1.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.xrPageInfo1.ForeColor = System.Drawing.Color.Black;
            this.xrPageInfo1.Format = "{0}";
            this.xrPageInfo1.Location = new System.Drawing.Point(398, 0);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.Number;
            this.xrPageInfo1.Size = new System.Drawing.Size(23, 20);
            this.xrPageInfo1.StylePriority.UseBackColor = false;
            this.xrPageInfo1.StylePriority.UseFont = false;
            this.xrPageInfo1.StylePriority.UseForeColor = false;
            this.xrPageInfo1.StylePriority.UsePadding = false;
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlb_PF_GallanoTech
            // 
            this.xrlb_PF_GallanoTech.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.xrlb_PF_GallanoTech.ForeColor = System.Drawing.Color.Black;
            this.xrlb_PF_GallanoTech.Location = new System.Drawing.Point(583, 0);
            this.xrlb_PF_GallanoTech.Name = "xrlb_PF_GallanoTech";
            this.xrlb_PF_GallanoTech.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlb_PF_GallanoTech.Size = new System.Drawing.Size(242, 23);
            this.xrlb_PF_GallanoTech.StylePriority.UseFont = false;
            this.xrlb_PF_GallanoTech.StylePriority.UseForeColor = false;
            this.xrlb_PF_GallanoTech.StylePriority.UseTextAlignment = false;
            this.xrlb_PF_GallanoTech.Text = "© Year Gallano Technologies, Inc.";
            this.xrlb_PF_GallanoTech.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // dsDocs1
            // 
            this.dsDocs1.DataSetName = "dsDocs";
            this.dsDocs1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // GH1
            // 
            this.GH1.BackColor = System.Drawing.Color.PaleGreen;
            this.GH1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.GH1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel1,
            this.xrPanel3,
            this.xrPanel4,
            this.xrPanel5,
            this.xrPanel6,
            this.xrPanel7});
            this.GH1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("GH_L1", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L2", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L3", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L4", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L5", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("GH_L6", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("ColHeaderID", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GH1.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
            this.GH1.Height = 12;
            this.GH1.Name = "GH1";
            this.GH1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.GH1.StylePriority.UseBackColor = false;
            this.GH1.StylePriority.UseBorders = false;
            this.GH1.StylePriority.UsePadding = false;
            this.GH1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.GH1_BeforePrint);
            // 
            // xrPanel1
            // 
            this.xrPanel1.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rt_GH1,
            this.xrpb_GH_1});
            this.xrPanel1.Location = new System.Drawing.Point(4, 0);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrPanel1.Size = new System.Drawing.Size(823, 2);
            this.xrPanel1.StylePriority.UseBackColor = false;
            this.xrPanel1.StylePriority.UsePadding = false;
            this.xrPanel1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel1_BeforePrint);
            // 
            // rt_GH1
            // 
            this.rt_GH1.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.rt_GH1.BorderWidth = 1;
            this.rt_GH1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L1", "")});
            this.rt_GH1.Location = new System.Drawing.Point(21, 0);
            this.rt_GH1.Name = "rt_GH1";
            this.rt_GH1.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH1.SerializableRtfString = resources.GetString("rt_GH1.SerializableRtfString");
            this.rt_GH1.Size = new System.Drawing.Size(800, 2);
            this.rt_GH1.StylePriority.UseBackColor = false;
            this.rt_GH1.StylePriority.UseBorders = false;
            this.rt_GH1.StylePriority.UseBorderWidth = false;
            this.rt_GH1.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.rt_GH1_PreviewClick);
            this.rt_GH1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH1_BeforePrint);
            // 
            // xrpb_GH_1
            // 
            this.xrpb_GH_1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L1", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_1.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_1.Name = "xrpb_GH_1";
            this.xrpb_GH_1.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_1.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_1_BeforePrint);
            // 
            // xrPanel3
            // 
            this.xrPanel3.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_2,
            this.rt_GH2});
            this.xrPanel3.Location = new System.Drawing.Point(4, 2);
            this.xrPanel3.Name = "xrPanel3";
            this.xrPanel3.Size = new System.Drawing.Size(823, 2);
            this.xrPanel3.StylePriority.UseBackColor = false;
            this.xrPanel3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel3_BeforePrint);
            // 
            // xrpb_GH_2
            // 
            this.xrpb_GH_2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L2", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_2.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_2.Name = "xrpb_GH_2";
            this.xrpb_GH_2.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_2.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_2_BeforePrint);
            // 
            // rt_GH2
            // 
            this.rt_GH2.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L2", "")});
            this.rt_GH2.Location = new System.Drawing.Point(21, 0);
            this.rt_GH2.Name = "rt_GH2";
            this.rt_GH2.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH2.SerializableRtfString = resources.GetString("rt_GH2.SerializableRtfString");
            this.rt_GH2.Size = new System.Drawing.Size(800, 2);
            this.rt_GH2.StylePriority.UseBackColor = false;
            this.rt_GH2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH2_BeforePrint);
            // 
            // xrPanel4
            // 
            this.xrPanel4.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_3,
            this.rt_GH3});
            this.xrPanel4.Location = new System.Drawing.Point(4, 4);
            this.xrPanel4.Name = "xrPanel4";
            this.xrPanel4.Size = new System.Drawing.Size(823, 2);
            this.xrPanel4.StylePriority.UseBackColor = false;
            this.xrPanel4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel4_BeforePrint);
            // 
            // xrpb_GH_3
            // 
            this.xrpb_GH_3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L3", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_3.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_3.Name = "xrpb_GH_3";
            this.xrpb_GH_3.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_3.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_3_BeforePrint);
            // 
            // rt_GH3
            // 
            this.rt_GH3.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L3", "")});
            this.rt_GH3.Location = new System.Drawing.Point(21, 0);
            this.rt_GH3.Name = "rt_GH3";
            this.rt_GH3.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH3.SerializableRtfString = resources.GetString("rt_GH3.SerializableRtfString");
            this.rt_GH3.Size = new System.Drawing.Size(800, 2);
            this.rt_GH3.StylePriority.UseBackColor = false;
            this.rt_GH3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH3_BeforePrint);
            // 
            // xrPanel5
            // 
            this.xrPanel5.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_4,
            this.rt_GH4});
            this.xrPanel5.Location = new System.Drawing.Point(4, 6);
            this.xrPanel5.Name = "xrPanel5";
            this.xrPanel5.Size = new System.Drawing.Size(823, 2);
            this.xrPanel5.StylePriority.UseBackColor = false;
            this.xrPanel5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel5_BeforePrint);
            // 
            // xrpb_GH_4
            // 
            this.xrpb_GH_4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L4", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_4.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_4.Name = "xrpb_GH_4";
            this.xrpb_GH_4.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_4.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_4_BeforePrint);
            // 
            // rt_GH4
            // 
            this.rt_GH4.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L4", "")});
            this.rt_GH4.Location = new System.Drawing.Point(21, 0);
            this.rt_GH4.Name = "rt_GH4";
            this.rt_GH4.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH4.SerializableRtfString = resources.GetString("rt_GH4.SerializableRtfString");
            this.rt_GH4.Size = new System.Drawing.Size(800, 2);
            this.rt_GH4.StylePriority.UseBackColor = false;
            this.rt_GH4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH4_BeforePrint);
            // 
            // xrPanel6
            // 
            this.xrPanel6.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_5,
            this.rt_GH5});
            this.xrPanel6.Location = new System.Drawing.Point(4, 8);
            this.xrPanel6.Name = "xrPanel6";
            this.xrPanel6.Size = new System.Drawing.Size(823, 2);
            this.xrPanel6.StylePriority.UseBackColor = false;
            this.xrPanel6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel6_BeforePrint);
            // 
            // xrpb_GH_5
            // 
            this.xrpb_GH_5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L5", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_5.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_5.Name = "xrpb_GH_5";
            this.xrpb_GH_5.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_5.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_5_BeforePrint);
            // 
            // rt_GH5
            // 
            this.rt_GH5.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L5", "")});
            this.rt_GH5.Location = new System.Drawing.Point(21, 0);
            this.rt_GH5.Name = "rt_GH5";
            this.rt_GH5.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH5.SerializableRtfString = resources.GetString("rt_GH5.SerializableRtfString");
            this.rt_GH5.Size = new System.Drawing.Size(800, 2);
            this.rt_GH5.StylePriority.UseBackColor = false;
            this.rt_GH5.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH5_BeforePrint);
            // 
            // xrPanel7
            // 
            this.xrPanel7.BackColor = System.Drawing.Color.Transparent;
            this.xrPanel7.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GH_6,
            this.rt_GH6});
            this.xrPanel7.Location = new System.Drawing.Point(4, 10);
            this.xrPanel7.Name = "xrPanel7";
            this.xrPanel7.Size = new System.Drawing.Size(823, 2);
            this.xrPanel7.StylePriority.UseBackColor = false;
            this.xrPanel7.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrPanel7_BeforePrint);
            // 
            // xrpb_GH_6
            // 
            this.xrpb_GH_6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Image", null, "tblStandardLines.GH_L6", ""),
            new DevExpress.XtraReports.UI.XRBinding("Tag", null, "tblStandardLines.MTSID", "")});
            this.xrpb_GH_6.Location = new System.Drawing.Point(0, 0);
            this.xrpb_GH_6.Name = "xrpb_GH_6";
            this.xrpb_GH_6.Size = new System.Drawing.Size(2, 2);
            this.xrpb_GH_6.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(this.xrcb_PreviewClick);
            this.xrpb_GH_6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrpb_GH_6_BeforePrint);
            // 
            // rt_GH6
            // 
            this.rt_GH6.BackColor = System.Drawing.Color.Transparent;
            this.rt_GH6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Rtf", null, "tblStandardLines.GH_L6", "")});
            this.rt_GH6.Location = new System.Drawing.Point(21, 0);
            this.rt_GH6.Name = "rt_GH6";
            this.rt_GH6.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rt_GH6.SerializableRtfString = resources.GetString("rt_GH6.SerializableRtfString");
            this.rt_GH6.Size = new System.Drawing.Size(800, 2);
            this.rt_GH6.StylePriority.UseBackColor = false;
            this.rt_GH6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rt_GH6_BeforePrint);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rtfHeader});
            this.ReportHeader.Height = 82;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // rtfHeader
            // 
            this.rtfHeader.BackColor = System.Drawing.Color.Transparent;
            this.rtfHeader.BorderWidth = 0;
            this.rtfHeader.Location = new System.Drawing.Point(4, 50);
            this.rtfHeader.Name = "rtfHeader";
            this.rtfHeader.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rtfHeader.SerializableRtfString = resources.GetString("rtfHeader.SerializableRtfString");
            this.rtfHeader.Size = new System.Drawing.Size(700, 15);
            this.rtfHeader.StylePriority.UseBackColor = false;
            this.rtfHeader.StylePriority.UseBorderWidth = false;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.rtfFooter});
            this.ReportFooter.Height = 15;
            this.ReportFooter.KeepTogether = true;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.PrintAtBottom = true;
            this.ReportFooter.StylePriority.UseTextAlignment = false;
            this.ReportFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // rtfFooter
            // 
            this.rtfFooter.BackColor = System.Drawing.Color.Transparent;
            this.rtfFooter.BorderWidth = 0;
            this.rtfFooter.KeepTogether = true;
            this.rtfFooter.Location = new System.Drawing.Point(50, 0);
            this.rtfFooter.Name = "rtfFooter";
            this.rtfFooter.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.rtfFooter.SerializableRtfString = resources.GetString("rtfFooter.SerializableRtfString");
            this.rtfFooter.Size = new System.Drawing.Size(772, 15);
            this.rtfFooter.StylePriority.UseBackColor = false;
            this.rtfFooter.StylePriority.UseBorderWidth = false;
            // 
            // docsReport_v2
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.GH1,
            this.ReportHeader,
            this.ReportFooter});
            this.DataMember = "tblStandardLines";
            this.DataSource = this.dsDocs1;
            this.GridSize = new System.Drawing.Size(2, 2);
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.Version = "8.2";
            ((System.ComponentModel.ISupportInitialize)(this.rtf_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_PageColHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_PH_ContentHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDocs1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rt_GH6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtfHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtfFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
