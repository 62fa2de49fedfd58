/*
 * Shows a splash window on its own background STA thread with its own message loop, fading it in
 * and out by adding a signed step to Opacity on each fade timer tick. The static texts, version,
 * timeout and fade settings must be set before Showasyncsplash, because the constructor reads them
 * on the splash thread. A close request first turns the step negative and is cancelled, so the
 * window fades out and the fade timer closes it once Opacity reaches zero. ShowDialogBox runs a
 * message box on the splash thread and blocks closing while it is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace TALDANEX.TALDANEXClient.TALDANEXForms
{
	public class SplashForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Timer fadetimer;
		/// <summary>
		/// Signed per-tick change to Opacity: positive fades in, negative fades out.
		/// </summary>
		private double _fade;
		/// <summary>
		/// Static so the constructor, running on the splash thread, can read what Showasyncsplash
		/// stored.
		/// </summary>
		private static double _fadeStep;
		private static int _fadetimerinterval;

		#region Properties
		private static string statusText;
		public static string StatusText
		{
			set {statusText = value;}
			get {return statusText;}
		}
		private static int statusVersion;
		public static int StatusVersion
		{
			set {statusVersion = value;}
			get {return statusVersion;}
		}
		private static string statusSubText;
		public static string StatusSubText
		{
			set {statusSubText = value;}
			get {return statusSubText;}
		}
		private static int _timeout;

		/// <summary>
		/// Single shared instance, assigned on the splash thread by ShowSplash.
		/// </summary>
		protected static SplashForm _splashForm;
		public static System.Windows.Forms.Form FormRef
		{
			get { return _splashForm; }
		}
		#endregion

		public SplashForm(int timeout)
		{
			InitializeComponent();
			timer = new System.Windows.Forms.Timer();

			// Zero or a negative timeout skips the auto-close timer, so the splash stays until
			// closeAsyncSplash or a dialog closes it.
			if (timeout > 0)
			{
				timer.Start();
				timer.Interval = timeout;
				timer.Tick+=new EventHandler(closeSplash);
			}

			fadetimer = new System.Windows.Forms.Timer();
			_fade = _fadeStep;
			fadetimer.Interval = _fadetimerinterval;
			fadetimer.Tick += new EventHandler(fadeTimerHandler);
			fadetimer.Start();

			// Version 1 swaps the background and shrinks the client area set by
			// InitializeComponent.
			if(StatusVersion == 1)
			{
				this.BackgroundImage = ClientForms.Resource.taldanex_logo ;
				this.ClientSize = new System.Drawing.Size(377, 251);
			}
			
			// Starts invisible so the fade timer can raise Opacity from zero.
			this.Opacity=0;
			this.TopLevel=true;
			this.ShowInTaskbar = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public static void Showasyncsplash(int timeout, double fade, int fadertimerinterval)
		{
			_timeout = timeout;
			_fadeStep = fade;
			_fadetimerinterval = fadertimerinterval;
			// A second call while a splash exists only overwrites the stored settings and starts
			// no new thread.
			if (_splashForm == null)
			{
				_splashthread = new System.Threading.Thread(new System.Threading.ThreadStart(ShowSplash));
				_splashthread.IsBackground = true;
				_splashthread.SetApartmentState(System.Threading.ApartmentState.STA);
				_splashthread.Start();
				// The form is made on the splash thread. Waiting for its window lets ShowDialogBox and
				// closeAsyncSplash reach it as soon as this returns.
				while (_splashForm == null || !_splashForm.IsHandleCreated)
					System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>
		/// While true, both the Closing handler and closeAsyncSplash refuse to close the form.
		/// </summary>
		private static bool _showDialogBox;

		public static DialogResult ShowDialogBox(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon, bool closeSplash)
		{
			_showDialogBox = true;
			DialogResult result = System.Windows.Forms.DialogResult.None;

			// Invoke blocks the caller until the user dismisses the box on the splash thread;
			// _splashForm must already exist.
			_splashForm.Invoke(new MethodInvoker(
			   delegate {
					result = MessageBox.Show(_splashForm, message, title, buttons,icon);
			   }
			));

			_showDialogBox = false;

			if( closeSplash )
			{
				closeAsyncSplash();
			}

			return result;
		}

		public static void closeAsyncSplash()
		{
			if (!_showDialogBox)
			{ 
				if (_splashForm != null && !_splashForm.IsDisposed && _splashForm._fade > 0)
				{
					// Flipping the sign starts the fade-out. If _fade is already zero or negative,
					// it is left as it is.
					_splashForm._fade = - _splashForm._fade;					// Use the fade interval to close...
				}

				// Clearing the references lets a later Showasyncsplash start a fresh thread and
				// form.
				_splashthread = null;
				_splashForm = null;
			}
		}

		public static void ShowSplash()
		{
			_splashForm = new SplashForm(_timeout);
			// Blocks this thread until the form closes.
			Application.Run(_splashForm);
		}
		protected override void OnPaint(PaintEventArgs pea)
		{
			// Footer text
			DrawSplashFooterText(statusText, pea.Graphics, this.ClientSize.Width, this.ClientSize.Height, 0, 12);
			DrawSplashFooterText(statusSubText, pea.Graphics, this.ClientSize.Width, this.ClientSize.Height, 35, 10);
		}
		private static void DrawSplashFooterText(string text, Graphics grfx, int cx, int cy,int yOffset, int myfontSize)
		{
			if(text == null)
				return;

			Font font = new Font ("Tahoma", myfontSize, FontStyle.Bold);
			SizeF sizef = grfx.MeasureString (text, font);
			// Centers the text horizontally. For example, a 100-pixel-wide text on the 577-pixel
			// form gives x = 238.5. The yOffset moves the subtext below the status text.
			PointF pointf = new PointF ((cx - sizef.Width) / 2, (cy + ClientForms.Resource.taldanex_logo.Height + yOffset) / 2);
			RectangleF rectf = new RectangleF (pointf, sizef);
			LinearGradientBrush brush = new LinearGradientBrush(rectf, Color.FromArgb(6, 70, 168), Color.FromArgb(103, 141, 200),
				LinearGradientMode.ForwardDiagonal);
			grfx.DrawString(text, font, brush, pointf);
			brush.Dispose();
			font.Dispose();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
			this.pictureBox1.Image = ClientForms.Resource.name;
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
			// SplashForm
			// 
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ClientForms.Resource.splash;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(577, 451);
			this.Controls.Add(this.marqueeProgressBarControl1);
			this.Controls.Add(this.pictureBox1);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Name = "SplashForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CALSARIX v1.0";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SplashForm_Closing);
			this.Load += new System.EventHandler(this.SplashForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void closeSplash(object myObject,EventArgs myEventArgs)
		{
			timer.Stop(); 
			// Close passes through SplashForm_Closing, so this starts the fade-out and does not
			// close the form at once.
			Close();
		}

		private void fadeTimerHandler(object myObject, EventArgs myEventArgs)
		{
			// WinForms keeps Opacity between 0 and 1. With a step of 0.05, the fade-in reaches
			// full opacity after 20 ticks.
			this.Opacity += _fade ;
			if(this.Opacity <=0)
				this.Close();
		}
		private System.Windows.Forms.PictureBox pictureBox1;
		private static System.Threading.Thread _splashthread;
		private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

		private void SplashForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_showDialogBox)
			{
				e.Cancel = true;
			}
			else
			{
				// The first close request is cancelled and reverses the fade. The later Close from
				// fadeTimerHandler goes through because _fade is then negative.
				if ( _fade > 0)
				{
					_fade = - _fade;
					e.Cancel = true;
				}
			}
		}

		private void SplashForm_Load(object sender, System.EventArgs e)
		{
		}
		
	}
}
