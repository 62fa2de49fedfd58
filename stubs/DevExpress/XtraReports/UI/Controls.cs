// Stands in for DevExpress XtraReports: report controls, bands, bindings, group fields and preview click events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum ValueSuppressType { Leave, Suppress, SuppressAndShrink }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum VerticalAnchorStyles { None, Top, Bottom, Both }
    public enum PrintOnPages { AllPages, NotWithReportHeader, NotWithReportFooter, NotWithReportHeaderAndFooter }
    public enum GroupUnion { None, WholePage, WithFirstDetail }

    public delegate void PreviewMouseEventHandler(object sender, PreviewMouseEventArgs e);

    public class PreviewMouseEventArgs : EventArgs
    {
        public PreviewMouseEventArgs(Brick brick) { Brick = brick; }
        public Brick Brick { get; private set; }
    }

    /// <summary>Binds a control property ("Rtf", "Text", "Tag", "Image") to a column of the report's data member.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; FormatString = formatString;
        }
        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; private set; }
    }

    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>Style flags kept for the designer code; the stand-in paints each control's own values.</summary>
    public class StylePriority
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorders { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    /// <summary>Base of every report control and band. Geometry is in report units (1/100 inch).</summary>
    public class XRControl
    {
        private static readonly Font defaultFont = new Font("Arial", 9.75F);

        public XRControl()
        {
            Controls = new List<XRControl>();
            DataBindings = new List<XRBinding>();
            StylePriority = new StylePriority();
            BackColor = Color.Transparent;
            ForeColor = Color.Black;
            CanGrow = true;
            Width = 100;
            Height = 25;
        }
        public string Name { get; set; }
        public object Tag { get; set; }
        public virtual string Text { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Point Location
        {
            get { return new Point(Left, Top); }
            set { Left = value.X; Top = value.Y; }
        }
        public Size Size
        {
            get { return new Size(Width, Height); }
            set { Width = value.Width; Height = value.Height; }
        }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool KeepTogether { get; set; }
        public bool CanGrow { get; set; }
        public ValueSuppressType ProcessNullValues { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public StylePriority StylePriority { get; private set; }
        public List<XRControl> Controls { get; private set; }
        public List<XRBinding> DataBindings { get; private set; }

        public event PrintEventHandler BeforePrint;
        public event PreviewMouseEventHandler PreviewClick;

        /// <summary>Raises BeforePrint; false when a handler cancelled printing.</summary>
        internal bool OnBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            if (BeforePrint != null) BeforePrint(this, e);
            return !e.Cancel;
        }

        /// <summary>Sets a bound property from a column value (null for DBNull).</summary>
        internal virtual void SetBound(string property, object value, string format)
        {
            if (property == "Tag") Tag = value;
            else if (property == "Text")
                Text = value == null ? null : string.IsNullOrEmpty(format) ? value.ToString() : string.Format(format, value);
        }

        internal virtual bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Text); }
        }

        internal virtual int PrintHeight()
        {
            if (!CanGrow || string.IsNullOrEmpty(Text)) return Height;
            Size s = TextRenderer.MeasureText(Text, Font ?? defaultFont, new Size(Width - Padding.Left - Padding.Right, int.MaxValue), TextFormatFlags.WordBreak);
            return Math.Max(Height, s.Height + Padding.Top + Padding.Bottom);
        }

        internal virtual Brick MakeBrick(Rectangle rect)
        {
            Brick b = new Brick();
            b.Rect = rect;
            b.Value = Tag;
            b.Text = Text;
            b.Font = Font ?? defaultFont;
            b.ForeColor = ForeColor;
            b.BackColor = BackColor;
            b.Alignment = TextAlignment;
            b.Padding = Padding;
            if (PreviewClick != null) b.Click = delegate { PreviewClick(this, new PreviewMouseEventArgs(b)); };
            return b;
        }
    }

    public class XRLabel : XRControl { }

    public class XRPanel : XRControl { }

    public class XRPageInfo : XRControl
    {
        public string Format { get; set; }
        public PageInfo PageInfo { get; set; }

        internal void SetPage(int number)
        {
            // Only PageInfo.Number sets any text here, so the other PageInfo kinds, such as the
            // date and time or "page of total", leave Text as it was in this stub, unlike
            // XtraReports, which prints them.
            if (PageInfo == PageInfo.Number) Text = string.Format(Format ?? "{0}", number);
        }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }

        internal override void SetBound(string property, object value, string format)
        {
            if (property == "Image")
                Image = value as Image ?? (value is byte[] ? Image.FromStream(new System.IO.MemoryStream((byte[])value)) : null);
            else base.SetBound(property, value, format);
        }

        internal override bool IsEmpty
        {
            get { return Image == null; }
        }

        internal override int PrintHeight()
        {
            return Height;
        }

        internal override Brick MakeBrick(Rectangle rect)
        {
            Brick b = base.MakeBrick(rect);
            b.Text = null;
            b.Image = Image;
            return b;
        }
    }

    /// <summary>Rich text; grows to the height its RTF needs at the control's width.</summary>
    public class XRRichText : XRControl, ISupportInitialize
    {
        public string Rtf { get; set; }

        public string SerializableRtfString
        {
            get { return Rtf; }
            set { Rtf = value; }
        }

        internal override void SetBound(string property, object value, string format)
        {
            if (property == "Rtf") Rtf = value == null ? null : value.ToString();
            else base.SetBound(property, value, format);
        }

        internal override bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Rtf); }
        }

        internal override int PrintHeight()
        {
            if (!CanGrow || string.IsNullOrEmpty(Rtf)) return Height;
            return Math.Max(Height, RtfPainter.Measure(Rtf, Width - Padding.Left - Padding.Right) + Padding.Top + Padding.Bottom);
        }

        internal override Brick MakeBrick(Rectangle rect)
        {
            Brick b = base.MakeBrick(rect);
            b.Text = null;
            b.Rtf = Rtf;
            return b;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class Band : XRControl
    {
        public Band()
        {
            PrintOnEmptyDataSource = true;
        }
        public bool PrintOnEmptyDataSource { get; set; }
    }

    public class DetailBand : Band { }

    public class PageHeaderBand : Band
    {
        public PrintOnPages PrintOn { get; set; }
    }

    public class PageFooterBand : Band { }

    public class ReportHeaderBand : Band { }

    public class ReportFooterBand : Band
    {
        public bool PrintAtBottom { get; set; }
    }

    /// <summary>Printed before the first row and whenever one of its group fields changes from the previous row.</summary>
    public class GroupHeaderBand : Band
    {
        public GroupHeaderBand()
        {
            GroupFields = new List<GroupField>();
        }
        public List<GroupField> GroupFields { get; private set; }
        public GroupUnion GroupUnion { get; set; }
    }
}
