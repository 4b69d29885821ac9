using System;
using System.Windows.Forms;
using System.Threading;

using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// This class manages the progress form.
	/// Permanent show the progress form on top.
	/// </summary>
	public sealed class ProgressFormManager
	{
		#region Members
		private DownloadProgress progressForm;
		private Thread thread;
		private static ILogger logger;
		#endregion


		#region Constructor
		public ProgressFormManager(string message)
		{
			progressForm = new DownloadProgress(message);
			logger = ServiceManager.LoggingService.GetLogger(typeof(ProgressFormManager));
		}

		#endregion

		#region Properties
		/// <summary>
		/// The managed progress form.
		/// </summary>
		public DownloadProgress ProgressForm
		{
			get
			{
				return progressForm;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// This function will create a progress form on top, and try to cover the owner form.
		/// </summary>
		/// <param name="owner">The owner form which the progress form will try to cover.</param>
		public void BeginShowingProgress(Form owner)
		{
			try
			{
				// can't start progress if it's been running...
				if (thread != null)
				{
					// Only one progress thread per manager; EndShowingProgress clears it.
					return;
				}

				Application.DoEvents();
				// The dialog runs modally on its own thread, so it keeps painting while the caller
				// is busy.
				thread = new Thread(new ThreadStart(Run));
				thread.IsBackground = true;
				// A Windows Forms dialog needs a single-threaded apartment. As a background thread
				// it does not keep the process alive.
				thread.SetApartmentState(ApartmentState.STA);
				thread.Name = "Progress";

				// Start the thread.
				thread.Start();
				// Polls every 100 ms until the form exists, so later show, hide and end calls
				// reach a created window (or until Run has disposed a dialog that failed).
				while (!progressForm.Created && !progressForm.IsDisposed)
				{
					logger.Debug(" ***  Progress bar window not created...");
					Thread.Sleep(100);
				}
			}
			catch (Exception ex)
			{
				logger.Error("BeginShowingProgress", ex);
			}
		}

		/// <summary>
		/// End up the showing progress
		/// </summary>
		public void EndShowingProgress()
		{
			try
			{
				// end progress bar...
				if (thread != null)
				{
					if (thread.IsAlive)
					{
						// Stopping and setting the result on the dialog's own thread closes the modal
						// dialog, which returns from Run, disposes the form there and ends the thread.
						// BeginInvoke does not wait: a dialog whose loop has already ended (hidden, or
						// ended by an error in Mono's loop) never runs it, and its thread ends anyway.
						progressForm.BeginInvoke(new MethodInvoker(delegate { progressForm.StopProgress(); progressForm.DialogResult = DialogResult.OK; }));
						thread.Join();
					}
				}
			}
			catch (Exception)
			{
				// whatever
			}
			finally
			{
				try
				{
					if (!progressForm.IsDisposed)
					{
						// The form is disposed here, so this manager cannot show it again.
						progressForm.Dispose();
					}
				}
				catch
				{
					// whatever
				}
			}

			thread = null;
		}

		/// <summary>
		/// Show the progress form if it isn't null.
		/// </summary>
		public void ShowProgressForm()
		{
			try
			{
				if (thread == null)
				{
					return;
				}

				if (!thread.IsAlive)
				{
					return;
				}

				if (!progressForm.IsDisposed)
				{
					progressForm.ShowForm();
				}
			}
			catch (Exception ex)
			{
				logger.Error("ShowProgressForm", ex);
			}
		}

		/// <summary>
		/// Hide the progress form if it isn't null.
		/// </summary>
		public void HideProgressForm()
		{
			try
			{
				if (thread == null)
				{
					return;
				}
				if (!thread.IsAlive)
				{
					return;
				}
				if (!progressForm.IsDisposed)
				{
					progressForm.HideForm();
				}
			}
			catch (Exception ex)
			{
				logger.Error("HideProgressForm", ex);
			}
		}

		/// <summary>
		/// Create a new thread to run the progress form.
		/// </summary>
		private void Run()
		{
			try
			{
				progressForm.ShowDialog();
			}
			catch (ThreadAbortException)
			{
				// we're done...
			}
			catch (Exception ex)
			{
				logger.Error("Run", ex);
			}
			finally
			{
				// A window is destroyed on the thread that made it: under Mono's X11 driver a
				// dispose from another thread while this one unmaps the window hangs both. A
				// dialog whose loop failed is still shown, so it is closed here as well.
				progressForm.Close();
				progressForm.Dispose();
			}
		}
		#endregion
	}
}
