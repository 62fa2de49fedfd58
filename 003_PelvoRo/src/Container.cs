/*
 * Holds the helpers and data types around a category tree and the application's local data. The
 * DevExpress TreeListOperation subclasses have an Execute that runs once for each node a tree
 * traversal visits. Some use a node's ImageIndex as its checked or radio state, comparing it with
 * the selected and unselected image indexes the caller passes in. Others read node cells named in
 * retainColumns and gather ids into lists, which the caller reads from the same operation object
 * after the walk. The remaining classes are constants and plain holders: help pages with clickable
 * help icons that share one event, search stop-word stripping, RTF checklist marker detection,
 * license state, the table groups used to update local data, and a picture-box group record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace PelvoRo
{
    /// <summary>
    /// Toggles the icon of the one node whose Id equals nodeID, so a full traversal behaves like a
    /// click on a checkbox. Nodes with any other Id are left alone.
    /// </summary>
    public class CNOprocessCheckedTreelist : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {

        /// <summary>
        /// Id of the node to toggle, compared with TreeListNode.Id, the node's internal id rather
        /// than a column value.
        /// </summary>
        private int nodeID;
        /// <summary>
        /// Image index that counts as checked; unselected is the index that counts as unchecked.
        /// Both must be valid indexes in the tree's image list.
        /// </summary>
        private int selected;
        private int unselected;

        public CNOprocessCheckedTreelist(int nodeID, int selected, int unselected)
        {
            this.nodeID = nodeID;
            this.selected = selected;
            this.unselected = unselected;

        }

        /// <summary>
        /// Does nothing unless this node is the target, so running the operation over every node
        /// changes at most one node.
        /// </summary>
        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {

            if (node.Id == nodeID)
            {

                // Only an exact match with selected counts as checked. Any other index, including
                // a third state, becomes selected: an index of 2 with selected 1 and unselected 0
                // ends up as 1.
                if (node.ImageIndex == selected)
                {
                    node.ImageIndex = unselected;
                    // SelectImageIndex is kept equal to ImageIndex so the icon does not change
                    // when the node is focused.
                    node.SelectImageIndex = unselected;
                }
                else
                {
                    node.ImageIndex = selected;
                    node.SelectImageIndex = selected;
                }
            }
        }

    }

    /// <summary>
    /// Answers whether any node whose fldMID cell equals mid shows the selected image. Create it,
    /// run it over the tree, then read IsAtleastOneSelected.
    /// </summary>
    public class CNOSetParentSelection : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {

        /// <summary>
        /// Starts false in the constructor and is only ever set to true during Execute. A reused
        /// instance therefore keeps a true result from an earlier traversal.
        /// </summary>
        private bool isAtleastOneSelected;
        private int selected;
        private int mid;

        public bool IsAtleastOneSelected
        {
            get { return isAtleastOneSelected; }
            set
            {
                if (isAtleastOneSelected != value)
                {
                    isAtleastOneSelected = value;
                }
            }

        }


        public CNOSetParentSelection(int mid, int selected)
        {
            this.mid = mid;
            this.selected = selected;
            IsAtleastOneSelected = false;
        }


        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {

            // A mid of zero or less never matches, so the flag stays false. The fldMID cell must
            // hold a boxed int: unboxing a null throws NullReferenceException and a DBNull throws
            // InvalidCastException. Because && short-circuits, the cell is only read when mid is
            // positive.
            if ((mid > 0) && (mid == (int)node[retainColumns.fldMID]))
            {
                if (node.ImageIndex == selected)
                {
                    IsAtleastOneSelected = true;
                }

            }

        }
    }

    /// <summary>
    /// Forces the node with Id nodeID to show the image index selectSwitch, whatever it showed
    /// before. It is the unconditional counterpart of the toggling operations.
    /// </summary>
    public class CNOSetParentSwitch : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {
        private int nodeID;
        private int selectSwitch;

        public CNOSetParentSwitch(int nodeID, int selectSwitch)
        {
            this.selectSwitch = selectSwitch;
            this.nodeID = nodeID;
        }


        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {

            if (node.Id == nodeID)
            {
                node.ImageIndex = selectSwitch;
                node.SelectImageIndex = selectSwitch;
            }
        }
    }

    /// <summary>
    /// Copies the checked state of the node's parent onto the node whose Id equals nodeID, so a
    /// child follows its parent after the parent is toggled.
    /// </summary>
    public class CNOprocessChildren : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {

        private int nodeID;
        private int selected;
        private int unselected;


        public CNOprocessChildren(int nodeID, int selected, int unselected)
        {
            this.nodeID = nodeID;
            this.selected = selected;
            this.unselected = unselected;
        }

        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {

            // A root-level node has no ParentNode and is skipped, so its icon stays as it is.
            if ((node.Id == nodeID) && (node.ParentNode != null))
            {
                // Any parent index other than selected makes the child unselected. With selected 1
                // and unselected 0, a parent showing 2 sets the child to 0.
                if (node.ParentNode.ImageIndex == selected)
                {
                    node.ImageIndex = selected;
                    node.SelectImageIndex = selected;
                }
                else
                {
                    node.ImageIndex = unselected;
                    node.SelectImageIndex = unselected;
                }
            }
        }
    }

    /// <summary>
    /// Holds a selected image index and two public ArrayLists that callers can read after a
    /// traversal.
    /// </summary>
    public class CNOgetCategories : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {
        public System.Collections.ArrayList childAL = new System.Collections.ArrayList();
        public System.Collections.ArrayList masterAL = new System.Collections.ArrayList();


        private int selected;

        public CNOgetCategories(int selected)
        {
            this.selected = selected;
        }


        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {


            // A node matches when its icon is the selected image, its fldCID is positive and its
            // fldMID is zero. Each cell read must hold a boxed int, and && stops at the first
            // condition that is false.
            if ((node.ImageIndex == selected) && ((int)node[retainColumns.fldCID] > 0) && ((int)node[retainColumns.fldMID] == 0))
            {

            }
        }

    }

    /// <summary>
    /// Collects one retainBibCats entry for each checked node that has a positive fldCID. It
    /// decides by the fldCheckState column rather than by the node icon.
    /// </summary>
    public class CNOCheckSelections : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {
        /// <summary>
        /// Filled in traversal order and never cleared, so running the same instance twice doubles
        /// the entries.
        /// </summary>
        private System.Collections.ArrayList alChildDocs;


        public CNOCheckSelections()
        {
            alChildDocs = new System.Collections.ArrayList();
        }


        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // fldCheckState must hold a boxed bool. fldCID is only unboxed for checked nodes,
            // because && short-circuits.
            if ((bool)node[retainColumns.fldCheckState] && ((int)node[retainColumns.fldCID] > 0))
            {
                // The entry's mid is always 0 and its cid is the node's Col_Id value, not its
                // fldCID value.
                alChildDocs.Add(new retainBibCats(0, (int)node[retainColumns.Col_Id]));
            }

        }

        /// <summary>
        /// Returns the instance's own list rather than a copy, so changes the caller makes show up
        /// in later calls.
        /// </summary>
        public System.Collections.ArrayList GetChildDocs()
        {
            return alChildDocs;
        }
    }

    /// <summary>
    /// Makes the node with Id nodeID act like a radio button within its sibling group: its state
    /// flips, then every sibling is set to unselected.
    /// </summary>
    public class CNOemulateRadiobutton : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {
        private int nodeID;
        private int selected;
        private int unselected;

        public CNOemulateRadiobutton(int nodeID, int selected, int unselected)
        {
            this.nodeID = nodeID;
            this.selected = selected;
            this.unselected = unselected;
        }

        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Returning here for non-target nodes means the sibling reset runs only once per
            // traversal, when the target is visited.
            if (node.Id != nodeID)
            {
                return;
            }

            // This tests for unselected, while CNOprocessCheckedTreelist tests for selected, so a
            // third index becomes unselected here. Clicking a node that is already selected leaves
            // its whole sibling group unselected. Only siblings change; their children keep their
            // icons.
            if (node.ImageIndex == unselected)
            {
                node.ImageIndex = selected;
                node.SelectImageIndex = selected;
            }
            else
            {
                node.ImageIndex = unselected;
                node.SelectImageIndex = unselected;
            }


            // The loop skips the target itself, so the state set just above is kept. A top-level
            // node's siblings are the tree's root nodes.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode childNode in (node.ParentNode != null ? node.ParentNode.Nodes : node.TreeList.Nodes))
            {
                if (childNode.Id != node.Id)
                {
                    childNode.ImageIndex = unselected;
                    childNode.SelectImageIndex = unselected;
                }
            }
        }
    }

    /// <summary>
    /// A pair of ints, mid and cid, built by CNOCheckSelections with mid 0. Both setters only
    /// assign when the value differs, which has the same result as a plain assignment.
    /// </summary>
    public class retainBibCats
    {
        private int _mid;
        private int _cid;

        public int mid
        {
            get { return _mid; }
            set
            {
                if (_mid != value)
                {
                    _mid = value;
                }
            }
        }

        public int cid
        {
            get { return _cid; }
            set
            {
                if (_cid != value)
                {
                    _cid = value;
                }
            }
        }

        public retainBibCats(int mid, int cid)
        {
            this.mid = mid;
            this.cid = cid;
        }

    }

    /// <summary>
    /// The FieldNames of the category tree columns the tree operations read from each node: the row
    /// id, the master and child category ids (ints) and the check state (bool).
    /// </summary>
    public class retainColumns
    {
        public const string Col_Id = "Col_Id";
        public const string fldMID = "fldMID";
        public const string fldCID = "fldCID";
        public const string fldCheckState = "fldCheckState";
    }



    /// <summary>
    /// Gathers ids of nodes that show selectedImage into one int list, and GetCategories returns
    /// that list as an array. catSwitch picks which nodes qualify and which of their cells is
    /// taken.
    /// </summary>
    public class CNOProcessCategories : DevExpress.XtraTreeList.Nodes.Operations.TreeListOperation
    {
        /// <summary>
        /// When true, only nodes with fldMID of 0 add their Col_Id. When false, nodes with a
        /// positive fldMID add their Col_Id, and nodes with fldMID 0 and a positive fldCID add
        /// their fldCID.
        /// </summary>
        private bool catSwitch;
        private int selectedImage;
        /// <summary>
        /// Filled across the traversal and never cleared, so a reused instance keeps the ids from
        /// earlier walks.
        /// </summary>
        private System.Collections.ArrayList al = new System.Collections.ArrayList();
        private int[] categories;


        public CNOProcessCategories(bool catSwitch, int tlSelectedImage)
        {
            this.catSwitch = catSwitch;
            this.selectedImage = tlSelectedImage;

        }


        /// <summary>
        /// Nodes that do not show the selected image are ignored. All cells read below must hold
        /// boxed ints.
        /// </summary>
        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            if (node.ImageIndex == selectedImage)
            {
                bool switchcat = false;

                if (catSwitch)
                {
                    if ((int)node[retainColumns.fldMID] == 0)
                        switchcat = true;
                }
                else
                {
                    // Worked case with catSwitch false: node A has fldMID 0, fldCID 7 and Col_Id
                    // 3, so it adds 7; node B has fldMID 2 and Col_Id 10, so it adds 10. The
                    // result is [7, 10], mixing fldCID and Col_Id values in one list. A negative
                    // fldMID adds nothing.
                    if ((int)node[retainColumns.fldMID] > 0)
                        switchcat = true;
                    else
                        if (((int)node[retainColumns.fldMID] == 0) && ((int)node[retainColumns.fldCID] > 0))
                            al.Add((int)node[retainColumns.fldCID]);
                }


                if (switchcat)
                    al.Add((int)node[retainColumns.Col_Id]);

            }
        }


        /// <summary>
        /// Builds a new array in traversal order on every call and stores it in categories. An
        /// empty list gives a zero-length array.
        /// </summary>
        public int[] GetCategories()
        {
            categories = new int[al.Count];

            for (int i = 0; i < al.Count; i++)
            {
                categories[i] = (int)al[i];
            }

            return categories;
        }

    }




    //Help Data Management classes
    public class AssignHelp
    {

        /// <summary>
        /// Raised from the MouseDown of every PictureBox made by GetHelpDocPicBox. The sender is
        /// that box, whose Tag and Name hold the helpFileRef string, and the EventArgs passed is
        /// null.
        /// </summary>
        public event EventHandler helpClick;

        //Constants for defining which is the associate HTML help page
        public const int HELP_MAIN = 1000; public const int HELP_MAIN_TAB = 1; public const string HELP_MAIN_HTML = "Help_Page_Main.html";
        /// <summary>
        /// Each help topic is a triple of id, tab number and HTML page name, and InitHelpArray
        /// wraps each triple in a helpData.
        /// </summary>
        public const int HELP_BIBSEARCH = 1001; public const int HELP_BIBSEARCH_TAB = 2; public const string HELP_BIBSEARCH_HTML = "Help_Page_BibSearch.html";
        public const int SUPPORT_MAIN = 1100; public const int SUPPORT_MAIN_TAB = 3; public const string SUPPORT_MAIN_HTML = "Support_Page_Main.html";
        public const int FAQ_MAIN = 1105; public const int FAQ_MAIN_TAB = 4; public const string FAQ_MAIN_HTML = "Help_Page_FAQ.html";
        public const int USERGUIDE_MAIN = 1010; public const int USERGUIDE_MAIN_TAB = 5; public const string USERGUIDE_MAIN_HTML = "Help_Page_UserGuide.html";
        /// <summary>
        /// FEEDBACK_MAIN has no tab or page constant and is not added to helpArray.
        /// </summary>
        public const int FEEDBACK_MAIN = 9001;
        public const int WINFORMS_PASS_HANDLE = 9;//key for customform - if it is the content form, the PictureBox group is different


        /// <summary>
        /// Set to a new list of five helpData entries in the constructor. Since the setter is
        /// public, callers can replace the list.
        /// </summary>
        private System.Collections.ArrayList _helpArray;
        public System.Collections.ArrayList helpArray
        {
            get { return _helpArray; }
            set
            {
                if (_helpArray != value)
                {
                    _helpArray = value;
                }
            }
        }


        public AssignHelp()
        {
            InitHelpArray();
        }

        /// <summary>
        /// Adds the entries in the order main, bibliography search, support, FAQ, user guide. Their
        /// ArrayList positions 0 to 4 are therefore each one less than the tab numbers 1 to 5.
        /// </summary>
        private void InitHelpArray()
        {
            helpArray = new System.Collections.ArrayList();

            helpArray.Add(new helpData(HELP_MAIN, HELP_MAIN_TAB, HELP_MAIN_HTML));
            helpArray.Add(new helpData(HELP_BIBSEARCH, HELP_BIBSEARCH_TAB, HELP_BIBSEARCH_HTML));
            helpArray.Add(new helpData(SUPPORT_MAIN, SUPPORT_MAIN_TAB, SUPPORT_MAIN_HTML));
            helpArray.Add(new helpData(FAQ_MAIN, FAQ_MAIN_TAB, FAQ_MAIN_HTML));
            helpArray.Add(new helpData(USERGUIDE_MAIN, USERGUIDE_MAIN_TAB, USERGUIDE_MAIN_HTML));

        }

        /// <summary>
        /// Builds a 45 by 45 clickable help icon docked to the right of its parent. A click on it
        /// raises helpClick with the box as sender.
        /// </summary>
        public PictureBox GetHelpDocPicBox(string helpFileRef)
        {

            PictureBox theBox = new PictureBox();
            // The reference is kept in both Tag and Name so an event handler can recover it from
            // the sender.
            theBox.Tag = helpFileRef;
            theBox.Name = helpFileRef.ToString();
            theBox.Size = new System.Drawing.Size(45, 45);
            theBox.Dock = DockStyle.Right;
            theBox.Image = PelvoRo.Properties.Resources.ICON_HELP2_SM;
            // Each box gets its own subscription. The handler does not check which mouse button
            // was pressed, so a right-click also raises helpClick.
            theBox.MouseDown += new MouseEventHandler(pbox_MouseDown);
            theBox.Cursor = Cursors.Hand;

            // A new ToolTip is created for every box and attached only to that box.
            ToolTip Tip = new ToolTip();
            Tip.SetToolTip(theBox, "Click here for help with this screen");

            return theBox;

        }

        /// <summary>
        /// Same as the overload above, but the box takes its size and image from img and docks to
        /// the left. img must not be null, because its Width is read.
        /// </summary>
        public PictureBox GetHelpDocPicBox(string helpFileRef, Bitmap img)
        {
            PictureBox theBox = new PictureBox();
            theBox.Tag = helpFileRef;
            theBox.Name = helpFileRef.ToString();
            theBox.Size = new System.Drawing.Size(img.Width, img.Height);
            theBox.Dock = DockStyle.Left;
            theBox.Image = img;
            theBox.MouseDown += new MouseEventHandler(pbox_MouseDown);
            theBox.Cursor = Cursors.Hand;

            ToolTip Tip = new ToolTip();
            Tip.SetToolTip(theBox, "Click here for help with this screen");

            return theBox;

        }

        /// <summary>
        /// A handler must be attached to helpClick before any box is clicked, because Invoke on an
        /// event with no subscribers throws NullReferenceException.
        /// </summary>
        private void pbox_MouseDown(object sender, MouseEventArgs e)
        {
            helpClick.Invoke(sender, null);
        }
    }

    /// <summary>
    /// One help topic: the id in mid, the tab number in tabid and the HTML page name in htmlPage.
    /// Each setter only assigns when the value differs.
    /// </summary>
    public class helpData
    {
        private int _mid;
        private int _tabid;
        private string _htmlPage;

        public int mid
        {
            get { return _mid; }
            set
            {
                if (_mid != value)
                {
                    _mid = value;
                }
            }
        }

        public int tabid
        {
            get { return _tabid; }
            set
            {
                if (_tabid != value)
                {
                    _tabid = value;
                }
            }
        }

        public string htmlPage
        {
            get { return _htmlPage; }
            set
            {
                if (_htmlPage != value)
                {
                    _htmlPage = value;
                }
            }
        }

        public helpData(int midParam, int tabIDParam, string htmlPageParam)
        {
            this.mid = midParam;
            this.tabid = tabIDParam;
            this.htmlPage = htmlPageParam;
        }
    }


    public class commonSet1//a set that has things to share across multiple classes
    {
        /// <summary>
        /// Returns a string of count spaces: 4 gives "    " and 0 gives an empty string. A negative
        /// count makes PadLeft throw ArgumentOutOfRangeException.
        /// </summary>
        public static String Indent(int count)
        {
            return "".PadLeft(count);
        }        

 
    }//end common set1 class


    #region DataManagement

    #region DataOperations

    /// <summary>
    /// Static constants and helpers for searching, checklist RTF processing, data states and window
    /// focus.
    /// </summary>
    public class CommonData
    {
        /// <summary>
        /// All entries are lowercase, plus "-". stripInvalidSearchWords matches them with the
        /// default case-sensitive string equality, so "The" is kept while "the" is removed. The
        /// array is public, static and not readonly, so other code can change its contents.
        /// </summary>
        public static string[] ARRAY_SKIPPED_SEARCH_WORDS = new string[] { "a", "all", "am", "an", "and", "any", "are", "as", "at",
                                                                            "be", "but", "can", "did", "do", "does", "for", "from", "had", 
                                                                            "has", "have", "here", "how", "i", "if", "in", "is", "it", "no",
                                                                            "not", "of", "on", "or", "so", "that", "the", "then", "there",
                                                                            "this", "to", "too", "up", "use", "what", "when", "where", "who",
                                                                            "why", "-", "you"};
        #region Const
        //Application Constant Schema
        public const string CONST_FORMPRO_TITLE = "FormPro";
        public const string CONST_FORMPRO_TITLE_UPDATE = "Updating FormPro";
        public const string WEBSERVICE_KEY = "YOUR_WEBSERVICE_KEY";
        /// <summary>
        /// The registration code a new install saves until a real code is entered: the trial code.
        /// </summary>
        public const string CONST_BLANK_REGCODE = LicenseData.trialDefaultCode;

        /// <summary>
        /// The general category keys are strings, not ints, so comparisons must be against string
        /// values.
        /// </summary>
        public const string BIB_GENERAL_MASTER_INJURY_KEY = "-1";
        public const string BIB_GENERAL_MASTER_INJURY_VALUE = "General";
        public const string BIB_GENERAL_CHILD_INJURY_KEY = "9913188";

        //these are used to identify the difference between the misc legacy checklist processing Replace Field (&*&*#) and 
        //the new generic DocForm processing Replace Field (&^&^#).
        public const int CONST_CHECKLIST_EVAL_REPLACE = 109; //Must match Main Document Key
        public const int CONST_CHECKLIST_INSTRUCTION_REPLACE = 106; //Must match Main Document Key
        public const int CONST_MODULETYPE_CHECKLIST = 30;
        public const int CONST_MODULETYPE_DOCFORM = 20;

        //new constants
        public const string CONST_CHECKLIST_STRKEY_EVAL = "li360\\b\\f0\\fs20 Evaluations";
        /// <summary>
        /// RTF fragments, including control words such as \b, \f0 and \fsN, that mark checklist
        /// sections. CheckCheckListForPreFlag needs an exact substring match, so a different font
        /// size or bold flag in the source text makes a marker invisible to it.
        /// </summary>
        public const string CONST_CHECKLIST_STRKEY_INSTRUCTIONS = "\\f0\\fs20 Instructions:";
        public const string CONST_CHECKLIST_STRKEY_FUNCTIONAL_ASSIST = "\\b\\f0\\fs18 Activities of Daily Living and Instrumental Activities of Daily Living";
        public const string CONST_CHECKLIST_STRKEY_ROUTINE_CARE = "\\b\\f0\\fs20 Routine Care";
        public const string CONST_CHECKLIST_STRKEY_SURGERYPROCEDURAL = "\\b\\f0\\fs20 Surgery and Procedural Treatment";
        public const string CONST_CHECKLIST_STRKEY_DIAGNOSTIC_TESTING = "\\b\\f0\\fs20 Diagnostic Testing";
        public const string CONST_CHECKLIST_STRKEY_ASSISTIVE_TECHNOLOGY = "\\b\\f0\\fs20 Assistive Technology";
        public const string CONST_CHECKLIST_STRKEY_SUPPLIES = "\\b\\f0\\fs20 Supplies";
        public const string CONST_CHECKLIST_STRKEY_PERSONAL_ASSISTANCE = "\\b\\f0\\fs20 Personal Assistance";
        public const string CONST_CHECKLIST_STRKEY_FACILITY_BASED_LIVING = "\\b\\f0\\fs20 Facility-based Living";
        public const string CONST_CHECKLIST_STRKEY_COMPLICATIONS = "\\b\\f0\\fs22 Complications";
        //these headers (new constants) are to make it easier to replace in the new processing of Checklists
        public const string CONST_CHECKLIST_COLHEADER_SUPPLIES = "\\tx10620\\f0\\fs24   \\fs18\\line\\tab Starting\\tab Ending\\tab Replacement";
        /// <summary>
        /// Column header RTF for the checklist sections. The \txN and \tqc control words set tab
        /// stops in twips and a centred tab, and the \tab words that follow move text to those
        /// stops.
        /// </summary>
        public const string CONST_CHECKLIST_COLHEADER_ASSISTIVE_TECHNOLOGY = "\\tx10620\\f0\\fs18\\line\\tab Starting\\tab Ending\\tab Replacement";
        public const string CONST_CHECKLIST_COLHEADER_ADLS = "\\tx10980\\f0\\fs18\\line\\tab\\ul Ind\\ulnone\\tab\\ul Mod Ind\\ulnone\\tab\\ul Supervision";
        public const string CONST_CHECKLIST_COLHEADER_PERSONAL_ASSISTANCE = "\\tx3725\\tqc\\tx5165\\f0\\fs18\\tab Starting \\tab Ending";
        public const string CONST_CHECKLIST_COLHEADER_FACILITY_BASED_LIVING = "\\tx5190\\f0\\fs18\\tab Starting \\tab Ending\\par  \\pard\\li360\\tqc\\tx2520\\tqc\\tx3750\\tqc\\tx5190\\tqc\\tx7920\\tab\\ul";
        public const string CONST_CHECKLIST_COLHEADER_COMPLICATIONS = "\\tx7560\\f0\\fs18\\line\\tab\\ul Present";

        /// <summary>
        /// An RTF header that declares a single font f0 in its font table, then starts a paragraph
        /// indented 360 twips (a quarter inch) at \fs18, which is 9 points.
        /// </summary>
        public const string CONST_CHECKLIST_BASE_RTF = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fnil Arial Unicode MS;}}  \\viewkind4\\uc1\\pard\\li360\\f0\\fs18\\par";

        /// <summary>
        /// Quote characters used as delimiters in search text.
        /// </summary>
        public const string CONST_SEARCH_DELIM_SINGLEQUOTE = "\'";
        public const string CONST_SEARCH_DELIM_DOUBLEQUOTES = "\"";

        //Data connection states
        public const int CONST_DATACONNECTION_PROBLEM = 0;
        /// <summary>
        /// Each group of state codes starts again at 0, so codes from different groups overlap and
        /// must only be compared with codes from their own group.
        /// </summary>
        public const int CONST_DATACONNECTION_GOOD = 1;
        public const int CONST_DATACONNECTION_NONE_NOLOCALDATA = 2;
        public const int CONST_DATACONNECTION_NONE_WITHLOCALDATA = 3;
        public const int CONST_DATACONNECTION_NONE_NOREQUIREDDATA = 4;

        //Local data states
        public const int CONST_DATASTATES_STARTUP = 0;
        public const int CONST_DATASTATES_CURRENT = 1;
        public const int CONST_DATASTATES_OVERWRITING = 2;
        public const int CONST_DATASTATES_NEEDSOVERWRITE = 3;
        public const int CONST_DATASTATES_FILLINGTEMP = 4;

        //Data actions
        public const int CONST_ACTION_OVERWRITE = 0;
        public const int CONST_ACTION_FILLMAIN = 1;
        public const int CONST_ACTION_FILLTEMP = 2;

        //Database version states
        public const int CONST_DATABASE_VER_OFFLINE = 0;
        public const int CONST_DATABASE_VER_CURRENT = 1;
        public const int CONST_DATABASE_VER_OUTDATED = 2;


        /// <summary>
        /// Removes every stop word from the list in place, keeping the relative order of the other
        /// words.
        /// </summary>
        public static void stripInvalidSearchWords(ref System.Collections.Generic.List<string> str)
        {
            // The copy only sets how many passes run, one per original item. Removing items from
            // str does not disturb this loop.
            string[] arry = new string[str.Count];
            str.CopyTo(arry);

            foreach (string item in arry)//using a copy of the original list(foreach in for item)
            {
                foreach (string stopWord in ARRAY_SKIPPED_SEARCH_WORDS)//list standard articles etc. not to include
                {
                    // List.Remove deletes only the first occurrence, so each pass removes at most
                    // one copy of each stop word. A word can appear no more times than the list
                    // has items, so enough passes run to remove every copy. For example,
                    // ["the","knee","the"] has 3 items, so 3 passes run: the first two remove one
                    // "the" each and the result is ["knee"].
                    if (str.Contains(stopWord))
                    {
                        //strip it out
                        str.Remove(stopWord);
                    }


                }//for each search string in split array
            }
        }

        //Convert String to ByteArray (For Authorization to Webservice)
        public static byte[] StrToByteArray(string str)
        {
            // Encodes as UTF-8 without a byte order mark, so ASCII text gives one byte per
            // character and "é" gives two. A null str makes GetBytes throw ArgumentNullException.
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);

        }

        /// <summary>
        /// Returns true when the text contains any of the eleven CONST_CHECKLIST_STRKEY markers,
        /// using case-sensitive ordinal Contains. The string is only read, and a null str throws
        /// NullReferenceException.
        /// </summary>
        public static bool CheckCheckListForPreFlag(ref string str)
        {
            if (str.Contains(CONST_CHECKLIST_STRKEY_EVAL) ||
                str.Contains(CONST_CHECKLIST_STRKEY_INSTRUCTIONS) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_ROUTINE_CARE) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_SURGERYPROCEDURAL) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_DIAGNOSTIC_TESTING) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_ASSISTIVE_TECHNOLOGY) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_SUPPLIES) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_PERSONAL_ASSISTANCE) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_FACILITY_BASED_LIVING) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_COMPLICATIONS) ||
                     str.Contains(CONST_CHECKLIST_STRKEY_FUNCTIONAL_ASSIST))
            {
                return true;//used in SearchBIB
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// With forceForward true, the form is restored if minimized and then activated, but its
        /// TopMost is left unchanged. With false, only TopMost is cleared, so the form returns to
        /// normal z-order among the desktop windows.
        /// </summary>
        public static void ForceForward(Boolean forceForward, System.Windows.Forms.Form form)
        {
            if (forceForward)
            {
                if (form.WindowState == FormWindowState.Minimized)
                {
                    form.WindowState = FormWindowState.Normal;
                }
                form.Activate();
            }
            else//release form back for global z index
            {
                form.TopMost = false;
            }
        }




        #endregion
        #endregion

    }

    /// <summary>
    /// The column layouts of a generated document. SetColumnFormat fills the column headers and
    /// columns from the settings of the chosen layout: Basic, CptCode (CPT codes and cost),
    /// BasicPlus (cost) or CheckList.
    /// </summary>
    public enum ColumnStyles
    {
        Basic,
        CptCode,
        BasicPlus,
        CheckList
    }

    #endregion
    
    #region DataManagement
    /// <summary>
    /// A key, a paragraph text and two replacement strings, stored as public fields without any
    /// checking.
    /// </summary>
    public class IntroParagraphData
    {
        public int Ikey;
        public string IntroData;
        public string IntroReplace1;
        public string IntroReplace2;

        public IntroParagraphData(int Ikey, string Idata, string IR1, string IR2)
        {
            this.Ikey = Ikey;
            this.IntroData = Idata;
            this.IntroReplace1 = IR1;
            this.IntroReplace2 = IR2;

        }
    }


    #region LicenseData

    /// <summary>
    /// A plain holder for license and user details. Nothing here computes DaysLeft or ProductState
    /// from StartDate or the day constants; those values are stored exactly as set.
    /// </summary>
    public class LicenseData
    {
        private string regCode;
        private DateTime startDate;
        private int userState;
        private int numTrials;
        private string appVersion;

        private int daysLeft;
        private string productState;

        private string firstName;
        private string lastName;
        private string companyName;

        /// <summary>
        /// CommonData.CONST_BLANK_REGCODE is defined from this value, so changing it changes both.
        /// </summary>
        public const string trialDefaultCode = "Y00011112222";
        public const string defaultAppVersion = "0.0.0.1";


        //Product Active days
        public const double USER_ACTIVE_DAYS = 365.00;

        //Trial days
        public const double USER_TRIAL_DAYS = 30.00;
        public const int USER_TRIAL_STARTNUM = 0;
        public const int USER_TRIAL_MAXNUM = 5;

        //User states
        public const int USER_TRIAL = 0;
        public const int USER_ACTIVATED = 1;
        public const int USER_TRIAL_EXPIRED = 2;
        public const int USER_ACTIVE_EXPIRED = 3;
        public const int USER_UNKNOWN = 4; //unknown state - expirations under this state are ignored

        /// <summary>
        /// Display strings for the user states. USER_ACTIVE_EXPIRED pairs with "Expired" and
        /// USER_TRIAL_EXPIRED with "Expired Trial", so the two expired states stay distinguishable.
        /// </summary>
        public const string PRODUCTSTATE_ACTIVE = "Activated";
        public const string PRODUCTSTATE_ACTIVE_EXPIRED = "Expired";
        public const string PRODUCTSTATE_TRIAL = "Trial";
        public const string PRODUCTSTATE_TRIAL_EXPIRED = "Expired Trial";
        public const string PRODUCTSTATE_UNKNOWN = "Unknown";




        public string RegCode
        {
            get { return regCode; }
            set
            {
                if (regCode != value)
                {
                    regCode = value;
                }
            }
        }
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                if (startDate != value)
                {
                    startDate = value;
                }
            }
        }
        public int UserState
        {
            get { return userState; }
            set
            {
                if (userState != value)
                {
                    userState = value;
                }
            }
        }
        public int NumTrials
        {
            get { return numTrials; }
            set
            {
                if (numTrials != value)
                {
                    numTrials = value;
                }
            }
        }
        public string AppVersion
        {
            get
            {
                return appVersion;
            }
            set
            {
                if (appVersion != value)
                {
                    appVersion = value;
                }
            }
        }
        public int DaysLeft
        {
            get
            {
                return daysLeft;
            }
            set
            {
                if (daysLeft != value)
                {
                    daysLeft = value;
                }
            }
        }
        public string ProductState
        {
            get
            {
                return productState;
            }
            set
            {
                if (productState != value)
                {
                    productState = value;
                }
            }
        }
        public string FirstName
        {
            get
            {
                return firstName;
            }
            set
            {
                if (firstName != value)
                {
                    firstName = value;
                }
            }
        }
        public string LastName
        {
            get
            {
                return lastName;
            }
            set
            {
                if (lastName != value)
                {
                    lastName = value;
                }
            }
        }
        public string CompanyName
        {
            get
            {
                return companyName;
            }
            set
            {
                if (companyName != value)
                {
                    companyName = value;
                }
            }
        }
    }
    #endregion//LicenseData Class

    #region UpdateManager


    /// <summary>
    /// Groups the local data table names into four update groups, reachable by position through
    /// tmArrayList.
    /// </summary>
    public class TableUpdateManager
    {

        #region Constants
        public const string ERROR_WEBSERVICE_AND_LOCALDATA = "There was a problem accessing the FormPro local and webserver database.\nIf working in off-line mode, ensure that the application has successfully \nconnected to the on-line webserver database before attempting to go off-line.\n";
        public const string NOTIFICATION_OFFLINE_DATA = "Off-line mode";
        public const string NOTIFICATION_OFFLINE_DATA_SUBTEXT = "Attempting to access the FormPro local datastore";
        public const string NOTIFICATION_OVERWRITING_DATA = "FormPro is currently updating its local database. \n Please return to this module shortly.\n";

        public const string CONST_DataTableVersions = "calsarixDataTableVersions";
        public const string CONST_DatabaseVersion = "calsarixDatabaseVersion";

        public const string CONST_MasterDocuments = "calsarixMasterDocuments";
        public const string CONST_MasterDocumentProperties = "calsarixMasterDocumentProperties";
        public const string CONST_MasterDocumentTextSnippets = "calsarixMasterDocumentTextSnippets";

        public const string CONST_ChildDocuments = "calsarixChildDocuments";
        public const string CONST_ChildDocumentProperties = "calsarixChildDocumentProperties";
        public const string CONST_ChildDocumentTextSnippets = "calsarixChildDocumentTextSnippets";

        public const string CONST_Bibliography = "calsarixBibliography";
        public const string CONST_BibliographyTypes = "calsarixBibliographyTypes";

        public const string CONST_ProviderTypes = "calsarixProviderTypes";

        public const string CONST_DocumentMasterCategories = "calsarixDocumentMasterCategories";
        public const string CONST_DocumentChildCategories = "calsarixDocumentChildCategories";

        public const string CONST_BibliographyChildCategories = "calsarixBibliographyChildCategories";
        public const string CONST_BibliographyMasterCategories = "calsarixBibliographyMasterCategories";

        public const string CONST_AgeRangeTypes = "calsarixAgeRangeTypes";

        public const string CONST_DataReplacementElements = "calsarixDataReplacementElements";
        public const string CONST_DocumentTypes = "calsarixDocumentTypes";
        public const string CONST_GenderTypes = "calsarixGenderTypes";

        public const string CONST_DataReplacementCountries = "calsarixDataReplacementCountries";
        public const string CONST_DataReplacementStates = "calsarixDataReplacementStates";
        public const string CONST_DataReplacementStateElements = "calsarixDataReplacementStateElements";
        public const string CONST_News = "calsarixNews";

        /// <summary>
        /// These group numbers are also the positions of the groups in tmArrayList, so they must
        /// stay 0 to 3 with no gaps.
        /// </summary>
        public const int CONST_TGROUP_DATAREF = 0;
        public const int CONST_TGROUP_COMMON = 1;
        public const int CONST_TGROUP_BIBS = 2;
        public const int CONST_TGROUP_DOCS = 3;
        #endregion

        /// <summary>
        /// Instance fields rather than static, so each manager has its own arrays, and tmArrayList
        /// holds references to these same arrays.
        /// </summary>
        public string[] ARRAY_TBL_UPDATE_COMMON = new string[] { CONST_DocumentMasterCategories,
                                                      CONST_DocumentChildCategories,
                                                      CONST_ProviderTypes,
                                                      CONST_AgeRangeTypes,
                                                      CONST_DocumentTypes,
                                                      CONST_GenderTypes,
                                                      CONST_DataReplacementElements,
                                                      CONST_DataReplacementCountries,
                                                      CONST_DataReplacementStates,
                                                      CONST_DataReplacementStateElements,
                                                      CONST_News
                                                    };

        public string[] ARRAY_TBL_UPDATE_DOCS = new string[] { CONST_MasterDocuments,
                                                     CONST_MasterDocumentProperties,
                                                     CONST_MasterDocumentTextSnippets,
                                                     CONST_ChildDocuments,
                                                     CONST_ChildDocumentProperties,
                                                     CONST_ChildDocumentTextSnippets
                                                   };

        public string[] ARRAY_TBL_UPDATE_BIBS = new string[] { CONST_Bibliography,
                                                     CONST_BibliographyTypes,
                                                     CONST_BibliographyChildCategories,
                                                     CONST_BibliographyMasterCategories};

        public string[] ARRAY_TBL_UPDATE_DATAREF = new string[] { CONST_DatabaseVersion, CONST_DataTableVersions };

        /// <summary>
        /// Starts empty; nothing in this class adds tables to it.
        /// </summary>
        public System.Data.DataSet dsOverWriteDataSet;
        public System.Collections.ArrayList tmArrayList;

        public TableUpdateManager()
        {
            dsOverWriteDataSet = new System.Data.DataSet();

            tmArrayList = new System.Collections.ArrayList();
            // The Inserts must run in ascending index order. ArrayList.Insert throws
            // ArgumentOutOfRangeException for an index greater than Count, so inserting index 2
            // into an empty list would fail.
            tmArrayList.Insert(CONST_TGROUP_DATAREF, ARRAY_TBL_UPDATE_DATAREF);
            tmArrayList.Insert(CONST_TGROUP_COMMON, ARRAY_TBL_UPDATE_COMMON);
            tmArrayList.Insert(CONST_TGROUP_BIBS, ARRAY_TBL_UPDATE_BIBS);
            tmArrayList.Insert(CONST_TGROUP_DOCS, ARRAY_TBL_UPDATE_DOCS);
        }


    }
    #endregion //TableUpdateManager class
    #endregion//Data Management

    #region Picture Box Management
    /// <summary>
    /// A picture box group record: an int tag, a master flag and a check state, all with plain
    /// getters and setters.
    /// </summary>
    public class PictureBoxGroup
    {
        private int tag;
        private bool isMaster;
        private bool checkState;

        public int Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }
        public bool IsMaster
        {
            get
            {
                return isMaster;
            }
            set
            {
                isMaster = value;
            }
        }
        public bool CheckState
        {
            get
            {
                return checkState;
            }
            set
            {
                checkState = value;
            }
        }

        /// <summary>
        /// With this overload the check state starts as true. Use the three-argument constructor to
        /// start it unchecked.
        /// </summary>
        public PictureBoxGroup(int tag, bool isMaster)
        {
            this.tag = tag;
            this.isMaster = isMaster;
            this.checkState = true;
        }

        public PictureBoxGroup(int tag, bool isMaster, bool checkState)
        {
            this.tag = tag;
            this.isMaster = isMaster;
            this.checkState = checkState;
        }

    }

    #endregion
}
