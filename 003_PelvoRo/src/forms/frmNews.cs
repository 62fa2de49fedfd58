using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PelvoRo.forms
{
    /// <summary>
    /// The news StartUp shows after the registration step: every current article of the cached
    /// news table (active, and today between its start and end dates), title first.
    /// </summary>
    public partial class frmNews : DevExpress.XtraEditors.XtraForm
    {
        private DataTable dtNews;

        public frmNews()
        {
            InitializeComponent();

            dtNews = DataCache.GetLatestNews();
            foreach (DataRow dr in dtNews.Rows)
            {
                // The title is set in bold; the article text follows in the box's own font.
                int start = rtbNews.TextLength;
                rtbNews.AppendText(dr["Title"].ToString() + "\n");
                rtbNews.Select(start, rtbNews.TextLength - start);
                rtbNews.SelectionFont = new Font(rtbNews.Font, FontStyle.Bold);
                rtbNews.Select(rtbNews.TextLength, 0);
                rtbNews.SelectionFont = rtbNews.Font;
                rtbNews.AppendText(dr["Article"].ToString() + "\n\n");
            }
            rtbNews.Select(0, 0);
        }

        /// <summary>
        /// False when there is no current article (or no news file yet); StartUp then skips the
        /// dialog.
        /// </summary>
        public bool HasArticles
        {
            get { return dtNews.Rows.Count > 0; }
        }
    }
}
