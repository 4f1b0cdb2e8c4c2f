using System;

namespace GalveVel.Core.Network
{
    /// <summary>
    /// Carries the packet of a state update.
    /// </summary>
    public class UpdateStateEventArgs : EventArgs
    {
        public UpdateStateEventArgs(NetPacket packet)
        {
            // Handlers may change this packet. GameServer sends the WorldPacket after raising
            // SendWorldStateUpdate, so their changes go on the wire.
            this.UpdatePacket = packet;
        }

        public NetPacket UpdatePacket { get; set; }
    }
}
