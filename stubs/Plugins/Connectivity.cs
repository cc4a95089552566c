// Stand-in for the Plugin.Connectivity plug-in (not served by any registry here): asks the machine's
// network interfaces whether a network is available.
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
	public class Connectivity
	{
		public virtual bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
	}

	public static class CrossConnectivity
	{
		/// <summary>Only a test replaces this, to try the app offline.</summary>
		public static Connectivity Current { get; set; } = new Connectivity();
	}
}
