/*
 * Handler signature for tick-box clicks, which receive the sender and the fixed enabled flag.
 */
namespace PelvoRo {
    public partial class CheckListReport {
        public delegate void ClickCheckboxEventHandler(object sender, CheckListReport.ClickCheckboxEventArgs e);
    }
}
