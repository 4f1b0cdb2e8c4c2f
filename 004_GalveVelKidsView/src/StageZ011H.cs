/*
 * Runs one maze stage whose moving object trails a jet-engine particle effect. The constructor
 * fills the inherited maze settings. Prepare spawns smoke, three star highlights and the jet
 * before the base preparation, and every Update re-aims the jet at the object's current position
 * before the base update runs. The jet is reached again by its name, so the name given to Spawn
 * and to Orientate must match.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Core.Audio;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;
using FarseerPhysics;

namespace GalveVel.Kids.View
{
	public class StageZ011H
		: RootStageZ011
	{
        #region Constructors

        public StageZ011H(GameDirector director)
            : base(director)
        {
            // Game maze
            _objectSprite = "mazes_starter5";
            _object.StartAngle = 0f;
            _goalSpriteAngle = 0f;
            _object.Scale = 0.5f;
            _hasGoalMarker = true;
            _goalDistanceTol = 0.58f;

            _startPosition = new Vector2(218f, -79f);
            _endPosition = new Vector2(-380f, 21f);
            _farPosition = new Vector2(-300f, -117f);
            _maze.LoadFromString(1, true, "4, 2075, 1945, 2075, 2041, 2004, 2041, 2004, 1875, 5, 2005, 2012, 1966, 2012, 1966, 1978, 1932, 1978, 1932, 1916, 4, 1966, 1916, 1894, 1916, 1894, 1668, 2005, 1668, 5, 1929, 1668, 1929, 1598, 1967, 1598, 1967, 1564, 2004, 1564, 6, 1966, 1632, 2005, 1632, 2005, 1530, 2076, 1530, 2076, 1668, 2039, 1668, 3, 2039, 1567, 2039, 1702, 1969, 1702, 3, 2040, 2012, 2040, 1908, 2113, 1908, 6, 2115, 1877, 2115, 1942, 2148, 1942, 2146, 2041, 2188, 2041, 2188, 1875, 5, 2167, 2080, 2113, 2080, 2113, 2044, 2113, 1979, 2077, 1979, 2, 1929, 1838, 2294, 1838, 4, 2189, 1925, 2294, 1925, 2294, 1666, 2221, 1666, 2, 2115, 1806, 2259, 1806, 3, 2150, 1806, 2150, 1771, 2295, 1771, 5, 2186, 1769, 2186, 1703, 2259, 1703, 2259, 1599, 2221, 1599, 5, 2221, 1632, 2221, 1563, 2184, 1563, 2184, 1530, 2112, 1530, 2, 2148, 1531, 2148, 1632, 5, 2113, 1564, 2113, 1702, 2077, 1702, 2077, 1737, 1894, 1737, 2, 1896, 1804, 2043, 1804, 2, 1931, 1872, 2040, 1872, 2, 1966, 1943, 2002, 1943, 2, 1931, 1737, 1931, 1702, 5, 1932, 1770, 2113, 1770, 2113, 1736, 2148, 1736, 2148, 1702, 2, 2077, 1907, 2077, 1774, 3, 2115, 1666, 2184, 1666, 2184, 1599, 2, 2165, 2078, 2347, 2157, 2, 2347, 2157, 2347, 1977, 2, 2347, 1977, 2188, 2039");
            _mazeOffset = new Vector2(89.4f, -22.3f);
            _mazeScale = 0.73166f;
            _foot = 17f;
            _objectRadius = 0.1f;
            // The same sound is used for moving forward and in reverse.
            _reverseSound = "206_navicella";
            _forwardSound = "206_navicella";
        }

        #endregion

        #region Public Methods

        public override void Prepare()
        {
            Particles.Spawn("GreenSmoke", GetAbsoluteFromAnchor(330f, 230f), 2.14f);
            
            // Named H0, H1 and H2, so each highlight is a separate named effect at its own anchor
            // offset.
            Particles.Spawn("H0", "StarHighlight", GetAbsoluteFromAnchor(370f, -250f));
            Particles.Spawn("H1", "StarHighlight", GetAbsoluteFromAnchor(-310f, -280f));
            Particles.Spawn("H2", "StarHighlight", GetAbsoluteFromAnchor(-330f, 190f));

            // Spawned at the anchor origin with a zero vector and ParticlePosition.Back; its
            // position is then set by Update, which moves it onto the object each frame.
            Particles.Spawn("Jet",
                "JetEngine2", 
                GetAbsoluteFromAnchor(0, 0),
                Vector2.Zero,
                0,
                0.51f, 
                ParticlePosition.Back
                );

            base.Prepare();
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.IsLandscape = true;

            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1H";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }

        #endregion

        #region Update Methods

        public override void Update(GameTime gameTime)
        {
            // The physics body's position is converted from simulation coordinates to viewport
            // coordinates before the particle effect uses it.
            Vector2 pos = FromSimToViewport(_object.Body.Position);

            // The angle passed is Pi minus _movementAngle: a movement angle of 0 gives Pi, and
            // Pi/2 gives Pi/2.
            Particles.Orientate("Jet", pos, -_movementAngle + (float)Math.PI);

            base.Update(gameTime);
        }

        #endregion
    }
}
