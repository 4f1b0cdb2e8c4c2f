// Stands in for Android.Net: URIs and the connectivity service (whether a network is up, taken
// from the machine's own network interfaces).
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Android.Net
{
    public partial class Uri
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString)
        {
            if (uriString == null)
                throw new ArgumentNullException("uriString");
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _text;
        }
    }

    public class ConnectivityManager
    {
        /// <summary>The active network, or null when no interface other than loopback is up.</summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                bool up;
                try
                {
                    up = NetworkInterface.GetAllNetworkInterfaces().Any(n =>
                        n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                }
                catch (NetworkInformationException)
                {
                    up = false;
                }
                return up ? new NetworkInfo() : null;
            }
        }
    }

    public class NetworkInfo
    {
        internal NetworkInfo()
        {
        }

        public bool IsConnectedOrConnecting
        {
            get { return true; }
        }
    }
}
