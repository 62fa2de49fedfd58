using System;
using System.Windows.Forms;

namespace PelvoRo
{
    /// <summary>
    /// The add-line dialog of the document view. The user types up to three lines of at most
    /// maxCharCt characters each; the Add button raises AddSnipClick, whose handler (the report)
    /// reads Line1 to Line3 and closes the dialog.
    /// </summary>
    public partial class frmAddCustomSnip : Form
    {
        /// <summary>
        /// The longest line allowed, in characters. The report sets it from the template's width
        /// before the dialog is shown.
        /// </summary>
        public int maxCharCt;

        public event EventHandler AddSnipClick;

        public frmAddCustomSnip()
        {
            InitializeComponent();
        }

        public string Line1
        {
            get { return txtLine1.Text.Trim(); }
        }

        public string Line2
        {
            get { return txtLine2.Text.Trim(); }
        }

        public string Line3
        {
            get { return txtLine3.Text.Trim(); }
        }

        private void frmAddCustomSnip_Load(object sender, EventArgs e)
        {
            txtLine1.MaxLength = maxCharCt;
            txtLine2.MaxLength = maxCharCt;
            txtLine3.MaxLength = maxCharCt;
            lblInstructions.Text = "Type up to three lines of at most " + maxCharCt.ToString() + " characters each. The new line is added above the line you clicked.";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (AddSnipClick != null)
                AddSnipClick(this, EventArgs.Empty);
        }
    }
}
