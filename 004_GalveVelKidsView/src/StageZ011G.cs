/*
 * Runs one maze stage with three decorative bats flying over it. The constructor fills the
 * inherited maze settings and creates the bats. LoadControls loads five bat frames and hooks the
 * canvas render event. Update moves every bat before the base update, and the render handler draws
 * each bat with a frame chosen from its Age. The texture array and the frame formula both assume
 * exactly five frames.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	public class StageZ011G
		: RootStageZ011
	{
        #region Inner Types

        /// <summary>
        /// A flier that moves in a straight line. When it is off screen and has flown for more than
        /// six seconds, it turns roughly back the way it came.
        /// </summary>
        public class Bat
        {
            public Vector2 Position;

            /// <summary>
            /// Seconds since creation or the last turn; it gates turning and also picks the
            /// animation frame when drawing.
            /// </summary>
            public float Age;

            /// <summary>
            /// Added whole to Position on every Update call, so speed is per call, not per second.
            /// </summary>
            public Vector2 Direction;

            public float Scale;

            public Bat()
            {
                // A start age of up to 0.4 staggers the first frame: 0.4 * 14 = 5.6, so bats begin
                // anywhere in the five-frame cycle.
                Age = Randomizer.RandomFloat( 0f, 0.4f );
                Scale = Randomizer.RandomFloat( 0.6f, 0.8f );
                Position = new Vector2( Randomizer.RandomFloat( 0f, GameContext.Current.Viewport.Bounds.Width ),
                    Randomizer.RandomFloat( 0f, GameContext.Current.Viewport.Bounds.Height ) );
                Direction = MathCommon.GetDirectionFromAngle( Randomizer.RandomAngle360() );
            }

            public void Update(GameTime gameTime)
            {
                float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

                this.Age += dt;

                this.Position += this.Direction;

                // Outside the viewport a bat turns only once Age passes 6, and younger bats keep
                // going outward. Because Age is reset to 0, the next turn needs another six
                // seconds, which leaves time to re-enter.
                if (Position.X > GameContext.Current.Viewport.Bounds.Width 
                    || Position.X < 0f 
                    || Position.Y > GameContext.Current.Viewport.Bounds.Height
                    || Position.Y < 0f)
                {
                    if (Age > 6f)
                    {
                        this.Age = 0f;

                        // Adds Pi to the current heading to reverse it, perturbs that angle
                        // through Randomizer.Variance with 30, and converts the result back to a
                        // direction.
                        this.Direction = MathCommon.GetDirectionFromAngle(
                            Randomizer.Variance(MathCommon.GetAngleFromDirection(this.Direction) + MathHelper.Pi, 30f));
                    }
                }
            }
        }

        #endregion

        #region Private Members

        // Controls
        List<Bat> _bats;
        XTexture2D[] _batTextures;

        #endregion

        #region Constructors

        public StageZ011G(GameDirector director)
            : base(director)
        {
            // Controls
            _batTextures = new XTexture2D[5];

            // Game bats
            _bats = new List<Bat>();
            for (int i = 0; i < 3; ++i)
                _bats.Add(new Bat());

            // Game maze
            _objectSprite = "mazes_starter4";
            _object.StartAngle = 0f;
            _goalSpriteAngle = 0f;
            _object.Scale = 0.9f;
            _hasGoalMarker = false;
            _goalDistanceTol = 0.7f;

            _startPosition = new Vector2(-38f, -89f);
            _endPosition = new Vector2(-54f, 257f);
            _farPosition = new Vector2(-300f, -117f);
            _maze.LoadFromString(1, false, "8, 2042, 1684, 2258, 1684, 2258, 1635, 2232, 1635, 2232, 1532, 2025, 1532, 2025, 1840, 2186, 1840, 8, 2286, 1841, 2551, 1841, 2551, 1532, 2267, 1532, 2267, 1582, 2303, 1582, 2303, 1737, 2042, 1737, 3, 2027, 1785, 2384, 1785, 2384, 1636, 8, 2375, 1579, 2375, 1635, 2427, 1635, 2427, 1583, 2514, 1583, 2514, 1797, 2451, 1797, 2451, 1768, 4, 2385, 1687, 2438, 1687, 2438, 1636, 2459, 1636, 6, 2475, 1637, 2495, 1637, 2495, 1738, 2458, 1738, 2458, 1692, 2479, 1692, 2, 2421, 1772, 2421, 1840, 3, 2343, 1531, 2343, 1690, 2343, 1740, 2, 2400, 1531, 2400, 1555, 6, 2063, 1684, 2063, 1636, 2044, 1636, 2044, 1579, 2083, 1579, 2083, 1639, 3, 2100, 1533, 2100, 1635, 2120, 1635, 2, 2117, 1581, 2215, 1581, 3, 2155, 1582, 2155, 1637, 2137, 1637, 3, 2175, 1684, 2175, 1635, 2215, 1635, 2, 2230, 1532, 2140, 1398, 2, 2140, 1398, 2339, 1398, 2, 2339, 1398, 2268, 1532");
            _mazeOffset = new Vector2(-6.7f, -98f);
            _mazeScale = 0.73166f;
            _foot = 17f;
            _objectRadius = 0.06f;
            _reverseSound = "206_principeReverse";
            _forwardSound = "206_principeAvanza";
        }

        #endregion

        #region Public Methods

        public override void Prepare()
        {
            _rainEffect.Start("mazes_leaf", EntranceDirection.FromTop, 1.3f, 0.5f);

            base.Prepare();
        }

        public override void LoadControls()
        {
            // Frames mazes_bat0 to mazes_bat4 fill the five slots that the render handler indexes
            // with % 5; they must be loaded before the first Render event fires.
            for (int i = 0; i < 5; ++i)
                _batTextures[i] = GameContext.Current.Resources.GetXTexture("mazes_bat" + i, null);

            base.LoadControls();

            // Hooked after base.LoadControls returns; the handler draws the bats with the event's
            // sprite batch at its render depth.
            _canvasPanel.Render += CanvasPanel_Render;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.IsLandscape = true;

            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1G";

            // Set the success jingle
            this._successJingle = "20626_vittoria";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }
        #endregion

        #region Update Methods

        public override void Update(GameTime gameTime)
        {
            foreach (Bat b in _bats)
                b.Update(gameTime);

            base.Update(gameTime);
        }

        #endregion

        #region Private Methods

        // Controls
        void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
        {
            Bat bat;
            int index;

            for (int i = 0; i < _bats.Count; ++i)
            {
                bat = _bats[i];

                // About fourteen frames a second through five textures: Age 1.0 gives 14 % 5 = 4,
                // and Age 0.5 gives 7 % 5 = 2. A turn resets Age and restarts the cycle.
                index = (int)(bat.Age * 14) % 5;
                    
                // Drawn around the frame's centre, unrotated, at 0.7 of the display scale factor,
                // and mirrored when Direction.X is zero or negative.
                e.SpriteBatch.Draw(
                    _batTextures[index].Texture2D,
                    bat.Position,
                    _batTextures[index].Rectangle,
                    Color.White,
                    0f,
                    _batTextures[index].Center,
                    _displayScaleFactor * 0.7f,
                    bat.Direction.X > 0 ? SpriteEffects.None : SpriteEffects.FlipHorizontally,
                    e.RenderDepth
                );
            }
        }

        #endregion
    }
}
