using System;
using TALDANEX.TALDANEXClient.TALDANEXForms;

namespace TALDANEX.TALDANEXClientControls
{
	/// <summary>
	/// The please-wait window shown while a document or a search is built. It is the library's
	/// splash: Showasyncsplash and closeAsyncSplash are SplashForm's own, run on its own thread.
	/// </summary>
	public class DialogForm : SplashForm
	{
		/// <summary>
		/// The window now shown. Setting it to null before Showasyncsplash forgets any earlier
		/// window, so a fresh one is always started.
		/// </summary>
		public static SplashForm _DialogForm
		{
			get { return _splashForm; }
			set { _splashForm = value; }
		}

		/// <summary>
		/// SplashForm's Showasyncsplash, returning once the window is up (at most 5 seconds later).
		/// The caller goes straight on to build a document or a search: Mono's drawing library
		/// crashes when two threads measure text at the same time, and a close that came before
		/// the window existed would leave it open.
		/// </summary>
		public static new void Showasyncsplash(int timeout, double fade, int fadertimerinterval)
		{
			SplashForm.Showasyncsplash(timeout, fade, fadertimerinterval);
			for (int i = 0; i < 200 && (_splashForm == null || !_splashForm.Visible); i++)
				System.Threading.Thread.Sleep(25);
		}

		/// <summary>
		/// Only the static members are used; the window itself is a SplashForm.
		/// </summary>
		private DialogForm() : base(0)
		{
		}
	}
}
