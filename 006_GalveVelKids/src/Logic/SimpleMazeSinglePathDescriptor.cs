/*
 * Value type that groups one path's far, object and goal positions with sprite, sound and particle
 * names, all as public fields copied by value.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.Logic
{
    public struct SimpleMazeSinglePathDescriptor
    {
        public Vector2 FarPosition;
        public Vector2 ObjectPosition;
        public Vector2 GoalPosition;
        public string ObjectSprite;
        public string GoalSprite;
        public string CollisionSoundName;
        public string CollisionParticleName;
    }
}
