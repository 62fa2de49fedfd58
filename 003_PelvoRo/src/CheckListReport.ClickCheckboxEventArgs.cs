/*
 * Event data for a tick-box click, carrying one flag that is fixed when the object is constructed.
 */
using System;

namespace PelvoRo {
    public partial class CheckListReport {
        public class ClickCheckboxEventArgs : System.EventArgs {
            private readonly bool enabled;

            public ClickCheckboxEventArgs(bool enabled) {
                this.enabled = enabled;
            }

            /// <summary>
            /// True when the clicked line was taken back into the report.
            /// </summary>
            public bool Enabled {
                get { return this.enabled; }
            }
        }
    }
}
