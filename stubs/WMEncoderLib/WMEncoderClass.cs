// Stand-in for WMEncoderLib.WMEncoderClass (Windows Media Encoder). There is no sound device: the devices and
// profiles come from WMEncoderLib.settings.xml beside this assembly, and encoding writes silence, as 16-bit PCM
// WAV, for as long as the encoder runs, so the file grows while recording and has the recorded length.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

namespace WMEncoderLib
{
	public class WMEncoderClass : WMEncoder, IWMEncSourceGroupCollection, IWMEncFile, IWMEncStatistics
	{
		private const int E_FAIL = unchecked((int)0x80004005);

		private class Profile : IWMEncProfile
		{
			public string name;
			public int samplesPerSecond;
			public int channels;
			public string Name { get { return name; } }
		}

		private class ProfileList : IWMEncProfileCollection
		{
			public ArrayList profiles = new ArrayList();
			public int Count { get { return profiles.Count; } }
			public IWMEncProfile Item(int index) { return (IWMEncProfile)profiles[index]; }
		}

		private class SourceGroup : IWMEncSourceGroup, IWMEncSource
		{
			public WMEncoderClass encoder;
			public string input;
			public Profile profile;

			/// <summary>
			/// Returns the group itself whatever the type, so a group has one audio source; the
			/// real encoder creates a new source of the given type.
			/// </summary>
			public IWMEncSource AddSource(WMENC_SOURCE_TYPE type) { return this; }

			public IWMEncProfile Profile
			{
				get { return profile; }
				set
				{
					if (!encoder.profiles.profiles.Contains(value))
						throw new COMException("The profile is not one of the encoder's profiles.", E_FAIL);
					profile = (Profile)value;
				}
			}

			public void SetInput(string input, string scheme, string initData)
			{
				if (!encoder.devices.Contains(input))
					throw new COMException("The audio device " + input + " is not present.", E_FAIL);
				this.input = input;
			}
		}

		private ProfileList profiles = new ProfileList();
		private ArrayList devices = new ArrayList();
		private SourceGroup sourceGroup;
		private string localFileName = "";
		private WMENC_ENCODER_STATE state = WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED;
		private FileStream output;
		private Profile outputProfile;
		private long encodedMilliseconds;
		private long dataLength;
		private Stopwatch running = new Stopwatch();
		private Timer writer;

		public WMEncoderClass()
		{
			string settings = Path.Combine(Path.GetDirectoryName(typeof(WMEncoderClass).Assembly.Location), "WMEncoderLib.settings.xml");
			XmlDocument doc = new XmlDocument();
			doc.Load(settings);
			foreach (XmlElement device in doc.DocumentElement.SelectNodes("device"))
				devices.Add(device.GetAttribute("name"));
			foreach (XmlElement element in doc.DocumentElement.SelectNodes("profile"))
			{
				Profile profile = new Profile();
				profile.name = element.GetAttribute("name");
				profile.samplesPerSecond = int.Parse(element.GetAttribute("samplesPerSecond"));
				profile.channels = int.Parse(element.GetAttribute("channels"));
				profiles.profiles.Add(profile);
			}
		}

		public IWMEncProfileCollection ProfileCollection { get { return profiles; } }
		public IWMEncSourceGroupCollection SourceGroupCollection { get { return this; } }
		public IWMEncFile File { get { return this; } }
		public IWMEncStatistics Statistics { get { return this; } }

		public WMENC_ENCODER_STATE RunState
		{
			get { lock (this) return state; }
		}

		/// <summary>
		/// The name is ignored and each call replaces the one source group, where the real
		/// collection keeps every group added.
		/// </summary>
		public IWMEncSourceGroup Add(string name)
		{
			sourceGroup = new SourceGroup();
			sourceGroup.encoder = this;
			return sourceGroup;
		}

		public string LocalFileName
		{
			get { return localFileName; }
			set { localFileName = value; }
		}

		public long EncodingTime
		{
			get { lock (this) return encodedMilliseconds + running.ElapsedMilliseconds; }
		}

		public void Start()
		{
			lock (this)
			{
				if (state == WMENC_ENCODER_STATE.WMENC_ENCODER_RUNNING)
					return;
				if (state == WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED)
				{
					if (sourceGroup == null || sourceGroup.input == null || sourceGroup.profile == null)
						throw new COMException("The source group has no audio source or no profile.", E_FAIL);
					if (localFileName == null || localFileName.Length == 0)
						throw new COMException("No output file is set.", E_FAIL);
					output = new FileStream(localFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
					outputProfile = sourceGroup.profile;
					encodedMilliseconds = 0;
					dataLength = 0;
					WriteSilence();
					writer = new Timer(new TimerCallback(OnWrite), null, 250, 250);
				}
				running.Reset();
				running.Start();
				state = WMENC_ENCODER_STATE.WMENC_ENCODER_RUNNING;
			}
		}

		public void Pause()
		{
			lock (this)
			{
				if (state != WMENC_ENCODER_STATE.WMENC_ENCODER_RUNNING)
					return;
				EndRunning();
				state = WMENC_ENCODER_STATE.WMENC_ENCODER_PAUSED;
			}
		}

		public void Stop()
		{
			lock (this)
			{
				if (state == WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED)
					return;
				writer.Dispose();
				writer = null;
				EndRunning();
				output.Close();
				output = null;
				state = WMENC_ENCODER_STATE.WMENC_ENCODER_STOPPED;
			}
		}

		private void EndRunning()
		{
			running.Stop();
			encodedMilliseconds += running.ElapsedMilliseconds;
			running.Reset();
			WriteSilence();
		}

		private void OnWrite(object unused)
		{
			lock (this)
			{
				if (output != null)
					WriteSilence();
			}
		}

		/// <summary>
		/// Appends silence up to the time encoded so far and rewrites the WAV header's lengths.
		/// </summary>
		private void WriteSilence()
		{
			int blockAlign = outputProfile.channels * 2;
			long frames = (encodedMilliseconds + running.ElapsedMilliseconds) * outputProfile.samplesPerSecond / 1000;
			long length = frames * blockAlign;
			output.Seek(44 + dataLength, SeekOrigin.Begin);
			output.Write(new byte[length - dataLength], 0, (int)(length - dataLength));
			dataLength = length;

			BinaryWriter header = new BinaryWriter(output);
			output.Seek(0, SeekOrigin.Begin);
			header.Write(new char[] { 'R', 'I', 'F', 'F' });
			header.Write((int)(36 + dataLength));
			header.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
			header.Write(16);
			header.Write((short)1);
			header.Write((short)outputProfile.channels);
			header.Write(outputProfile.samplesPerSecond);
			header.Write(outputProfile.samplesPerSecond * blockAlign);
			header.Write((short)blockAlign);
			header.Write((short)16);
			header.Write(new char[] { 'd', 'a', 't', 'a' });
			header.Write((int)dataLength);
			header.Flush();
		}
	}
}
