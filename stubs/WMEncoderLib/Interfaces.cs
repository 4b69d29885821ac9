// Stand-in for WMEncoderLib (Windows Media Encoder): the interfaces and enums the audio capturer uses.
using System;

namespace WMEncoderLib
{
	public enum WMENC_ENCODER_STATE
	{
		WMENC_ENCODER_STARTING = 1,
		WMENC_ENCODER_RUNNING = 2,
		WMENC_ENCODER_PAUSED = 3,
		WMENC_ENCODER_STOPPING = 4,
		WMENC_ENCODER_STOPPED = 5
	}

	public enum WMENC_SOURCE_TYPE
	{
		WMENC_AUDIO = 1
	}

	public interface IWMEncProfile
	{
		string Name { get; }
	}

	public interface IWMEncProfileCollection
	{
		int Count { get; }
		IWMEncProfile Item(int index);
	}

	public interface IWMEncSource
	{
		/// <summary>Selects the device the source records from.</summary>
		void SetInput(string input, string scheme, string initData);
	}

	public interface IWMEncSourceGroup
	{
		IWMEncSource AddSource(WMENC_SOURCE_TYPE type);
		IWMEncProfile Profile { get; set; }
	}

	public interface IWMEncSourceGroupCollection
	{
		IWMEncSourceGroup Add(string name);
	}

	public interface IWMEncFile
	{
		string LocalFileName { get; set; }
	}

	public interface IWMEncStatistics
	{
		/// <summary>Milliseconds encoded so far; pauses do not count.</summary>
		long EncodingTime { get; }
	}

	public interface IWMEncoder
	{
		IWMEncSourceGroupCollection SourceGroupCollection { get; }
		IWMEncFile File { get; }
		IWMEncStatistics Statistics { get; }
		WMENC_ENCODER_STATE RunState { get; }
		/// <summary>Starts encoding, or resumes it when paused.</summary>
		void Start();
		void Pause();
		void Stop();
	}

	public interface IWMEncoder2 : IWMEncoder
	{
		IWMEncProfileCollection ProfileCollection { get; }
	}

	public interface WMEncoder : IWMEncoder2
	{
	}
}
