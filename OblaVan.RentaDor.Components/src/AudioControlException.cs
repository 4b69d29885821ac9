using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Raised by the audio capturer and player when the device or the media file fails.
	/// </summary>
	public class AudioControlException : System.Exception
	{
		public AudioControlException(string message) : base(message)
		{
		}

		public AudioControlException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
