using System;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Hands out MCI device aliases, a new one for every file opened, so that players open at the
	/// same time never share a device.
	/// </summary>
	public class AudioPlayerAlias
	{
		private static int count;

		private AudioPlayerAlias()
		{
		}

		public static string GetNewAlias()
		{
			return "AudioPlayer" + System.Threading.Interlocked.Increment(ref count).ToString();
		}
	}
}
