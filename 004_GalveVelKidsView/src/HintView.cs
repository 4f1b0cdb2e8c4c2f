/*
 * Displays a hint image over a darkened screen; the play button and the cancel input both close
 * the view. Initialize registers the particle, UI and audio components and their call order in
 * each pipeline, then runs the base setup. LoadControls finds the Play view and reads its
 * orientation and hint image name. It loads that texture and adds a canvas whose Render event
 * draws the backdrop and the image. It also adds a play button placed for the orientation. The
 * image is scaled in Render against the viewport size captured in LoadControls.
 */
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using GalveVel.Core.Render;
using System.Linq;

namespace GalveVel.Kids.View
{
	public class HintView : GameView
    {
        #region Constructors

        public HintView(GameDirector director)
			: base(director) 
		{
		}

		#endregion

        #region Member Variables

        bool _isLandscape;
        Texture2D _hintImage;
        Vector2 _viewport;

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Only UserInterface receives input. Update and Draw both run particles, then UI, then
            // audio. The registration happens before base.Initialize.
            Components
                .Register<ParticleSystem>()
                .Register<UserInterface>()
                .Register<AudioSystem>()
                .InPipeline(ViewPipelineType.HandleInput)
                    .Call<UserInterface>()
                .InPipeline(ViewPipelineType.Update)
                    .Call<ParticleSystem>()
                    .Call<UserInterface>()
                    .Call<AudioSystem>()
                .InPipeline(ViewPipelineType.Draw)
                    .Call<ParticleSystem>()
                    .Call<UserInterface>()
                    .Call<AudioSystem>();

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            // LINQ Single throws unless exactly one Play view is registered with the director.
            var v = (PlayView)Director.Views.Single(view => view.ViewType == ViewType.Play);

            _isLandscape = v.IsLandscape;
            _hintImage = GameContext.Current.Resources.LoadTexture("HintContext", v.HintImage);

            CanvasPanel canvas = new CanvasPanel()
            {
                ID = "canvasPanel"
            };
            canvas.Render += CanvasPanel_Render;
            UI.Controls.Add(canvas);

            // In portrait the button is turned a quarter turn counter-clockwise (−π/2 radians).
            PushingButton playButton = new PushingButton()
            {
                ID = "PlayButton",
                Image = "button_play",
                ClickSound = "click1",
                Angle = _isLandscape ? 0 : -MathHelper.PiOver2
            };
            playButton.AdjustSizeByImage(0.6f, float.MaxValue, float.MaxValue);
            // AdjustSizeByImage has to come first so Height is known. In portrait the button sits
            // 8 px from the left and its top is raised by its own height plus 8, so it stays above
            // the bottom edge.
            playButton.Move(_isLandscape ? GameUI.Location(ViewLocation.LeftTop, 8, 8) :
                GameUI.Location(ViewLocation.LeftBottom, 8, -(playButton.Height + 8)));
            playButton.Click += PlayButton_Click;
            UI.Controls.Add(playButton);

            // Doubling the integer centre gives the viewport size when the viewport starts at the
            // origin. An odd dimension comes out one pixel short, for example a width of 801 gives
            // a centre of 400, then 800.
            _viewport = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex index;
            // Cancel exits the view exactly as the play button does.
            if (input.IsMenuCancel(null, out index))
            {
                this.Exit();
            }

            base.HandleInput(input);
        }

        #endregion

        #region Private Methods

        private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
        {
            if (_hintImage == null)
                return;

            float ratio = 1.5039063f;
            // Example: with an 800×480 viewport and a 400×300 image, the height term is 451.17.
            // The ratios are 2 and 1.064, so the minimum is 1.064 and viewSize is (0.957, 1.440).
            float scaleRatio = (_viewport / new Vector2(_hintImage.Width, _hintImage.Height * ratio)).Min();
            // The x scale uses the fitted scale while y also applies ratio, and both are shrunk to 90%.
            Vector2 viewSize = new Vector2(scaleRatio, scaleRatio * ratio) * 0.9f;

            // The 70% black overlay covers the whole viewport one layer behind the image depth, so
            // the image always draws on top of it.
            e.SpriteBatch.DrawRectangle(
                GameContext.Current.Viewport.Bounds,
                Color.Black * 0.7f,
                LayerDepth.GetAdjacentZ(e.RenderDepth, AdjacentDepth.Back)
            );
            // Using the texture centre as the origin centres the scaled image on the screen
            // whatever its size.
            e.SpriteBatch.Draw(
                _hintImage,
                GameContext.Current.Viewport.Bounds.Center.ToVector2(),
                null,
                Color.White,
                0,
                _hintImage.Bounds.Center.ToVector2(),
                viewSize,
                SpriteEffects.None,
                e.RenderDepth
            );
        }

        void PlayButton_Click(object sender, EventArgs e)
        {
            Exit();
        }

        #endregion
    }
}
