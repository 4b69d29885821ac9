using System;
using System.Net.NetworkInformation;
using System.Text;

namespace MSSupportTool
{
	/// <summary>
	/// Reports whether the computer is connected to a network, with each network interface that is up.
	/// </summary>
	public class NetworkInfo
	{
		public static string GetConnectionState()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("Network connection=" + (NetworkInterface.GetIsNetworkAvailable() ? "Connected" : "Not connected"));
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (networkInterface.OperationalStatus == OperationalStatus.Up)
				{
					builder.Append("\r\nInterface " + networkInterface.Name + "=" + networkInterface.NetworkInterfaceType);
				}
			}
			return builder.ToString();
		}
	}
}
