/*
 * Starts a GameServer on a fixed port, connects a plain TcpClient over loopback and writes two
 * serialized join packets in a single write. The test passes only if ClientConnected fires once
 * per packet, so the server must split the bytes of one read into two packets.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GalveVel.Core.Network;
using Xunit;

namespace GalveVel.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void GameServerHandlesEachPacketThatArrivesInOneRead()
        {
            var server = new GameServer { ConnectionPort = 39782 };
            // Counted through Interlocked and read through Volatile.Read, since the event handler
            // runs outside the test thread.
            int joined = 0;
            server.ClientConnected += (sender, e) => Interlocked.Increment(ref joined);
            server.Host();
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, server.ConnectionPort);
                    var join = (JoinPacket)NetPacket.CreatePacket(NetPacket.UnknownID, NetPacket.ToHost, NetPacket.JoinPacket);
                    join.ClientName = "Player";
                    join.ClientAddress = "here";
                    var packet = new PacketHub().SerializePacket(join);
                    // Two joins written at once reach the server in one read.
                    var twoPackets = packet.Concat(packet).ToArray();
                    client.GetStream().Write(twoPackets, 0, twoPackets.Length);

                    // SpinUntil gives up after 5000 ms without throwing, so the assertion below
                    // reports the count actually reached.
                    SpinWait.SpinUntil(() => Volatile.Read(ref joined) == 2, 5000);
                    Assert.Equal(2, joined);
                }
            }
            finally { server.Stop(); }
        }
    }
}
