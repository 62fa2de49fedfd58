// Stand-in for the CristiPotlog.Controls wizard library: StartUp only declares a wizard and its
// pages (the document wizard itself runs on tab pages), so these are bare containers.
using System.Windows.Forms;

namespace CristiPotlog.Controls
{
    public class Wizard : UserControl
    {
    }

    public class WizardPage : Panel
    {
    }
}
