// Stand-in for DevExpress XtraEditors: the editors FormPro and the client dialogs use, built on
// System.Windows.Forms controls with only the members their code and designers call.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>The skinnable form: a plain Form.</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>A text label.</summary>
    public class LabelControl : Label
    {
    }

    /// <summary>A container panel; also used as a clickable button panel.</summary>
    public class PanelControl : Panel
    {
    }

    /// <summary>A captioned container.</summary>
    public class GroupControl : GroupBox
    {
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
    }

    /// <summary>
    /// A check box. Setting Checked from code raises CheckStateChanged when the value changes, as a
    /// user's click does.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        /// <summary>Set through CheckState: Mono's CheckBox.Checked setter does not raise CheckStateChanged.</summary>
        public new bool Checked
        {
            get { return base.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }
    }

    /// <summary>
    /// A date editor that may be left empty: Text is empty when no date is set, and DateTime is then
    /// DateTime.MinValue (the null date), so reading it never throws.
    /// </summary>
    public class DateEdit : TextBox
    {
        public DateTime DateTime
        {
            get
            {
                DateTime value;
                if (DateTime.TryParse(Text, out value))
                    return value.Date;
                return DateTime.MinValue;
            }
            set { Text = value == DateTime.MinValue ? string.Empty : value.ToShortDateString(); }
        }
    }

    /// <summary>
    /// A list of items that each carry a check state. Items may be CheckedListBoxItem values
    /// (value, description, state) or plain objects.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox
    {
        public CheckedListBoxControl()
        {
            CheckOnClick = true;
        }

        /// <summary>The value of the item at index: the CheckedListBoxItem's Value, or the item itself.</summary>
        public object GetItemValue(int index)
        {
            Controls.CheckedListBoxItem item = Items[index] as Controls.CheckedListBoxItem;
            return item != null ? item.Value : Items[index];
        }
    }

    /// <summary>
    /// A busy indicator: a marquee progress bar whose settings sit in Properties.
    /// </summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        private readonly RepositoryItemMarqueeProgressBar _properties;

        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            _properties = new RepositoryItemMarqueeProgressBar(this);
        }

        public RepositoryItemMarqueeProgressBar Properties
        {
            get { return _properties; }
        }

        public object EditValue { get; set; }
    }

    /// <summary>The settings of a MarqueeProgressBarControl.</summary>
    public class RepositoryItemMarqueeProgressBar : ISupportInitialize
    {
        private readonly ProgressBar _owner;

        internal RepositoryItemMarqueeProgressBar(ProgressBar owner)
        {
            _owner = owner;
        }

        /// <summary>Milliseconds between animation steps.</summary>
        public int MarqueeAnimationSpeed
        {
            get { return _owner.MarqueeAnimationSpeed; }
            set { _owner.MarqueeAnimationSpeed = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of a CheckedListBoxControl: a value shown by its description, with a check state.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return Description ?? Convert.ToString(Value);
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>How an editor's mask is read.</summary>
    public enum MaskType { None, DateTime, Numeric, Simple, RegEx }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>The kind of an editor's error mark.</summary>
    public enum ErrorType { None, Default, Information, Warning, Critical }
}

namespace DevExpress.Data
{
    /// <summary>The sort order of a column.</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }
}
