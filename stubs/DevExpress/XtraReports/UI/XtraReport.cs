// Stands in for DevExpress XtraReports' XtraReport: binds the data member's rows, sorts and groups them by the
// group fields, raises BeforePrint (a cancel hides the band or control), and lays the bands out on pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component, ISupportInitialize
    {
        /// <summary>Letter paper in report units.</summary>
        private const int PageWidth = 850, PageHeight = 1100;
        private DataRow[] rows = new DataRow[0];
        private int current = -1;
        private int pageNumber;
        private Page page;
        private int y, bodyTop, bodyBottom;
        private List<Brick> headerBricks;
        private int headerHeight;

        public XtraReport()
        {
            Bands = new List<Band>();
            Margins = new Margins(100, 100, 100, 100);
            PrintingSystem = new PrintingSystem();
        }
        public List<Band> Bands { get; private set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public Size GridSize { get; set; }
        public Margins Margins { get; set; }
        public string Version { get; set; }
        public PrintingSystem PrintingSystem { get; private set; }

        /// <summary>The report at the top of the report tree; the stand-in has no subreports.</summary>
        public XtraReport RootReport
        {
            get { return this; }
        }

        /// <summary>The printing row's value: DBNull for a null column, null when there is no row or column.</summary>
        public object GetCurrentColumnValue(string columnName)
        {
            return Value(current, columnName);
        }

        /// <summary>The value of the row printed before the current one; on the first row, that row's own value.</summary>
        public object GetPreviousColumnValue(string columnName)
        {
            return Value(current > 0 ? current - 1 : current, columnName);
        }

        private object Value(int index, string column)
        {
            if (index < 0 || index >= rows.Length || !rows[index].Table.Columns.Contains(column)) return null;
            return rows[index][column];
        }

        private DataTable Table()
        {
            DataSet ds = DataSource as DataSet;
            if (ds != null)
                return string.IsNullOrEmpty(DataMember) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[DataMember];
            return DataSource as DataTable;
        }

        /// <summary>Builds PrintingSystem.Pages from the data source's current rows.</summary>
        public void CreateDocument()
        {
            DataTable table = Table();
            List<GroupField> fields = Bands.OfType<GroupHeaderBand>().SelectMany(g => g.GroupFields).ToList();
            rows = table == null ? new DataRow[0] : table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .OrderBy(r => r, new RowComparer(fields)).ToArray();
            PrintingSystem.Clear();
            PrintingSystem.DocumentName = GetType().Name;
            PageFooterBand footer = Band<PageFooterBand>();
            bodyBottom = PageHeight - Margins.Bottom - (footer == null ? 0 : footer.Height);
            current = rows.Length > 0 ? 0 : -1;
            NewPage(true);

            DetailBand detail = Band<DetailBand>();
            for (int i = 0; i < rows.Length; i++)
            {
                current = i;
                // A group header and its first detail are laid out together, so they share a page.
                List<Brick> bricks = new List<Brick>();
                int height = 0;
                foreach (GroupHeaderBand gh in Bands.OfType<GroupHeaderBand>())
                    if (i == 0 || gh.GroupFields.Any(f => !Equals(rows[i][f.FieldName], rows[i - 1][f.FieldName])))
                        height += LayoutBand(gh, height, bricks);
                if (detail != null) height += LayoutBand(detail, height, bricks);
                if (y + height > bodyBottom && y > bodyTop) NewPage(false);
                Place(bricks, height);
            }

            current = rows.Length - 1;
            ReportFooterBand rf = Band<ReportFooterBand>();
            List<Brick> rfBricks = new List<Brick>();
            int rfHeight = rf == null ? 0 : LayoutBand(rf, 0, rfBricks);
            if (rfBricks.Count > 0 || rfHeight > 0)
            {
                if (y + rfHeight > bodyBottom && y > bodyTop) NewPage(false);
                PageHeaderBand ph = Band<PageHeaderBand>();
                if (headerBricks != null && ph.PrintOn == PrintOnPages.NotWithReportFooter)
                {
                    // This page carries the report footer: its page header goes and the body moves up.
                    int top = headerBricks.Min(b => b.Rect.Top);
                    foreach (Brick b in headerBricks) page.Bricks.Remove(b);
                    foreach (Brick b in page.Bricks)
                        if (b.Rect.Top >= top) b.Rect = new Rectangle(b.Rect.Left, b.Rect.Top - headerHeight, b.Rect.Width, b.Rect.Height);
                    y -= headerHeight;
                }
                if (rf.PrintAtBottom) y = bodyBottom - rfHeight;
                Place(rfBricks, rfHeight);
            }

            for (int p = 0; p < PrintingSystem.Pages.Count && footer != null; p++)
            {
                page = PrintingSystem.Pages[p];
                pageNumber = p + 1;
                List<Brick> bricks = new List<Brick>();
                int height = LayoutBand(footer, 0, bricks);
                y = PageHeight - Margins.Bottom - height;
                Place(bricks, height);
            }
        }

        private T Band<T>() where T : Band
        {
            return Bands.OfType<T>().FirstOrDefault();
        }

        /// <summary>Starts a page: the report header on the first, then the page header for the current row.</summary>
        private void NewPage(bool first)
        {
            page = new Page(PageWidth, PageHeight);
            PrintingSystem.Pages.Add(page);
            y = Margins.Top;
            ReportHeaderBand rh = Band<ReportHeaderBand>();
            if (first && rh != null)
            {
                List<Brick> bricks = new List<Brick>();
                Place(bricks, LayoutBand(rh, 0, bricks));
            }
            headerBricks = null;
            PageHeaderBand ph = Band<PageHeaderBand>();
            // With no rows there is no current row for the page header's handlers to read.
            if (ph != null && rows.Length > 0)
            {
                List<Brick> bricks = new List<Brick>();
                headerHeight = LayoutBand(ph, 0, bricks);
                if (headerHeight > 0) headerBricks = bricks;
                Place(bricks, headerHeight);
            }
            bodyTop = y;
        }

        private void Place(List<Brick> bricks, int height)
        {
            foreach (Brick b in bricks)
            {
                b.Rect = new Rectangle(b.Rect.Left + Margins.Left, b.Rect.Top + y, b.Rect.Width, b.Rect.Height);
                page.Bricks.Add(b);
            }
            y += height;
        }

        /// <summary>Binds and lays out one band for the current row at offset top; returns its height (0 when cancelled).</summary>
        private int LayoutBand(Band band, int top, List<Brick> bricks)
        {
            Bind(band);
            if (!band.OnBeforePrint()) return 0;
            List<Brick> own = new List<Brick>();
            int height = Layout(band.Controls, band.Height, own);
            foreach (Brick b in own)
            {
                b.Rect = new Rectangle(b.Rect.Left, b.Rect.Top + top, b.Rect.Width, b.Rect.Height);
                bricks.Add(b);
            }
            return height;
        }

        private void Bind(XRControl control)
        {
            foreach (XRBinding b in control.DataBindings)
            {
                string column = b.DataMember ?? string.Empty;
                if (!string.IsNullOrEmpty(DataMember) && column.StartsWith(DataMember + ".")) column = column.Substring(DataMember.Length + 1);
                object value = Value(current, column);
                control.SetBound(b.PropertyName, value is DBNull ? null : value, b.FormatString);
            }
            XRPageInfo info = control as XRPageInfo;
            if (info != null) info.SetPage(pageNumber);
            foreach (XRControl child in control.Controls) Bind(child);
        }

        private class Item
        {
            public XRControl Control;
            public int Top0, Bottom0, Top, Height;
            public bool Printed;
            public List<Brick> Inner;
        }

        /// <summary>
        /// Raises BeforePrint on each control (a container's children after it, none when it is cancelled), then
        /// stacks them: a control keeps its gap to the nearest controls above it, so growing pushes the
        /// controls below down and a hidden or suppressed-and-shrunk control gives its height back.
        /// </summary>
        private int Layout(List<XRControl> controls, int designHeight, List<Brick> bricks)
        {
            List<Item> items = new List<Item>();
            foreach (XRControl c in controls)
            {
                Item it = new Item { Control = c, Top0 = c.Top, Bottom0 = c.Top + c.Height };
                items.Add(it);
                if (!c.OnBeforePrint()) continue;
                if (c.Controls.Count > 0 || c is XRPanel)
                {
                    it.Inner = new List<Brick>();
                    it.Height = Layout(c.Controls, c.Height, it.Inner);
                    it.Printed = true;
                }
                else if (c.ProcessNullValues == ValueSuppressType.Leave || !c.IsEmpty)
                {
                    it.Height = c.PrintHeight();
                    it.Printed = true;
                }
                else if (c.ProcessNullValues == ValueSuppressType.Suppress)
                    it.Height = c.Height;
            }
            List<Item> placed = new List<Item>();
            int bottom = 0;
            foreach (Item it in items.OrderBy(i => i.Top0))
            {
                it.Top = it.Control.Top + Shift(placed, it.Top0);
                placed.Add(it);
                bottom = Math.Max(bottom, it.Top + it.Height);
                if (!it.Printed) continue;
                XRControl c = it.Control;
                if (it.Inner == null)
                    bricks.Add(c.MakeBrick(new Rectangle(c.Left, it.Top, c.Width, it.Height)));
                else
                    foreach (Brick b in it.Inner)
                    {
                        b.Rect = new Rectangle(b.Rect.Left + c.Left, b.Rect.Top + it.Top, b.Rect.Width, b.Rect.Height);
                        bricks.Add(b);
                    }
            }
            return Math.Max(bottom, designHeight + Shift(placed, designHeight));
        }

        /// <summary>How far a design position moves: the largest change of the nearest controls ending above it.</summary>
        private static int Shift(List<Item> placed, int top)
        {
            List<Item> above = placed.Where(p => p.Bottom0 <= top).ToList();
            if (above.Count == 0) return 0;
            int nearest = above.Max(p => p.Bottom0);
            return above.Where(p => p.Bottom0 == nearest).Max(p => p.Top + p.Height - p.Bottom0);
        }

        /// <summary>Orders rows by the group fields; null first, equal rows keep their order (OrderBy is stable).</summary>
        private class RowComparer : IComparer<DataRow>
        {
            private readonly List<GroupField> fields;

            public RowComparer(List<GroupField> fields) { this.fields = fields; }

            public int Compare(DataRow a, DataRow b)
            {
                foreach (GroupField f in fields)
                {
                    if (f.SortOrder == XRColumnSortOrder.None) continue;
                    object x = a[f.FieldName], z = b[f.FieldName];
                    int c = x is DBNull ? (z is DBNull ? 0 : -1) : z is DBNull ? 1 : Comparer.Default.Compare(x, z);
                    if (c != 0) return f.SortOrder == XRColumnSortOrder.Descending ? -c : c;
                }
                return 0;
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
