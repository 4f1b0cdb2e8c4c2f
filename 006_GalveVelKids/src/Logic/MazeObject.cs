/*
 * Plain data pairing a maze object's texture, angles, scale and collision effect names with its
 * Farseer body.
 */
using GalveVel.Core.Render;
using FarseerPhysics.Dynamics;

namespace GalveVel.Kids.Logic
{
    public class MazeObject
    {
        public XTexture2D Texture;
        public float Angle;
        public float StartAngle;
        public float Scale;
        public string CollisionSoundName;
        public string CollisionParticleName;

        public Body Body;
    }
}
