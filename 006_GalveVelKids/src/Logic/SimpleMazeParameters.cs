/*
 * Bundles the settings a simple maze level needs into one public-field record: geometry, image
 * placement and display scale, goal and trap tolerances, step counts, sounds, particle names,
 * input mode, trace color and per-object path descriptors. It has no behaviour, so each field
 * keeps its default of null, zero or false until assigned.
 */
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace GalveVel.Kids.Logic
{
    public class SimpleMazeParameters
    {
        // MAZE PARAMETERS
        public MazeGeometry Maze;
        public float MazeScale;
        /// <summary>
        /// Like the other lists here, stays null until assigned, since the class creates none.
        /// </summary>
        public List<Vector2> SpecialPositions;
        public Vector2 MazeOffset;
        public string MazeImage;
        public Vector2 MazeImagePosition;
        public float MazeImageScale;
        public float DisplayScaleFactor;
        public Vector2 ViewportSize;


        // GOAL PARAMETERS
        public float ObjectRadius;
        public float ObjectScale;
        public float GoalSpriteAngle;
        public float GoalDistanceTol;
        public XTexture2D GoalTexture;
        public float EffectScale;
        public float GoalScale;
        public float HoleScale;
        public float TrapDistanceTol;
        public bool HasGoalMarker;
        public bool DoEndParticles;
        public List<string> SpecialSprites;


        // SYSTEM PARAMETERS
        public List<GameEntity> Entities;
        public int ForwardStepCount;
        public int ReverseStepCount;

        // SOUND
        public string ReverseSound;
        public string ForwardSound;

        // PARTICLE NAMES
        // trace particles
        public string Particle1, Particle2;
        public string EndParticle;
        // End Particle position
        public Vector2 EndParticlePosition;

        // OTHER PARAMETERS
        public bool UsingAccelerometer;
        public float VictoryDelay;

        /// <summary>
        /// Color is a struct, so an unset TraceColor is transparent black, not null.
        /// </summary>
        public Color TraceColor;
        public float Foot;

        public List<SimpleMazeSinglePathDescriptor> Objects;
    }
}
