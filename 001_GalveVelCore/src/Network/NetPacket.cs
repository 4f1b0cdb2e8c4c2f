/*
 * Defines the packets exchanged over the network: a base class holding the routing header (sender,
 * recipient, type code, time) and one subclass per type code with that type's payload fields.
 * Subclass constructors are internal, so code outside this assembly builds packets through
 * CreatePacket, which maps a type code to its subclass and fills the header.
 */
using System;

using Newtonsoft.Json;

namespace GalveVel.Core.Network
{
    /// <summary>
    /// Represents a network packet.
    /// </summary>
    public abstract class NetPacket
    {
        /// <summary>
        /// The id constants overlap by value: UnknownID equals ToAll (-1) and HostID equals ToHost
        /// (0), so comparing an id against either name gives the same result.
        /// </summary>
        public static readonly long UnknownID = -1;
        public static readonly long HostID = 0;
        public static readonly long ToAll = -1;
        public static readonly long ToHost = 0;

        /// <summary>
        /// Type codes travel as a single byte; WorldStatePacket and ClientStatePacket map to the
        /// WorldPacket and ClientPacket classes.
        /// </summary>
        public const byte HelloPacket = 1;
        public const byte HostPacket = 10;
        public const byte JoinPacket = 11;
        public const byte WelcomePacket = 12;
        public const byte WorldStatePacket = 20;
        public const byte ClientStatePacket = 21;       

        public long SenderID;
        public long RecipientID;
        public byte Type;
        public long Time;

        /// <summary>
        /// Returns null for any unlisted code instead of throwing, and leaves Time at 0. Example:
        /// CreatePacket(5, 0, 12) gives a WelcomePacket with SenderID 5 and RecipientID 0.
        /// </summary>
        public static NetPacket CreatePacket(long senderID, long recipientID, byte type)
        {
            NetPacket packet = null;

            switch(type)
            {
                case HelloPacket:
                    packet = new HelloPacket();
                    break;

                case HostPacket:
                    packet = new HostPacket();
                    break;

                case JoinPacket:
                    packet = new JoinPacket();
                    break;

                case WelcomePacket:
                    packet = new WelcomePacket();
                    break;

                case WorldStatePacket:
                    packet = new WorldPacket();
                    break;

                case ClientStatePacket:
                    packet = new ClientPacket();
                    break;

                default:
                    return null;

            }

            packet.SenderID = senderID;
            packet.RecipientID = recipientID;
            packet.Type = type;

            return packet;
        }
    }

    public class HelloPacket : NetPacket
    {
        internal HelloPacket()
            : base()
        {
        }
    }

    public class HostPacket : NetPacket
    {
        public string HostName;

        public string HostAddress;
        
        internal HostPacket()
            : base()
        {
        }
    }

    public class JoinPacket : NetPacket
    {
        public string ClientName;

        public string ClientAddress;    

        internal JoinPacket()
            : base()
        {
        }
    }

    public class WelcomePacket : NetPacket
    {
        public long AssignedID;

        public byte ConnectedClients;        

        internal WelcomePacket()
            : base()
        {
        }
    }    
    
    public class WorldPacket : NetPacket
    {
        /// <summary>
        /// Serialization writes ItemStates[0] through ItemStates[NumberOfStates - 1], so the array
        /// must hold at least that many non-null entries; the byte caps a packet at 255 states.
        /// </summary>
        public byte NumberOfStates;
        
        public NetState[] ItemStates;

        internal WorldPacket()
            : base()
        {
        }
    }    

    public class ClientPacket : NetPacket
    {
        public NetState PlayerState;

        internal ClientPacket()
            : base()
        {
        }
    }    
}
