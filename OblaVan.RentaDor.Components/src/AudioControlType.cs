using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// The mode of an AudioControl: recording or playing back.
	/// </summary>
	public enum AudioControlType
	{
		AudioCapturer,
		AudioPlayer
	}
}
