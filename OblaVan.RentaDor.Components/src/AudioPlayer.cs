using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// AudioPlayer class for MP3 audio file.
	/// only support play/pause/seek/stop operation.  
	/// </summary>
	public class AudioPlayer
	{
		/// <summary>
		/// MCI Error.
		/// </summary>
		private static int MCIERR_INVALID_DEVICE_NAME = 263;

		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(AudioPlayer));
		private int nVolume = 500;
		private Timer timerNotify;
		/// <summary>
		/// This buffer is shared by all MCI replies and error texts. Every call overwrites it, so
		/// read its contents right after the call that filled it.
		/// </summary>
		private StringBuilder sBuffer = new StringBuilder(128);
		private string mediaFileName; // media file name
		private bool bRunning;
		private bool bPaused;
		private int nDuration;    // Duration of Mediafile
		private string alias;
		private int seconds;
		private FileStream fileLock;
		private string sCommand;

		#region Constructor and Destructor
		/// <summary>
		/// Constructor
		/// </summary>
		public AudioPlayer()
		{
			this.mediaFileName = "";
			this.alias = null;
			this.bRunning = false;
			this.bPaused = false;

			InitComp();
		}

		protected void Dispose(Boolean disposing)
		{
			// Close runs first because it raises events and resets state. The timer is then
			// disabled even if no file was open.
			Close();
			timerNotify.Enabled = false;
		}

		#endregion Constructor and Destructor

		#region support functions

		/// <summary>
		/// Initialize Components like timer
		/// </summary>
		private void InitComp()
		{
			timerNotify = new Timer();
			timerNotify.Enabled = false;
			// At 100 ms, PositionChanged fires about ten times per second while playing.
			timerNotify.Interval = 100;
			timerNotify.Tick += new EventHandler(timerNotify_Tick);
		}

		/// <summary>
		/// Get MCI Error string.
		/// </summary>
		/// <param name="nError"></param>
		/// <returns></returns>
		private String GetMCIErrorString(int nError)
		{
			mciGetErrorString(nError, sBuffer, 128);
			return sBuffer.ToString();
		}

		/// <summary>
		/// Lock media file
		/// </summary>
		/// <param name="sFileName"></param>
		private void LockFile(String sFileName)
		{
			try
			{
				// The open read stream is the lock. It blocks writers for as long as fileLock is
				// not closed.
				fileLock = File.OpenRead(sFileName);
			}
			catch (IOException ex)
			{
				logger.Error("Open media file failed.", ex);
				throw new AudioControlException("Audio player failed to open media file.", ex);
			}
		}

		/// <summary>
		/// Unlock media file
		/// </summary>
		private void UnlockFile()
		{
			if (fileLock != null)
			{
				fileLock.Close();
				fileLock = null;
			}
		}

		/// <summary>
		/// Get media file's duration.
		/// </summary>
		/// <returns>If successed, return duration</returns>
		private int GetDuration()
		{
			sCommand = "status " + this.alias + " length";

			int n = mciSendString(sCommand, sBuffer, 128, IntPtr.Zero);

			if (n != 0)
			{
				throw new AudioControlException("AudioPlayer.GetDuration(). " + GetMCIErrorString(n));
			}
			try
			{
				int returnDuration = int.Parse(sBuffer.ToString());
				// MCI reports length in milliseconds. Integer division truncates to whole seconds,
				// so 125400 becomes 125.
				return returnDuration / 1000;
			}
			catch (Exception ex)
			{
				throw new AudioControlException("AudioPlayer.GetDuration(). ", ex);
			}
		}

		/// <summary>
		/// Event handler of the timer.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void timerNotify_Tick(object sender, EventArgs e)
		{
			if (this.PositionChanged != null)
			{
				PositionChanged(this, EventArgs.Empty);
			}
			// 到达尾部停止播放
			if (sender == timerNotify && Position >= Duration)
			{
				Stop();
			}
		}

		#endregion support functions

		#region interface

		/// <summary>
		/// Open a mp3 media file.
		/// </summary>
		/// <param name="sFileName">media file name</param>
		public void Open(string sFileName)
		{
			// Any previous file is closed first, so only one alias and one lock are held at a
			// time.
			Close();

			// 文件不存在
			if (!System.IO.File.Exists(sFileName))
			{
				logger.Warn("AudioControlPlayer - Try to open nonexistent file " + sFileName);
				return;
			}

			// The lock is taken before MCI opens the file and is held until UnlockFile runs in
			// Close.
			LockFile(sFileName);

			// 保存开启时的音量
			int n = Volume;

			// get the alias
			alias = AudioPlayerAlias.GetNewAlias();
			
			// The path is quoted so names with spaces survive MCI parsing. The mpegvideo type is
			// the device used here to play MP3.
			sCommand = "open \"" + sFileName + "\" type mpegvideo alias " + alias;
			int nResult = mciSendString(sCommand, null, 0, IntPtr.Zero);
			if (nResult != 0)
			{
				// Clearing the alias keeps FileIsOpen false, so later commands are skipped.
				alias = null;
				UnlockFile();
				throw new AudioControlException("AudioPlayer.Open(). " + GetMCIErrorString(nResult));
			}

			try
			{
				nDuration = GetDuration();
			}
			catch (AudioControlException ex)
			{
				// Close releases both the MCI device and the file lock before the error is passed
				// on.
				Close();
				throw ex;
			}

			mediaFileName = sFileName;
			bRunning = false;
			bPaused = false;
			if (StatusChanged != null)
			{
				StatusChanged(this, EventArgs.Empty);
			}
			if (PositionChanged != null)
			{
				PositionChanged(this, EventArgs.Empty);
			}

			// 恢复关闭前的音量
			Volume = n;
		}

		/// <summary>
		/// Close a media file.
		/// </summary>
		public void Close()
		{
			// avoid close an unopened file.
			if (!FileIsOpen)
				return;

			// media file is "" or has been closed.
			if (alias == null)
				return;

			// get the close command.
			sCommand = "close " + this.alias;

			// close the open file
			int nResult = mciSendString(sCommand, null, 0, IntPtr.Zero);

			// update internal variables.
			alias = null;
			mediaFileName = "";
			bPaused = false;
			bRunning = false;
			timerNotify.Enabled = false;
			nDuration = 0;

			// Unlock file access for C3 file manager
			UnlockFile();

			if (StatusChanged != null)
				StatusChanged(this, EventArgs.Empty);
			if (PositionChanged != null)
				PositionChanged(this, EventArgs.Empty);

			// An MCI close failure is only logged after the fact. Internal state, the timer and
			// the lock have already been reset, so the player is always left closed.
			if (nResult != 0)
			{
				logger.Warn("AudioPlayer.Close(). " + GetMCIErrorString(nResult));
			}
		}

		/// <summary>
		/// 播放媒体文件
		/// </summary>
		public void Play()
		{
			// 有媒体文件打开且未在播放
			if (FileIsOpen)
			{
				if (!Running || Paused)
				{
					// -1 means the position could not be read, so no play command is built from
					// it.
					if (Position < 0)
						return;

					// Position is in whole seconds and MCI expects milliseconds, so 75 s becomes
					// "from 75000". A paused file also takes this path: it restarts with play from
					// the current position rather than with resume.
					sCommand = "play " + alias + " from " + ((Position) * 1000).ToString();
					int nResult = mciSendString(sCommand, null, 0, IntPtr.Zero);

					if (nResult != 0)
					{
						logger.Error("mciSendString failed in Play(). " + GetMCIErrorString(nResult));
						return;
					}

					bPaused = false;
					bRunning = true;
					// start timer to raise PositionChange event
					timerNotify.Enabled = true;

					if (this.StatusChanged != null)
					{
						StatusChanged(this, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Stop play.
		/// </summary>
		public void Stop()
		{
			if (FileIsOpen && Running)
			{
				// Seeks to 0 before stopping, so the next Play starts from the beginning instead
				// of where playback stopped.
				Position = 0;

				sCommand = "stop " + this.alias;
				int nResult = mciSendString(sCommand, null, 0, IntPtr.Zero);

				if (nResult != 0)
				{
					logger.Error("mciSendString failed in Stop(). " + GetMCIErrorString(nResult));
					return;
				}

				// Runs one tick by hand so listeners see the reset position before the timer is
				// disabled.
				timerNotify_Tick(this, EventArgs.Empty);

				// Stop timer to stop raising PositionChange event
				timerNotify.Enabled = false;

				if (PositionChanged != null)
					PositionChanged(this, EventArgs.Empty);

				bPaused = false;
				bRunning = false;

				if (StatusChanged != null)
				{
					StatusChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Pause play.
		/// </summary>
		public void Pause()
		{
			if (FileIsOpen && Running && !Paused)
			{
				sCommand = "pause " + this.alias;

				int nResult = mciSendString(sCommand, null, 0, IntPtr.Zero);

				if (nResult != 0)
				{
					logger.Error("mciSendString failed in Pause(). " + GetMCIErrorString(nResult));
					return;
				}

				bPaused = true;
				if (StatusChanged != null)
				{
					StatusChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Resume play
		/// </summary>
		public void Resume()
		{
			if (FileIsOpen && Running && Paused)
			{
				sCommand = "resume " + this.alias;
				int nResult = mciSendString(sCommand, null, 0, IntPtr.Zero);
				if (nResult != 0)
				{
					logger.Warn("mciSendString failed in Resume(). " + GetMCIErrorString(nResult));
					return;
				}

				bPaused = false;
				if (StatusChanged != null)
				{
					StatusChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Get Play status.
		/// </summary>
		/// <returns>the MCI mode string, or "" if no device is open</returns>
		public string GetStatus()
		{
			// 获取MP3播放状态（标准返回值）
			int n = mciSendString("status " + alias + " mode", sBuffer, sBuffer.Capacity,
				IntPtr.Zero);
			if (n == 0)
			{
				return sBuffer.ToString();
			}
			else if (n == MCIERR_INVALID_DEVICE_NAME)
			{
				// 263 is returned when the alias names no open device, for example after Close has
				// set alias to null. It is reported as an empty status instead of an error.
				return "";
			}
			else
			{
				throw new AudioControlException("AudioControlPlayer.GetStatus(): " + GetMCIErrorString(n));
			}
		}

		#endregion interface

		#region properties

		/// <summary>
		/// property of media file name
		/// </summary>
		public string MediaFileName
		{
			get
			{
				return this.mediaFileName;
			}
		}

		/// <summary>
		/// has opened file
		/// </summary>
		public bool FileIsOpen
		{
			get
			{
				// The alias is the single source of truth for whether a file is open.
				return (alias != null);
			}
		}

		/// <summary>
		/// whether the player is playing.
		/// </summary>
		public bool Running
		{
			get
			{
				return bRunning;
			}
		}

		/// <summary>
		/// whether the player is paused.
		/// </summary>
		public bool Paused
		{
			get
			{
				return bPaused;
			}
		}

		/// <summary>
		/// Duration of the media file
		/// </summary>
		public int Duration
		{
			get
			{
				return nDuration;
			}
		}

		/// <summary>
		/// position of the audio playing point.
		/// </summary>
		public int Position
		{
			get
			{
				int nReturn;
				if (FileIsOpen)
				{
					sCommand = "status " + alias + " position";
					int nResult = mciSendString(sCommand, sBuffer, sBuffer.Capacity, IntPtr.Zero);
					if (nResult != 0)
					{
						// -1 is the common "unknown" value: no file is open, MCI failed, or the
						// reply did not parse.
						return -1;
					}

					try
					{
						// Same truncation as GetDuration. 59999 ms reads as 59, so Position
						// reaches Duration only once the last whole second is reached.
						seconds = int.Parse(sBuffer.ToString()) / 1000;
						nReturn = seconds;
					}
					catch (Exception)
					{
						nReturn = -1;
					}
				}
				else
					return -1;
				return nReturn;
			}
			set
			{
				if (FileIsOpen)
				{
					// Here the field holds milliseconds, not seconds. A value of 30 seeks to
					// 30000. The MCI result is ignored, so a failed seek leaves no trace.
					seconds = value * 1000;
					sCommand = "seek " + alias + " to " + seconds.ToString();
					mciSendString(sCommand, null, 0, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Player volume
		/// </summary>
		public int Volume
		{
			get
			{
				return nVolume;
			}
			set
			{
				// Clamped to the MCI volume range 0..1000, so 1500 is stored as 1000 and -5 as 0.
				nVolume = Math.Max(0, Math.Min(1000, value));
				// The command is sent even when no file is open. Its result is ignored, so the
				// stored value still changes.
				mciSendString("setaudio " + alias + " volume to " + nVolume.ToString(), null, 0, IntPtr.Zero);
			}
		}
		#endregion properties

		#region windows API

		[System.Runtime.InteropServices.DllImport("winmm.dll")]
		private static extern int mciSendString(
			string strCommand,
			StringBuilder strReturn,
			int iReturnLength,
			IntPtr hwndCallback);

		[System.Runtime.InteropServices.DllImport("winmm.dll")]
		private static extern int mciGetErrorString(
			int nError,
			StringBuilder strErrorText,
			int iErrorTextLength);

		#endregion windows API

		#region events

		/// <summary>
		/// StatusChanged event.
		/// </summary>
		public event EventHandler StatusChanged;

		/// <summary>
		/// PositionChanged event.
		/// </summary>
		public event EventHandler PositionChanged;

		#endregion events


	}
}
