/*
 * Shows a borderless splash form on its own STA background thread, fading it in and out by
 * stepping its Opacity from two WinForms timers. ShowasyncversionManager stores the timeout and
 * fade settings in static fields, starts the thread that builds the form and runs its message
 * loop, then waits until the window handle exists. Closing is two-stage: the first close request
 * only flips the sign of the fade step, and the form really closes once the fade-out brings
 * Opacity to 0. ShowDialogBox marshals a message box onto the splash thread, and while it is open
 * every close request is ignored or cancelled. Static status strings are drawn centred near the
 * bottom on each paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Client;
using Timer = System.Windows.Forms.Timer;

namespace TALDANEX.TALDANEXClient.TALDANEXForms
{   
    public class VersionManager : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components;
        private Timer timer; 
        private Timer fadetimer;
        /// <summary>
        /// Opacity change applied per fade tick; positive while fading in, negated to start fading
        /// out, and its sign is what VersionManager_Closing checks to tell the first close request
        /// from the final one.
        /// </summary>
        private double _fade;
        /// <summary>
        /// Set by ShowasyncversionManager before the splash thread starts and read only in the
        /// constructor, so a change affects only the next instance.
        /// </summary>
        private static double _fadeStep;
        private static int _fadetimerinterval;
        private static string statusText;
        private static int statusVersion;
        private static string statusSubText;
        private static int _timeout;
        /// <summary>
        /// The single live splash instance; cleared by closeAsyncversionManager so a later
        /// ShowasyncversionManager creates a fresh one.
        /// </summary>
        private static VersionManager _VersionManager;
        private PictureBox pictureBox1;

        public static string StatusText
        {
            get { return statusText; }
            set { statusText = value; }
        }
        public static int StatusVersion
        {
            get { return statusVersion; }
            set { statusVersion = value; }
        }
        public static string StatusSubText
        {
            get { return statusSubText; }
            set { statusSubText = value; }
        }

        public static Form FormRef
        {
            get { return _VersionManager; }
        }

        public VersionManager(int timeout)
        {
            InitializeComponent();
            InitializeBackgroundWorker();
                this.timer = new Timer();
                // A timeout of zero or less leaves the auto-close timer unstarted, so the form
                // stays until closeAsyncversionManager or a user close. The interval is in
                // milliseconds.
                if (timeout > 0)
                {
                    this.timer.Start();
                    this.timer.Interval = timeout;
                    // Connect the Tick event of the timer to its event handler.
                    this.timer.Tick += new EventHandler(this.closeversionManager);
                }
                this.fadetimer = new Timer();
                // With a step of 0.05 and a 50 ms interval, Opacity climbs from 0 to 1 in 20
                // ticks, about one second. A step of zero or less keeps Opacity at 0, so the form
                // closes on the first tick.
                this._fade = _fadeStep;
                this.fadetimer.Interval = _fadetimerinterval;
                this.fadetimer.Tick += new EventHandler(this.fadeTimerHandler);
                this.fadetimer.Start();

                // Version 1 swaps the designer's splash background for the logo and shrinks the
                // client area from 577x451 to 377x251.
                if (StatusVersion == 1)
                {
                    this.BackgroundImage = ClientForms.Resource.taldanex_logo;
                    this.ClientSize = new Size(377, 251);

                } 
                // Starts fully transparent so the fade timer raises it from 0.
                this.Opacity = 0;
                this.TopLevel = true;
                this.ShowInTaskbar = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.StartPosition = FormStartPosition.CenterScreen;
        }

        #region Background Worker Objects

        private static BackgroundWorker backgroundWorker1;


        #region Background Worker Methods
        private void InitializeBackgroundWorker()
        {
            backgroundWorker1 = new BackgroundWorker();
            // Attach the event handlers to the BackgroundWorker object.
            backgroundWorker1.DoWork +=
                new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(
            backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.ProgressChanged +=
                new ProgressChangedEventHandler(
            backgroundWorker1_ProgressChanged);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            System.Threading.Thread.Sleep(5000);
        }

        private void backgroundWorker1_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            // First, handle the case where an exception was thrown.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                return;
            }
            
                statusText = e.Result.ToString();
            
        }

        private void backgroundWorker1_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            statusText = e.ToString();
        }
        
        #endregion

        #endregion
   

        public static void ShowasyncversionManager(int timeout, double fade, int fadertimerinterval)
        {
            _timeout = timeout;
            _fadeStep = fade;
            _fadetimerinterval = fadertimerinterval;
            // Only one splash exists at a time; while one is showing, a call just stores the new
            // settings for the next instance.
            if (_VersionManager == null)
            {
                _versionManagerthread = new Thread(new System.Threading.ThreadStart(ShowversionManager));
                _versionManagerthread.IsBackground = true;
                _versionManagerthread.SetApartmentState(ApartmentState.STA);
                _versionManagerthread.Start();
                // The form is made on the splash thread. Waiting for its window lets ShowDialogBox
                // and closeAsyncversionManager reach it as soon as this returns.
                while (_VersionManager == null || !_VersionManager.IsHandleCreated)
                    System.Threading.Thread.Sleep(10);
            }
        }

        private static bool _showDialogBox;
        /// <summary>
        /// Needs a splash already created by ShowasyncversionManager. Invoke blocks until the user
        /// answers, and the message box is owned by the splash so it stays in front of it.
        /// </summary>
        public static DialogResult ShowDialogBox(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, bool closeversionManager)
        {
            // While this flag is set, both VersionManager_Closing and closeAsyncversionManager
            // leave the splash open.
            _showDialogBox = true;
            DialogResult result = DialogResult.None;
            _VersionManager.Invoke(new MethodInvoker(
                delegate
                {
                    result = MessageBox.Show(_VersionManager, message, title, buttons, icon);
                }));
            _showDialogBox = false;
            if (closeversionManager)
            {
                closeAsyncversionManager();
            }
            return result;

        }

        public static void closeAsyncversionManager()
        {
            if (!_showDialogBox)
            {
                // Negating a positive step starts the fade-out; fadeTimerHandler then closes the
                // form once Opacity reaches 0, which ends Application.Run and the splash thread.
                if (_VersionManager != null && !_VersionManager.IsDisposed && _VersionManager._fade > 0)
                {
                    _VersionManager._fade = -_VersionManager._fade;
                }
                _versionManagerthread = null;
                _VersionManager = null;
            }
        }
        
        public static void ShowversionManager()
        {
            // Built on the splash thread so that thread owns the window; Application.Run blocks
            // here until the form closes.
            _VersionManager = new VersionManager(_timeout);
            Application.Run(_VersionManager);
        }

        
        protected override void OnPaint(PaintEventArgs pea)
        {
            DrawversionManagerFooterText(statusText, pea.Graphics, ClientSize.Width, ClientSize.Height, 0, 12);
            DrawversionManagerFooterText(statusSubText, pea.Graphics, ClientSize.Width, ClientSize.Height, 35, 10);
        }

        private static void DrawversionManagerFooterText(string text, Graphics grfx,
                                          int cx, int cy, int yOffset, int myfontSize)
        {
            // A null status string draws nothing, so either line can be left unset.
            if (text == null) return;
            Font fontTahomaBold = new Font("Tahoma", myfontSize, FontStyle.Bold);
            SizeF sizef = grfx.MeasureString(text, fontTahomaBold);

            // Centred horizontally: for a client width of 577 and a measured text width of 200, x
            // is (577 - 200) / 2 = 188.5. Vertically it sits halfway between the logo height added
            // to the client height.
            PointF point = new PointF((cx - sizef.Width) / 2,                                 
                                (cy + ClientForms.Resource.taldanex_logo.Height +  yOffset) / 2);
            RectangleF rectf = new RectangleF(point, sizef);


            // The gradient spans the measured text rectangle, so the dark-to-light blue fade
            // scales with the length of each string.
            Brush brushDarkBlue = new System.Drawing.Drawing2D.LinearGradientBrush(
                    rectf,
                    Color.FromArgb(6, 70, 168),
                    Color.FromArgb(103, 141, 200),
                    System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                    
            grfx.DrawString(text, fontTahomaBold, brushDarkBlue, point);
            brushDarkBlue.Dispose();
            fontTahomaBold.Dispose();
        }



        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The constructor later overrides parts of this layout, setting StartPosition to
        /// CenterScreen and removing the border.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ClientForms.Resource.name;
            this.pictureBox1.Location = new System.Drawing.Point(152, 195);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(295, 54);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(240, 294);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.MarqueeAnimationSpeed = 120;
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(100, 18);
            this.marqueeProgressBarControl1.TabIndex = 1;
            // 
            // VersionManager
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ClientForms.Resource.splash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(577, 451);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.pictureBox1);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Name = "VersionManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CALSARIX v1.0";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.VersionManager_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        private void closeversionManager(Object myObject, EventArgs myEventArgs)
        {
            // Stopped first so the timeout fires only once; Close then goes through
            // VersionManager_Closing and starts the fade-out instead of closing at once.
            timer.Stop();
            this.Close();
        }

        private void fadeTimerHandler(Object myObject,
                 EventArgs myEventArgs)
        {
            // WinForms clamps Opacity to the range 0 to 1, so a fade-in tops out at fully opaque
            // and a fade-out stops at 0.
            this.Opacity += _fade;

            if (this.Opacity <= 0)
            {
                // By now _fade is negative, so VersionManager_Closing lets this close through.
                this.Close();
            }
        }


        private static System.Threading.Thread _versionManagerthread;


        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

        /// <summary>
        /// The first close request is cancelled and turned into a fade-out; the second, raised by
        /// fadeTimerHandler at zero opacity, proceeds. Any close is refused while a dialog is open.
        /// </summary>
        private void VersionManager_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (_showDialogBox)
            {
                e.Cancel = true;
                return;
            }
            if (_fade > 0)
            {
                _fade = -_fade;
                e.Cancel = true;
            }
        }        
        
    }
}
