using System;
using System.Windows.Forms;
using WMEncoderLib;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Records from the default audio device into OutputFilePath through Windows Media Encoder.
	/// StatusChanged is raised on every start, pause, resume and stop; TimeChanged twice a second
	/// while recording.
	/// </summary>
	public class AudioCapturer
	{
		private const string AUDIO_DEVICE = "Default_Audio_Device";

		private static bool audioDeviceDetected = true;

		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(AudioCapturer));
		private WMEncoder encoder;
		private IWMEncSourceGroup sourceGroup;
		private string outputFilePath = "";
		private string profile = "";
		private bool notStarted = true;
		private Timer timer;

		public event EventHandler StatusChanged;
		public event EventHandler TimeChanged;

		/// <summary>
		/// Throws AudioControlException when the encoder cannot be created or there is no audio
		/// device; AudioDeviceDetected then tells which. The profile is the one chosen in the
		/// preferences, or the encoder's first.
		/// </summary>
		public AudioCapturer()
		{
			IWMEncSource source;
			try
			{
				encoder = new WMEncoderClass();
				sourceGroup = encoder.SourceGroupCollection.Add("SG_1");
				source = sourceGroup.AddSource(WMENC_SOURCE_TYPE.WMENC_AUDIO);
			}
			catch (Exception ex)
			{
				logger.Error("AudioCapturer", ex);
				throw new AudioControlException("Audio capturer failed to create the encoder.", ex);
			}

			try
			{
				source.SetInput(AUDIO_DEVICE, "Device", "");
				audioDeviceDetected = true;
			}
			catch (Exception ex)
			{
				logger.Error("AudioCapturer", ex);
				audioDeviceDetected = false;
				throw new AudioControlException("No audio device is present.", ex);
			}

			try
			{
				SetProfile(Preferences.GetValue(PreferenceConstants.KEY_AUDIO_CAPTURER_PROFILE_NAME, PreferenceConstants.VALUE_AUDIO_CAPTURER_PROFILE_NAME));
			}
			catch (AudioControlException)
			{
				IWMEncProfileCollection profiles = ((IWMEncoder2)encoder).ProfileCollection;
				if (profiles.Count == 0)
				{
					throw;
				}
				SetProfile(profiles.Item(0).Name);
			}

			timer = new Timer();
			timer.Interval = 500;
			timer.Tick += new EventHandler(timer_Tick);
		}

		public static bool AudioDeviceDetected
		{
			get
			{
				return audioDeviceDetected;
			}
		}

		public string OutputFilePath
		{
			get
			{
				return outputFilePath;
			}
		}

		public string Profile
		{
			get
			{
				return profile;
			}
		}

		/// <summary>
		/// The time recorded since the last start; pauses do not count.
		/// </summary>
		public TimeSpan Time
		{
			get
			{
				return TimeSpan.FromMilliseconds(encoder.Statistics.EncodingTime);
			}
		}

		/// <summary>
		/// True until the first capture starts.
		/// </summary>
		public bool NotStarted
		{
			get
			{
				return notStarted;
			}
		}

		/// <summary>
		/// True from start to stop, also while paused.
		/// </summary>
		public bool Capturing
		{
			get
			{
				return encoder.RunState != WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED;
			}
		}

		public bool Paused
		{
			get
			{
				return encoder.RunState == WMENC_ENCODER_STATE.WMENC_ENCODER_PAUSED;
			}
		}

		public void StartCapture()
		{
			if (Capturing)
			{
				return;
			}
			if (outputFilePath.Length == 0)
			{
				throw new AudioControlException("No output file is set.");
			}

			try
			{
				encoder.File.LocalFileName = outputFilePath;
				encoder.Start();
			}
			catch (Exception ex)
			{
				logger.Error("StartCapture", ex);
				throw new AudioControlException("Audio capturer failed to start: " + ex.Message, ex);
			}
			notStarted = false;
			timer.Start();
			OnStatusChanged();
		}

		public void PauseCapture()
		{
			if (!Capturing || Paused)
			{
				return;
			}
			encoder.Pause();
			OnStatusChanged();
		}

		public void ResumeCapture()
		{
			if (!Paused)
			{
				return;
			}
			encoder.Start();
			OnStatusChanged();
		}

		public void StopCapture()
		{
			if (!Capturing)
			{
				return;
			}
			encoder.Stop();
			timer.Stop();
			OnStatusChanged();
			if (TimeChanged != null)
			{
				TimeChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Takes effect at the next start. Throws AudioControlException for a name the encoder does
		/// not have.
		/// </summary>
		public void SetProfile(string profileName)
		{
			IWMEncProfileCollection profiles = ((IWMEncoder2)encoder).ProfileCollection;
			for (int ix = 0; ix < profiles.Count; ++ix)
			{
				if (profiles.Item(ix).Name == profileName)
				{
					sourceGroup.Profile = profiles.Item(ix);
					profile = profileName;
					return;
				}
			}
			throw new AudioControlException("The encoder has no profile named " + profileName + ".");
		}

		public void SetOutputFilePath(string filePath)
		{
			outputFilePath = filePath == null ? "" : filePath;
			OnStatusChanged();
		}

		private void OnStatusChanged()
		{
			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			if (TimeChanged != null)
			{
				TimeChanged(this, EventArgs.Empty);
			}
		}
	}
}
