/*
 * Hosts an audio capture pane and a playback pane in the same area and shows only one of them at a
 * time, chosen by SetControlType. The mode stored in ctrltype sends the shared properties
 * (FilePath, Running, Paused, CapturerTime) and SetFilePath to the active pane. The capture and
 * playback methods call their own pane directly, whatever the mode. AudioControlException from
 * capture calls is shown in a message box, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using WMEncoderLib;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Components
{
	public class AudioControl : UserControl
	{
		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(AudioControl));

		#region Class Consts

		/// <summary>
		/// Resource key read in InitResource; the text it names prefixes SetProfile error messages.
		/// </summary>
		private static string KEY_MSG_SETPROFILEERROR = "MsgSetProfileError";
		
		#endregion

		// Resources
		private string strMsgSetProfileError;
				
		// Locals
		AudioCapturerPane audioCapturer;
		AudioPlayerPane audioPlayer;

		AudioControlType ctrltype;

		/// <summary>
		/// InitComp must run before SetControlType, which calls Show and Hide on both panes, so the
		/// control starts in capture mode with the player hidden.
		/// </summary>
		public AudioControl()
		{
			InitializeComponent();
			InitResource();
			InitComp();
			SetControlType(AudioControlType.AudioCapturer);
		}
		
		private void InitializeComponent()
		{
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "AudioControl";
			this.Size = new System.Drawing.Size(192, 184);
		}

		private void InitResource()
		{
			// ResourceManager only finds the resource set when GetString is called, and that call
			// throws if the named resources are missing from this assembly.
			ResourceManager resmgr = new ResourceManager("OblaVan.RentaDor.Components.AudioControl.AudioControlRes", typeof(AudioControl).Assembly);

			strMsgSetProfileError = resmgr.GetString(KEY_MSG_SETPROFILEERROR);
		}

		private void InitComp()
		{
			audioCapturer = new AudioCapturerPane();
			audioCapturer.Dock = DockStyle.Fill;

			audioPlayer = new AudioPlayerPane();
			audioPlayer.Dock = DockStyle.Fill;

			// Both panes fill the whole control, so their visibility decides which one the user
			// sees.
			Controls.Add(audioCapturer);
			Controls.Add(audioPlayer);
		}

		public AudioControlType ControlType
		{
			get
			{
				return ctrltype;
			}
		}

		internal void ChangeStatus()
		{
			if(StatusChanged != null)
				StatusChanged(this, new System.EventArgs());
		}

		internal bool CanStartCapture()
		{
			// Cancel starts false, so with no subscribers capture is allowed. Every handler gets
			// the same args object, so the value left by the last handler to run decides the
			// result.
			CancelEventArgs e = new CancelEventArgs(false);

			if(StartingCapture != null)
			{
				StartingCapture(this, e);
			}
			return !e.Cancel;
		}

		// Properties
		public string Profile
		{
			get
			{
				// audioCapturer is only null before InitComp has run in the constructor.
				if(audioCapturer != null)
				{
					return audioCapturer.Profile;
				}
				return null;
			}
		}

		public string FilePath
		{
			get 
			{
				switch(ctrltype)
				{
					case AudioControlType.AudioCapturer:
						return audioCapturer.OutputFilePath;

					case AudioControlType.AudioPlayer:
						return audioPlayer.MediaFileName;

					default:
						return "";
				}
			}
		}

		public bool Running
		{
			get
			{
				switch(ctrltype)
				{
					case AudioControlType.AudioCapturer:
						return audioCapturer.Capturing;

					case AudioControlType.AudioPlayer:
						return audioPlayer.Running;

					default:
						return false;
				}
			}
		}

		public bool Paused
		{
			get
			{
				switch(ctrltype)
				{
					case AudioControlType.AudioCapturer:
						return audioCapturer.Paused;

					case AudioControlType.AudioPlayer:
						return audioPlayer.Paused;

					default:
						return false;
				}
			}
		}

		public TimeSpan CapturerTime
		{
			get
			{
				switch(ctrltype)
				{
					case AudioControlType.AudioCapturer:
						return audioCapturer.Time;

					case AudioControlType.AudioPlayer:
						// The player position is read as seconds, so a position of 90 becomes
						// 00:01:30.
						return TimeSpan.FromSeconds(audioPlayer.Position);

					default:
						return new TimeSpan(0, 0, 0);
				}
			}
		}

		// Events
		public event EventHandler StatusChanged;

		public event CancelEventHandler StartingCapture;

		// Methods
		public static string[] GetCapturerProfiles()
		{
			WMEncoder encoder;
			IWMEncProfileCollection profilecoll;
			IWMEncProfile profile;
			string[] profilenames;

			try
			{
				// Creates a Windows Media Encoder instance only to read its profile collection and
				// copy each profile name in index order. Any exception, such as a failure to
				// create the encoder, makes the method return null, not an empty array.
				encoder = new WMEncoderClass();
				profilecoll = ((IWMEncoder2)encoder).ProfileCollection;

				profilenames = new string[profilecoll.Count];

				for(int ix = 0; ix < profilecoll.Count; ++ix)
				{
					profile = profilecoll.Item(ix);

					profilenames[ix] = profile.Name;
				}

				encoder = null;
			}
			catch(Exception)
			{
				profilenames = null;
			}

			return profilenames;
		}

		public void SetControlType(AudioControlType controltype)
		{
			// A value other than the two known types changes nothing. Switching to the player
			// closes it before it is used again, and switching to the capturer stops any capture
			// in progress.
			switch(controltype)
			{
				case AudioControlType.AudioCapturer:
					ctrltype = controltype;
					audioCapturer.Show();
					audioPlayer.Hide();
					audioPlayer.Close();
					break;
				case AudioControlType.AudioPlayer:
					ctrltype = controltype;
					audioPlayer.Show();
					audioCapturer.Hide();
					audioCapturer.Stop();
					break;
				default:
					break;
			}
		}

		public void SetFilePath(string filePath)
		{
			switch(ctrltype)
			{
				case AudioControlType.AudioCapturer:
					audioCapturer.SetOutputFilePath(filePath);
					break;

				case AudioControlType.AudioPlayer:
					audioPlayer.Open(filePath);
					break;

				default:
					break;
			}
		}

		public void SetProfile(string profileName)
		{
			try
			{
				audioCapturer.SetProfile(profileName);
			}
			catch(AudioControlException ace)
			{
				// Only AudioControlException is caught; the resource text is put before the
				// exception message, and other exceptions reach the caller.
				MessageBoxExManager.ShowMessage(this, strMsgSetProfileError + ace.Message, MessageBoxIcon.Error);
			}
		}

		public void StartCapture()
		{
			try
			{
				// Starting a capture goes through Resume, the same call ResumeCapture makes.
				audioCapturer.Resume();
			}
			catch(AudioControlException ace)
			{
				MessageBoxExManager.ShowMessage(this, "TODO: Error Message: " + ace.Message, MessageBoxIcon.Error);
			}
		}

		public void PauseCapture()
		{
			try
			{
				audioCapturer.Pause();
			}
			catch(AudioControlException ace)
			{
				MessageBoxExManager.ShowMessage(this, "TODO: Error Message: " + ace.Message, MessageBoxIcon.Error);
			}
		}

		public void ResumeCapture()
		{
			try
			{
				audioCapturer.Resume();
			}
			catch(AudioControlException ace)
			{
				MessageBoxExManager.ShowMessage(this, "TODO: Error Message: " + ace.Message, MessageBoxIcon.Error);
			}
		}

		public void StopCapture()
		{
			try
			{
				audioCapturer.Stop();
			}
			catch(AudioControlException ace)
			{
				MessageBoxExManager.ShowMessage(this, "TODO: Error Message: " + ace.Message, MessageBoxIcon.Error);
			}
		}

		public void StartPlayback()
		{
			// The playback methods catch nothing, so pane exceptions reach the caller.
			audioPlayer.Resume();
		}

		public void PausePlayback()
		{
			audioPlayer.Pause();
		}

		public void ResumePlayback()
		{
			audioPlayer.Resume();
		}

		public void StopPlayback()
		{
			audioPlayer.Stop();
		}
	}
}
