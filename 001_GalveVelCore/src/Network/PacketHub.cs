/*
 * Converts NetPacket objects to and from a BinaryWriter layout: a 25-byte header (sender id,
 * recipient id, type byte, time), a payload chosen by the type byte, and a trailing
 * length-prefixed "@EOP" marker. SerializePacket and DeserializePacket must handle fields in the
 * same order per type, because nothing in the bytes names a field. GetBufferDataType peeks at the
 * type byte without building a packet, and IsValidBufferData checks only the length range and the
 * marker text. Each of the four buffer methods bounds buffers at 4096 bytes.
 */
using GalveVel.Core.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace GalveVel.Core.Network
{
    /// <summary>
    /// Represents a packet box that holds the seriliazation and deserialization of device built in network packets.
    /// </summary>
    public class PacketHub
    {
        #region Private Attributes

        /// <summary>
        /// Used only by IsValidBufferData to decode a whole buffer as text; serialization creates
        /// its own UTF-8 readers and writers.
        /// </summary>
        private UTF8Encoding _encoder;

        #endregion

        #region Constructurs
        
        /// <summary>
        /// Initializes a new instance of the <see cref="GalveVel.Core.Network.PacketHub"/> class.
        /// </summary>
        public PacketHub()
        {
            _encoder = new UTF8Encoding();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Converts the given packet into its byte representation.
        /// </summary>
        /// <param name="packet">Packet.</param>
        public byte[] SerializePacket(NetPacket packet)
        {
            // A null packet yields null rather than an exception.
            if(packet == null)
                return null;

            var buffer = new MemoryStream();
            var writer = new BinaryWriter(buffer, Encoding.UTF8);
            
            // Header order (long, long, byte, long = 25 bytes) must match the reads in
            // DeserializePacket and GetBufferDataType.
            writer.Write(packet.SenderID);
            writer.Write(packet.RecipientID);
            writer.Write(packet.Type);
            writer.Write(packet.Time);

            // Each case casts with 'as' and writes that subclass's fields; strings are written
            // with a length prefix, and BinaryWriter rejects a null string. A type code with no
            // case writes only the header and the marker.
            switch(packet.Type)
            {
                case NetPacket.HostPacket:

                    HostPacket hostPacket = packet as HostPacket;
                    writer.Write(hostPacket.HostName);
                    writer.Write(hostPacket.HostAddress);
                    break;

                case NetPacket.JoinPacket:

                    JoinPacket joinPacket = packet as JoinPacket;
                    writer.Write(joinPacket.ClientName);
                    writer.Write(joinPacket.ClientAddress);
                    break;

                case NetPacket.WelcomePacket:

                    WelcomePacket welcomePacket = packet as WelcomePacket;
                    writer.Write(welcomePacket.AssignedID);
                    writer.Write(welcomePacket.ConnectedClients);
                    break;

                // Each state costs its Tag string plus 4 bytes for ItemID and 32 for eight floats;
                // Time is not written and is rebuilt from the header on read. Example: three
                // states with empty tags take 1 + 3 × 37 = 112 bytes, and with the 25-byte header
                // and 5-byte marker the packet is 142 bytes.
                case NetPacket.WorldStatePacket:

                    WorldPacket worldPacket = packet as WorldPacket;
                    writer.Write(worldPacket.NumberOfStates);                    
                    for(int i = 0; i < worldPacket.NumberOfStates; i++)
                    {
                        var state = worldPacket.ItemStates[i];                        
                        writer.Write(state.Tag);
                        writer.Write(state.ItemID);
                        writer.Write(state.Position.X);
                        writer.Write(state.Position.Y);
                        writer.Write(state.Direction.X);
                        writer.Write(state.Direction.Y);
                        writer.Write(state.Angle);
                        writer.Write(state.LinearVelocity.X);
                        writer.Write(state.LinearVelocity.Y);
                        writer.Write(state.AngularVelocity);
                    }
                    break;

                case NetPacket.ClientStatePacket:

                    ClientPacket clientPacket = packet as ClientPacket;
                    // A missing PlayerState is sent as a default NetState (empty tag, zero id,
                    // zero vectors), so the receiver always gets the full fixed layout.
                    var playerState = clientPacket.PlayerState ?? new NetState();
                    writer.Write(playerState.Tag);
                    writer.Write(playerState.ItemID);
                    writer.Write(playerState.Position.X);
                    writer.Write(playerState.Position.Y);
                    writer.Write(playerState.Direction.X);
                    writer.Write(playerState.Direction.Y);
                    writer.Write(playerState.Angle);
                    writer.Write(playerState.LinearVelocity.X);
                    writer.Write(playerState.LinearVelocity.Y);
                    writer.Write(playerState.AngularVelocity);
                    break;

                case NetPacket.HelloPacket:
                    // No extra data
                    break;
            }

            // The marker is length-prefixed like any string and adds 5 bytes; IsValidBufferData
            // searches for it, while DeserializePacket never reads it.
            writer.Write("@EOP");

            // The limit is checked after the marker is written, so the 4096 bytes include header,
            // payload and marker; DeserializePacket rejects the same sizes.
            if (buffer.Length > 4096)
                throw new InvalidOperationException("Packet is too big. It must not exceed the 4096 byte limit.");

            // GetBuffer returns the stream's backing array, which can be longer than the data
            // written, so only buffer.Length bytes are copied, and the copy is taken before the
            // stream is closed.
            var buf = new byte[buffer.Length];
            Array.Copy(buffer.GetBuffer(), buf, buf.Length);

            writer.Close();
            writer.Dispose();

            buffer.Close();
            buffer.Dispose();           

            return buf;
        }

        /// <summary>
        /// Converts the given buffer into its packet representation.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        public NetPacket DeserializePacket(byte[] buffer)
        {       
            if (buffer == null)
                return null;            

            // Buffers outside 14 to 4096 bytes throw, whereas a null buffer returns null.
            if(buffer.Length == 0 || buffer.Length < 14 || buffer.Length > 4096)
                throw new InvalidOperationException("Buffer data is not valid.");

            NetPacket packet = null;

            MemoryStream stream = new MemoryStream(buffer);
            BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
            // Reads follow SerializePacket's header order; time is held locally so it can be
            // stamped onto each NetState below.
            var senderID = reader.ReadInt64();
            var recipientID = reader.ReadInt64();
            var type = reader.ReadByte();
            var time = reader.ReadInt64();

            switch(type)
            {
                case NetPacket.HelloPacket:
                    var helloPacket = new HelloPacket();                    
                    packet = helloPacket;
                    break;

                case NetPacket.HostPacket:
                    // Object initializers evaluate in the order written, so HostName is read
                    // before HostAddress, matching the write order.
                    packet = new HostPacket() 
                        { HostName = reader.ReadString(), HostAddress = reader.ReadString() };
                    break;

                case NetPacket.JoinPacket:
                    packet = new JoinPacket()
                    { ClientName = reader.ReadString(), ClientAddress = reader.ReadString()};
                    break;

                case NetPacket.WelcomePacket:
                    packet = new WelcomePacket() 
                        { AssignedID = reader.ReadInt64(), ConnectedClients = reader.ReadByte() };
                    break;

                case NetPacket.WorldStatePacket:
                    
                    var worldPacket = new WorldPacket();
                    // The count byte sizes the array before the loop, so a count of 0 gives an
                    // empty, non-null ItemStates.
                    worldPacket.NumberOfStates = reader.ReadByte();
                    worldPacket.ItemStates = new NetState[worldPacket.NumberOfStates];
                    for (int i = 0; i < worldPacket.NumberOfStates; i++)
                    {
                        NetState state = new NetState();
                        state.Tag = reader.ReadString();
                        state.ItemID = reader.ReadInt32();
                        state.Position.X = reader.ReadSingle();
                        state.Position.Y = reader.ReadSingle();
                        state.Direction.X = reader.ReadSingle();
                        state.Direction.Y = reader.ReadSingle();
                        state.Angle = reader.ReadSingle();
                        state.LinearVelocity.X = reader.ReadSingle();
                        state.LinearVelocity.Y = reader.ReadSingle();
                        state.AngularVelocity = reader.ReadSingle();
                        state.Time = time;
                        worldPacket.ItemStates[i] = state;
                    }
                    packet = worldPacket;

                    break;

                case NetPacket.ClientStatePacket:
                    var clientPacket = new ClientPacket();
                    var playerState = new NetState();
                    playerState.Tag = reader.ReadString();
                    playerState.ItemID = reader.ReadInt32();
                    playerState.Position.X = reader.ReadSingle();
                    playerState.Position.Y = reader.ReadSingle();
                    playerState.Direction.X = reader.ReadSingle();
                    playerState.Direction.Y = reader.ReadSingle();
                    playerState.Angle = reader.ReadSingle();
                    playerState.LinearVelocity.X = reader.ReadSingle();
                    playerState.LinearVelocity.Y = reader.ReadSingle();
                    playerState.AngularVelocity = reader.ReadSingle();
                    playerState.Time = time;

                    clientPacket.PlayerState = playerState;
                    packet = clientPacket;
                    break;

                // An unknown type code leaves packet null, so the method returns null after
                // disposing the reader rather than throwing.
                default:                    
                    break;
            }

            // Header fields are copied only once a packet object exists; this also sets Time,
            // which CreatePacket leaves unset.
            if (packet != null)
            {
                packet.SenderID = senderID;
                packet.RecipientID = recipientID;
                packet.Type = type;
                packet.Time = time;
            }

            reader.Close();
            reader.Dispose();

            stream.Close();
            stream.Dispose();
            
            return packet;
        }

        /// <summary>
        /// Gets the type of the buffer data.
        /// </summary>
        /// <returns>The buffer data type.</returns>
        /// <param name="buffer">Buffer.</param>
        public byte GetBufferDataType(byte[] buffer)
        {            
            // Returns 0 for an out-of-range length, and 0 matches none of NetPacket's type
            // constants. The sender and recipient longs are skipped to reach the type byte at
            // offset 16.
            if(buffer.Length == 0 || buffer.Length < 14 || buffer.Length > 4096)
                return 0;

            MemoryStream stream = new MemoryStream(buffer);
            BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
            reader.ReadInt64();
            reader.ReadInt64();
            var type = reader.ReadByte();
            reader.ReadInt64();

            return type;
        }

        /// <summary>
        /// Determines whether this instance is valid buffer data the specified buffer.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid buffer data the specified buffer; otherwise, <c>false</c>.</returns>
        /// <param name="buffer">Buffer.</param>
        public bool IsValidBufferData(byte[] buffer)
        {            
            // Decodes the entire buffer as UTF-8 text and looks for the marker anywhere in it, so
            // the check also passes when those four characters occur inside a string field; the
            // field layout itself is not verified.
            if(buffer.Length == 0 || buffer.Length < 14 || buffer.Length > 4096)
                return false;

            var packetText = _encoder.GetString(buffer, 0, buffer.Length);
            if(!packetText.Contains("@EOP"))
                return false;

            return true;
        }

        #endregion
    }
}
