// Stand-in for DevExpress XtraTab: a tab control whose pages are switched from code, built on
// System.Windows.Forms.TabControl.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : TabPage
    {
    }

    /// <summary>
    /// A tab control. SelectedTabPage switches the page shown; with ShowTabHeader False the page
    /// headers are hidden and the program switches pages itself.
    /// </summary>
    public class XtraTabControl : TabControl
    {
        private DefaultBoolean _showTabHeader = DefaultBoolean.Default;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public DefaultBoolean ShowTabHeader
        {
            get { return _showTabHeader; }
            set
            {
                _showTabHeader = value;
                if (value == DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }
    }
}
