/*
 * Runs a LAN game host: a UDP socket on ConnectionPort + 1 answers discovery Hello packets with
 * the host's name and address, while a TCP listener on ConnectionPort accepts players. Each
 * accepted TcpClient gets its own thread-pool worker that gathers bytes into a 4096-byte buffer,
 * cuts out packets ending in "@EOP" and passes them to HandlePacket. HandlePacket raises the
 * public events so game code can read client state and fill in the outgoing world packet, and the
 * reply goes to the sender or to every client. The _clients dictionary is shared by the accept
 * loop, the workers and Stop, and most accesses to it are made under a lock on it.
 */
using GalveVel.Core.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GalveVel.Core.Network
{

    /// <summary>
    /// Represents the game server.
    /// </summary>
    public class GameServer
    {
        #region Public Events

        /// <summary>
        /// Raised from HandlePacket when a Join packet arrives, on that client's worker thread.
        /// </summary>
        public event EventHandler<EventArgs> ClientConnected;
        /// <summary>
        /// Raised from each client worker's finally block, so it fires for every dropped
        /// connection, including ones that never sent a Join packet.
        /// </summary>
        public event EventHandler<EventArgs> ClientDisconnected;
        /// <summary>
        /// Raised for Hello and ClientState packets only when the packet object is a ClientPacket.
        /// </summary>
        public event EventHandler<UpdateStateEventArgs> ReceiveClientStateUpdate;
        /// <summary>
        /// Raised with the freshly created world packet before it is returned and sent, so handlers
        /// can fill it in.
        /// </summary>
        public event EventHandler<UpdateStateEventArgs> SendWorldStateUpdate;

        #endregion

        #region Private Attributes

        /// <summary>
        /// Advertised to discovering clients in the HostPacket reply.
        /// </summary>
        private IPAddress _localAddress;
        /// <summary>
        /// UDP socket bound to ConnectionPort + 1; it only answers discovery requests and carries
        /// no game traffic.
        /// </summary>
        private Socket _broadcastReceiver;
        private TcpListener _listener;
        /// <summary>
        /// Keyed by DateTime.UtcNow.Ticks taken when the connection was accepted; the same key
        /// becomes the client's ID in packets.
        /// </summary>
        private Dictionary<long, TcpClient> _clients;
        private UTF8Encoding _encoder;
        private PacketHub _packetHub;
        /// <summary>
        /// Set when the accept loop ends, either at the client limit or on an exception; Stop waits
        /// on it.
        /// </summary>
        private ManualResetEvent _stopListen;

        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GalveVel.Core.Network.GameServer"/> class.
        /// </summary>
        public GameServer()
        {
            // Captured once, so the address sent in discovery replies does not follow later
            // changes to the machine's address.
            _localAddress = NetHelper.GetLocalIPAddress();
            _encoder = new UTF8Encoding();
            _packetHub = new PacketHub();
            _stopListen = new ManualResetEvent(false);

            _clients = new Dictionary<long, TcpClient>();

            this.HostName = "GameServer1";
            // Discovery uses the next port, 9783 with this default; MaxClients is left at 0 here.
            this.ConnectionPort = 9782;
            
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of this server.
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// Gets the local IP address.
        /// </summary>
        /// <value>The local IP address.</value>
        public IPAddress LocalAddress { get { return _localAddress; } }

        /// <summary>
        /// Gets or sets the maximum clients number.
        /// </summary>
        /// <value>The maximum clients number.</value>
        public int MaxClients { get; set; }


        /// <summary>
        /// Gets or sets the connection port.
        /// </summary>
        /// <value>The connection port.</value>
        public int ConnectionPort { get; set; }

        /// <summary>
        /// Gets the number of connected clients.
        /// </summary>
        /// <value>The number of connected clients.</value>
        public int ConnectedClients { get { return _clients.Count; } }

        /// <summary>
        /// Gets a value indicating whether this server is listening a client request.
        /// </summary>
        /// <value><c>true</c> if this server is listening a client request; otherwise, <c>false</c>.</value>
        public bool IsListening { get; private set; }

        /// <summary>
        /// Gets a value indicating whether there are clients connected.
        /// </summary>
        /// <value><c>true</c> if there is at least one client connected; otherwise, <c>false</c>.</value>
        public bool IsConnected
        {
            get
            {
                return this.ConnectedClients > 0;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hosts a game this instance.
        /// To stop a game call the <see cref="GalveVel.Core.Network.GameServer.Stop"/> method.
        /// </summary>
        public void Host()
        {
            // Discovery runs before the TCP listener starts, and HandleBroadcast drops requests
            // that arrive while IsListening is still false.
            _broadcastReceiver = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            var buffer = new byte[1024];
            var localEndPoint = new IPEndPoint(IPAddress.Any, this.ConnectionPort + 1);
            EndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
            _broadcastReceiver.Bind(localEndPoint);
            // The buffer is passed as the async state so HandleBroadcast can read the same array
            // and reuse it for the next receive.
            _broadcastReceiver.BeginReceiveFrom(buffer, 0, buffer.Length, 0, 
                ref remoteEndPoint, HandleBroadcast, buffer);
            
            _listener = new TcpListener(
                new IPEndPoint(IPAddress.Any, this.ConnectionPort));
            _listener.Start();
            this.IsListening = true;

            ThreadPool.QueueUserWorkItem((state) =>
                {
                    try
                    {
                        while (true)
                        {
                             // Blocks the pool thread; when Stop stops the listener this throws,
                             // and the catch signals _stopListen.
                             var client = _listener.AcceptTcpClient();
                             
                             // The tick count serves as the ID; if two accepts read the same tick,
                             // Add throws and the catch ends the accept loop.
                             var id = DateTime.UtcNow.Ticks;
                             lock (_clients)
                                 _clients.Add(id, client);

                             // Starts the client's worker, which reads the client from the
                             // dictionary, so the Add must come first.
                             this.HandleClient(id);
                     

                             // Checked only after an add, so the loop ends exactly when the count
                             // reaches MaxClients; disconnects after that do not restart
                             // listening.
                             if (this.ConnectedClients == this.MaxClients)
                             {
                                 _listener.Stop();
                                 this.IsListening = false;
                                 // Lets a later Stop return without waiting out its timeout.
                                 _stopListen.Set();
                                 break;
                             }
                        }

                    }
                    catch
                    {
                        _stopListen.Set();
                    }
                });
        }

        /// <summary>
        /// Stops the game server, if it's waiting for client or/and running
        /// </summary>
        public void Stop()
        {
            // False when the accept loop already stopped the listener at the client limit, so it
            // is not stopped twice.
            if (this.IsListening)
            {
                _listener.Stop();
                _listener = null;
            }

            List<TcpClient> clients;
            // A copy is enumerated because closing a client makes its worker remove itself from
            // _clients under the same lock.
            lock (_clients)
                clients = _clients.Values.ToList();
            foreach (var client in clients)
                client.Close();

            if (_broadcastReceiver != null)
                _broadcastReceiver.Close();

            // Waits up to 15 seconds for the accept loop to exit after the listener is stopped;
            // returns at once if the loop already signalled.
            _stopListen.WaitOne(15000);
            this.IsListening = false;
        }

        protected void OnClientConnected()
        {
            if (this.ClientConnected != null)
                this.ClientConnected(this, System.EventArgs.Empty);
        }

        protected void OnClientDisconnected()
        {
            if (this.ClientDisconnected != null)
                this.ClientDisconnected(this, System.EventArgs.Empty);
        }

        protected void OnReceiveClientStateUpdate(ClientPacket packet)
        {
            if (this.ReceiveClientStateUpdate != null)
                this.ReceiveClientStateUpdate(this, new UpdateStateEventArgs(packet));
        }

        protected void OnSendWorldStateUpdate(WorldPacket packet)
        {
            if (this.SendWorldStateUpdate != null)
                this.SendWorldStateUpdate(this, new UpdateStateEventArgs(packet));
        }

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Handles requests to broadcast
        /// </summary>
        /// <param name="result">Result.</param>
        private void HandleBroadcast(IAsyncResult result)
        {
            // EndReceiveFrom overwrites this with the sender's address, which is where the reply
            // is sent.
            EndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);

            // Read the received packet
            try
            {
                _broadcastReceiver.EndReceiveFrom(result, ref remoteEndPoint);
            }
            catch (ObjectDisposedException)
            {
                // The socket was closed by Stop; returning here without re-arming ends the receive
                // cycle.
                return;
            }
            catch (SocketException)
            {
                // Closing the socket in Stop aborts the pending receive
                return;
            }

            // Exit from the method if this server is no longer listening
            if (!this.IsListening)
                return;

            // The array is reused and not cleared, so bytes from an earlier, longer datagram can
            // remain after the new one.
            var buffer = (byte[])result.AsyncState;
            var packet = this.ReadPacket(buffer);

            if (packet != null && (byte)packet.Type == NetPacket.HelloPacket)
            {
                var request = (HelloPacket)packet;
                // Addressed to every recipient, while the send goes only to the requester's
                // endpoint.
                var hostPacket = (HostPacket)NetPacket.CreatePacket(NetPacket.HostID, NetPacket.ToAll, NetPacket.HostPacket);
                hostPacket.HostName = this.HostName;
                hostPacket.HostAddress = _localAddress.ToString();
                var hostBuffer = _packetHub.SerializePacket(hostPacket);
                _broadcastReceiver.BeginSendTo(hostBuffer, 0, hostBuffer.Length, 0, remoteEndPoint, 
                    (r) => { _broadcastReceiver.EndSendTo(r); }, null);
            }                

            // Continue to listen for client broadcasts
            _broadcastReceiver.BeginReceiveFrom(buffer, 0, buffer.Length, 0,
                ref remoteEndPoint, HandleBroadcast, buffer);
        }

        /// <summary>
        /// Handles an asynchronous client.
        /// </summary>
        /// <param name="assignedID">Assigned identifier.</param>
        private void HandleClient(long assignedID)
        { 
            ThreadPool.QueueUserWorkItem((state) =>
                {
                    // The ID arrives as the work item state, passed in as assignedID.
                    var clientID = (long)state;
                    TcpClient client;
                    lock (_clients)
                        client = _clients[clientID];
                    Thread.CurrentThread.Priority = ThreadPriority.Highest;
                    Thread.CurrentThread.Name = string.Format("Client{0}", clientID);

                    try
                    {
                        int byteReceived = 0;
                        int startIdx = 0;
                        var inBuffer = new byte[4096];
                        var buffer = new byte[4096];
                        // startIdx holds the number of bytes gathered in buffer; inBuffer only
                        // holds the latest read.
                        var clientStream = client.GetStream();
                        while (true)
                        {
                            // A whole packet left in the buffer is handled before the next read
                            if (!_packetHub.IsValidBufferData(buffer))
                            {
                                // Blocks until data arrives; closing the client from Stop makes
                                // this throw and ends the worker.
                                byteReceived = clientStream.Read(inBuffer, 0, inBuffer.Length);

                                // A zero-byte read means the peer closed the connection, so the
                                // throw sends control to the finally block.
                                if (byteReceived == 0)
                                    throw new SocketException();

                                // Data that no longer fits without a valid packet is discarded
                                if (startIdx + byteReceived > buffer.Length)
                                {
                                    Array.Clear(buffer, 0, buffer.Length);
                                    startIdx = 0;
                                }

                                Array.Copy(inBuffer, 0, buffer, startIdx, byteReceived);
                                startIdx += byteReceived;
                            }

                            // A full read without a valid packet is discarded
                            if(byteReceived == 4096 && !_packetHub.IsValidBufferData(buffer))
                            {  
                                Array.Clear(buffer, 0, buffer.Length);
                                byteReceived = 0;
                                startIdx = 0;
                                continue;
                            }

                            // Not enough bytes for a packet yet, so loop back and read more.
                            if(!_packetHub.IsValidBufferData(buffer))
                                continue;
                            var packet = this.ReadPacket(buffer);
                            // Data that cannot be deserialized is dropped whole, including any
                            // following packet already in the buffer.
                            if(packet == null)
                            {
                                Array.Clear(buffer, 0, buffer.Length);
                                byteReceived = 0;
                                startIdx = 0;
                                continue;
                            }
                            NetPacket responsePacket = null;
                            // Packets with an unknown sender are stamped with this connection's
                            // ID, which makes the world and welcome replies come back to this
                            // client.
                            if(packet.SenderID == NetPacket.UnknownID)
                                packet.SenderID = clientID;

                            responsePacket = this.HandlePacket(packet);
                            if(responsePacket != null)
                            {
                                // Any other recipient, including a client-supplied sender ID that
                                // differs from this connection's, sends the reply to every client,
                                // the sender included.
                                if(responsePacket.RecipientID == clientID)
                                {
                                    this.SendPacket(client, responsePacket);
                                }
                                else
                                {
                                    
                                    List<TcpClient> recipients;
                                    lock (_clients)
                                        recipients = _clients.Values.ToList();
                                    // A write failure to any client throws here and ends this
                                    // client's worker as well.
                                    foreach(var otherClient in recipients)
                                        this.SendPacket(otherClient, responsePacket);   
                                }
                            }

                            // What follows this packet's end mark is the start of the next one
                            var packetEnd = buffer.AsSpan(0, startIdx).IndexOf("@EOP"u8) + 4;
                            // For example, with 100 bytes held and the marker at index 60,
                            // packetEnd is 64, startIdx becomes 36 and bytes 64 to 99 move to the
                            // front.
                            startIdx -= packetEnd;
                            Array.Copy(buffer, packetEnd, buffer, 0, startIdx);
                            // Clearing the tail keeps old bytes from being taken as a second
                            // packet by IsValidBufferData.
                            Array.Clear(buffer, startIdx, buffer.Length - startIdx);
                            byteReceived = 0;
                        }    
                    }
                    catch (Exception)
                    {
                        // The client is dropped in the finally block
                    }
                    finally
                    {
                        // Runs for every exit of the loop, so the connection is always closed,
                        // removed from the dictionary and reported.
                        client.Close();
                        lock (_clients)
                            _clients.Remove(clientID);
                        this.OnClientDisconnected();
                    }
                    
                },assignedID);    
        }

        private NetPacket HandlePacket(NetPacket receivedPacket)
        {
            // Dispatches on the packet type and returns the reply to send, or null when nothing
            // should be sent.
            switch(receivedPacket.Type)
            {               

                case NetPacket.JoinPacket:
                    this.OnClientConnected();

                    // The reply goes back to the joining client, whose ID is also handed to it as
                    // its assigned ID.
                    WelcomePacket welcomePacket = (WelcomePacket)NetPacket.CreatePacket(NetPacket.HostID, receivedPacket.SenderID, NetPacket.WelcomePacket);
                    welcomePacket.AssignedID = receivedPacket.SenderID;
                    // Read without the lock, and the byte cast wraps counts above 255, for example
                    // 256 becomes 0.
                    welcomePacket.ConnectedClients = (byte)_clients.Count;

                    return welcomePacket;

                case NetPacket.HelloPacket:
                case NetPacket.ClientStatePacket:
                    
                    if(receivedPacket is ClientPacket)                        
                        this.OnReceiveClientStateUpdate((ClientPacket)receivedPacket);

                    // Created addressed to the sender; SendWorldStateUpdate handlers receive this
                    // same instance before it is returned.
                    WorldPacket worldPacket = (WorldPacket)NetPacket.CreatePacket(NetPacket.HostID, receivedPacket.SenderID, NetPacket.WorldStatePacket);

                    this.OnSendWorldStateUpdate(worldPacket);

                    return worldPacket;

                default:

                    // Other packet types get no reply.
                    return null;
            }

        }

        /// <summary>
        /// Turns decoding failures into null so callers can discard the data; exceptions of other
        /// types still reach the caller.
        /// </summary>
        private NetPacket ReadPacket(byte[] buffer)
        {
            try
            {
                return _packetHub.DeserializePacket(buffer);
            }
            catch (IOException)
            {
                return null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes synchronously on the caller's thread, so a slow client delays the worker that is
        /// sending to it.
        /// </summary>
        private void SendPacket(TcpClient remoteClient, NetPacket packet)
        {
			if (packet == null)
                throw new InvalidOperationException("Invalid packet to send");

            // Every packet leaves stamped with sender 0 and the current UTC ticks; in the
            // broadcast loop the same instance is restamped for each recipient.
            packet.SenderID = 0;
            packet.Time = DateTime.UtcNow.Ticks;
            var buffer = _packetHub.SerializePacket(packet);
            var clientStream = remoteClient.GetStream();            
            clientStream.Write(buffer, 0, buffer.Length);
        }

        #endregion
    }
}
