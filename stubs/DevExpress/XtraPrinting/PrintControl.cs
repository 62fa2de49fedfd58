// Stands in for DevExpress XtraPrinting's preview control: shows a PrintingSystem's pages one under another,
// and a click on a brick raises its report control's PreviewClick with that brick.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class PrintControl : ScrollableControl
    {
        private const int Gap = 12;
        private PrintingSystem printingSystem;
        private Brick marked;

        public PrintControl()
        {
            AutoScroll = true;
            BackColor = Color.DarkGray;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>The document shown, from its first page.</summary>
        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                printingSystem = value;
                marked = null;
                int w = 0, h = Gap;
                if (value != null)
                    foreach (Page p in value.Pages)
                    {
                        w = System.Math.Max(w, p.Width);
                        h += p.Height + Gap;
                    }
                AutoScrollMinSize = new Size(w + 2 * Gap, h);
                AutoScrollPosition = Point.Empty;
                Invalidate();
            }
        }

        private int PageCount
        {
            get { return printingSystem == null ? 0 : printingSystem.Pages.Count; }
        }

        /// <summary>Page i's place in document (unscrolled) coordinates.</summary>
        private Rectangle PageRect(int i)
        {
            int y = Gap;
            for (int k = 0; k < i; k++) y += printingSystem.Pages[k].Height + Gap;
            Page p = printingSystem.Pages[i];
            return new Rectangle(Gap, y, p.Width, p.Height);
        }

        /// <summary>The page at the top of the view; setting it scrolls to that page.</summary>
        public int SelectedPageIndex
        {
            get
            {
                for (int i = PageCount - 1; i > 0; i--)
                    if (PageRect(i).Top - Gap <= -AutoScrollPosition.Y) return i;
                return 0;
            }
            set
            {
                if (value < 0 || value >= PageCount) return;
                AutoScrollPosition = new Point(-AutoScrollPosition.X, PageRect(value).Top - Gap);
                Invalidate();
            }
        }

        /// <summary>Scrolls the brick into view and marks it.</summary>
        public void ShowBrick(Brick brick)
        {
            for (int i = 0; i < PageCount; i++)
                if (printingSystem.Pages[i].Bricks.Contains(brick))
                {
                    marked = brick;
                    AutoScrollPosition = new Point(-AutoScrollPosition.X, PageRect(i).Top + brick.Rect.Top - Gap);
                    Invalidate();
                    return;
                }
        }

        private Brick BrickAt(Point client)
        {
            Point p = new Point(client.X - AutoScrollPosition.X, client.Y - AutoScrollPosition.Y);
            for (int i = 0; i < PageCount; i++)
            {
                Rectangle r = PageRect(i);
                if (r.Contains(p)) return printingSystem.Pages[i].BrickAt(new Point(p.X - r.Left, p.Y - r.Top));
            }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            Rectangle view = new Rectangle(-AutoScrollPosition.X, -AutoScrollPosition.Y, ClientSize.Width, ClientSize.Height);
            for (int i = 0; i < PageCount; i++)
            {
                Rectangle r = PageRect(i);
                if (!r.IntersectsWith(view)) continue;
                Page p = printingSystem.Pages[i];
                // Pages are drawn at their own pixel size with no zoom, unlike the DevExpress
                // preview, which scales pages by its Zoom setting.
                e.Graphics.DrawImage(p.Image, r.Left, r.Top, p.Width, p.Height);
                e.Graphics.DrawRectangle(Pens.Black, r);
                if (marked != null && p.Bricks.Contains(marked))
                {
                    Rectangle m = marked.Rect;
                    m.Offset(r.Location);
                    using (Brush b = new SolidBrush(Color.FromArgb(60, Color.Gold))) e.Graphics.FillRectangle(b, m);
                    e.Graphics.DrawRectangle(Pens.DarkOrange, m);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Brick b = BrickAt(e.Location);
            Cursor = b != null && b.Click != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Focus();
            Brick b = BrickAt(e.Location);
            if (e.Button == MouseButtons.Left && b != null && b.Click != null) b.Click();
        }
    }
}
