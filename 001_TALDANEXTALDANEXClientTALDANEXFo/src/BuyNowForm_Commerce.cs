using System;
using System.Windows.Forms;
using TALDANEX.TALDANEXClient.ClientStorage;
using TALDANEX.TALDANEXClient.UIHelper;
using System.Threading;
using System.Drawing;
using System.Diagnostics;

namespace TALDANEX.TALDANEXClient.TALDANEXForms
{
	public partial class BuyNowForm_Commerce : Form
	{
		public BuyNowForm_Commerce()
		{
			InitializeComponent();

			dataStore = new DataStore(this);//Initialize our dataStore.

			progressTimer = new System.Windows.Forms.Timer();
			// Tick rate for the looping progress bar; it runs on the UI thread.
			progressTimer.Interval = 75;
			progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);

			m_buynowhelper = new BuyNowHelper(this);
			m_buynowhelper.ProcessingComplete += ProccessingComplete;
			m_buynowhelper.ProcessingFailed += ProccessingFailed;

			this.Closing += new System.ComponentModel.CancelEventHandler(this.BuyNowCommerceForm_Closing);
			this.radioEnterActivation.CheckedChanged += new System.EventHandler(this.radioEnterActivation_CheckedChanged);
			this.activationKey.TextChanged += new System.EventHandler(this.activationKey_TextChanged);

			if (dataStore == null)
			{
				string message = "You Cannot use this form until a valid datastore has been received from the web service.";
				MessageBox.Show(message);
				Close();
				throw new DataStoreAppConfigException(message);
			}
		}

		private void progressTimer_Tick(object sender, EventArgs e)
		{
			// The length of processing is unknown, so the bar wraps back to 0 when full. With
			// Maximum 150 and Step 5, one sweep is 30 ticks, or 2.25 seconds at 75 ms each.
			if (progressBar1.Maximum == progressBar1.Value)
			{
				progressBar1.Value = 0;
			}
			progressBar1.PerformStep();
		}

		/// <summary>
		/// Checks to see if activationKeyBox has valid text, if it does the page next is switched active
		/// to allow the user to send the form in.  If it does hole the next button inActive.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void activationKey_TextChanged(object sender, EventArgs e)
		{
			// Cast the sender parameter to a TextBox object.
			TextBox activationKey = (TextBox)sender;

			// Next is enabled only while the key box holds some text.
			if (activationKey.Text.Length > 0)
			{
				next.Enabled = true;
			}
			else
			{
				next.Enabled = false;
			}
		}

		/// <summary>
		/// Notify the user if they click on the radioButton he will be asked to enter an key that he has obtained in the past.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void radioEnterActivation_CheckedChanged(object sender, EventArgs e)
		{
			if (radioEnterActivation.Checked)
			{
				activationKey.Visible = true;
				//The user must enter some text into the box being provided.
				if (activationKey.Text != null)
				{
					if (activationKey.Text.Length >= 1)
					{
						next.Enabled = true;
					}
					else
					{
						next.Enabled = false;
					}
				}
			}
			else
			{
				activationKey.Visible = false;
				// Buying needs no key, so Next is always available for that option.
				next.Enabled = true;
			}
			//Clears any errors.
			activationErrorProvider.Clear();
			purchaseErrorProvider.Clear();
		}

		void ProccessingComplete(object sender, ProcessingCompletedEvent e)
		{

			//Display a clear message.
			MarshallThisFuncString func = new MarshallThisFuncString(SetFormBuyNowCommerceProcessingComplete);
			string message = "Your product has been successfully activated.  Please click below to register for news and updates.";
			// Control updates must run on the thread that owns the form, so the handler marshals
			// them through Invoke rather than touching controls directly.
			e.FormReference.Invoke(func, message);
		}

		void ProccessingFailed(object sender, ProcessingFailedEvent e)
		{
			//Display a clear message.
			MarshallThisFuncFailureInfo func = new MarshallThisFuncFailureInfo(SetFormBuyNowCommerceProcessingFailed);

			// Failure updates are marshalled onto the form's thread through Invoke, just as the
			// success path is.
			e.FormReference.Invoke(func, e.FailureInformation);
		}

		private void BuyNowCommerceForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Closing the form also stops any key processing that is still running.
			m_buynowhelper.Cancelprocessing();
		}

		/// <summary>
		/// Check the user input: either process the entered activation key in the background,
		/// or open the purchase page so the user can obtain a key.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void next_Click(object sender, EventArgs e)
		{
			//Check for next == Finish.

			if (next.Text == "Finish")
			{
				// Once activation succeeds, Next reads "Finish", so a click closes the form
				// instead of starting processing again.
				Close();
				return;
			}


			// Inputs stay locked while a key is processed, so the option and key cannot change
			// mid-run.
			radioEnterActivation.Enabled = false;
			radioPurchaseKey.Enabled = false;
			activationKey.Enabled = false;
			next.Enabled = false;
			Cancel.Enabled = true;

			//Clears any errors.
			activationErrorProvider.Clear();
			purchaseErrorProvider.Clear();

			progressTimer.Start();
			// Each run starts the bar from empty.
			progressBar1.Value = 0;
			progressBar1.Visible = true;

			if (radioEnterActivation.Checked)
			{
				m_buynowhelper.Invoice = activationKey.Text.Trim();

				// The key is checked on a separate thread so the form stays responsive; results
				// come back through ProcessingComplete and ProcessingFailed.
				ThreadStart threadStart = new ThreadStart(m_buynowhelper.HandleProcessingInvoice);
				Thread processingThread = new Thread(threadStart);

				processingThread.Start();
			}
			else
			{
				Process.Start("http://www.vendor.example/Products/Product/tabid/77/id/1/Default.aspx");
				// After opening the purchase page, the form switches to key entry with an empty
				// box. Next stays disabled until a key is typed.
				radioEnterActivation.Checked = true;
				radioEnterActivation.Enabled = true;
				radioPurchaseKey.Enabled = true;
				activationKey.Enabled = true;
				activationKey.Text = string.Empty;
				activationKey.Focus();
				Cancel.Enabled = true;
				next.Enabled = false;
			}
		}

		private void SetFormBuyNowCommerceProcessingFailed(FailureInfo failureInfo)
		{
			progressBar1.Visible = false;
			radioEnterActivation.Enabled = true;
			radioPurchaseKey.Enabled = true;
			Cancel.Enabled = false;
			next.Enabled = true;
			activationKey.Enabled = true;
			progressTimer.Stop();
			// This prefix is written back into the failure object itself.
			failureInfo.Message = ("There was a problem with your product activation. " + failureInfo.Message);
			// The error appears beside whichever option was chosen.
			if (radioEnterActivation.Checked)
			{
				activationErrorProvider.SetError(radioEnterActivation, failureInfo.Message);
			}
			else
			{
				purchaseErrorProvider.SetError(radioPurchaseKey, failureInfo.Message);
			}
		}
		private void SetFormBuyNowCommerceProcessingComplete(string message)
		{
			// On success the choice controls are hidden, and Next becomes the close button.
			radioPurchaseKey.Visible = false;
			radioEnterActivation.Visible = false;
			activationKey.Visible = false;
			progressBar1.Visible = false;
			progressTimer.Stop();
			Cancel.Enabled = false;
			next.Enabled = true;
			next.Text = "Finish";


			Label completionLabel = new Label();
			completionLabel.Anchor = AnchorStyles.None;
			completionLabel.Location = new Point(175, 100);

			completionLabel.Font = (new System.Drawing.Font("Microsoft Sans Serif", 8.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
			completionLabel.Name = "completionLabel";
			completionLabel.AutoSize = false;
			completionLabel.Text = message;
			completionLabel.Size = new System.Drawing.Size(250, 50);
			completionLabel.Visible = true;
			completionLabel.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(completionLabel);

			Button btn = new Button();
			btn.Location = new Point(225, 175);
			btn.Name = "next";
			btn.Size = new System.Drawing.Size(120, 23);
			btn.TabIndex = 1;
			btn.Text = "Register";
			btn.Click += registerButton_Click;

			this.Controls.Add(btn);

		}

		private void registerButton_Click(object sender, EventArgs e)
		{
			RegisterForm form = new RegisterForm();
			form.ShowDialog();
		}



		private void CenterLabel(Label label)
		{
			Graphics g = this.CreateGraphics();
			SizeF textsize = g.MeasureString(label.Text, label.Font);
			label.Location = new Point((label.Parent.Width - Convert.ToInt32(textsize.Width)) / 2, label.Location.Y);
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			// Cancelling stops the helper first, then unlocks the inputs.
			m_buynowhelper.Cancelprocessing();
			next.Enabled = true;
			Cancel.Enabled = false;
			activationKey.Enabled = true;
			progressBar1.Visible = false;
			progressTimer.Stop();
			radioEnterActivation.Enabled = true;
			radioPurchaseKey.Enabled = true;

		}

		private void progressBar1_Click(object sender, EventArgs e)
		{

		}


	}
}
