// Stand-in for the Windows Network List Manager COM interop (NETWORKLIST.NetworkListManager), which only
// Windows has: it answers from this machine's network interfaces.
using System.Linq;
using System.Net.NetworkInformation;

namespace NETWORKLIST
{
    internal class NetworkListManager
    {
        /// <summary>
        /// True when a network interface other than loopback is up.
        /// </summary>
        public bool IsConnectedToInternet
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces().Any(adapter => adapter.OperationalStatus == OperationalStatus.Up
                    && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel);
            }
        }
    }
}
