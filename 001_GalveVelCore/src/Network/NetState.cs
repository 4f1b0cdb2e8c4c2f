using System;

using Microsoft.Xna.Framework;

namespace GalveVel.Core.Network
{
    /// <summary>
    /// Contains globtal purpose state info for an item in a world
    /// </summary> 	
    public class NetState
    {
        /// <summary>
        /// Defaults to empty because BinaryWriter.Write(string) throws on null.
        /// </summary>
        public string Tag = string.Empty;
        public int ItemID;        
        public Vector2 Position;
        public Vector2 Direction;        
        public float Angle;        
        public Vector2 LinearVelocity;        
        public float AngularVelocity;
        /// <summary>
        /// Not serialized. On decode it is copied from the packet header time.
        /// </summary>
        public Int64 Time;
    }
}
