using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GalveVel.Core.Helpers
{
    /// <summary>
    /// Network helpers for the game server.
    /// </summary>
    public static class NetHelper
    {
        /// <summary>
        /// Gets the IPv4 address of this device on its local network: the first address of a
        /// network interface that is up and is not the loopback; the loopback address when there
        /// is none.
        /// </summary>
        public static IPAddress GetLocalIPAddress()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up
                    && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));

            return address ?? IPAddress.Loopback;
        }
    }
}
