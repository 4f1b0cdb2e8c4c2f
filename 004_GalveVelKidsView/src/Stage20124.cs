/*
 * Stage on RootStage2012 with six item buttons, six shadows, Bubble1 particles and the
 * 201_backgroundMare track. Prepare spawns the particles and starts the track before handing on to
 * the base. Active requests the same track again each time it is called. No _itemsSound is set
 * here, unlike the other 2012x stages shown.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class Stage20124 : RootStage2012
	{
		public Stage20124(GameDirector director) : base(director) { }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			 BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20124";

            base.Initialize(controllingPlayer, settings);
        }
		
		public override void Prepare()
        {
            // Three emitters with ids "0" to "2" use Bubble1. Their Vector2 positions, such as
            // (660, 800) for the second, are converted by GameUI.ToAbsolute before spawning.
            Particles.Spawn("0", "Bubble1", GameUI.ToAbsolute(new Vector2(100, 800)), 0.0f);
            Particles.Spawn("1", "Bubble1", GameUI.ToAbsolute(new Vector2(660, 800)), 0.0f);
            Particles.Spawn("2", "Bubble1", GameUI.ToAbsolute(new Vector2(950, 670)), 0.0f);

            // Played on the "background" channel, before base.Prepare runs.
            Audio.Play("background", "201_backgroundMare");

            base.Prepare();
        }
		
		public override void Active()
        {
			// This repeats the call from Prepare, so the track is requested on every activation,
			// not only during preparation.
			Audio.Play("background", "201_backgroundMare");
			
            base.Active();
		}
		
        protected override void LayoutControls()
        {
            float scale = 0.65f;

			AnchorControl<ButtonFrame>(
                _elements[0], "0", scale, 0, 
                313f, 84f,
                "20124_polipo");
            
			AnchorControl<ButtonFrame>(
                _elements[1], "1", scale, 0,
                180f, 156f, 
                "20124_cozza");
            
			AnchorControl<ButtonFrame>(
                _elements[2], "2", scale, 0,
                -274f, -28f, 
                "20124_squalo");
            
			AnchorControl<ButtonFrame>(
                _elements[3], "3", scale, 0,
                -142f, 109f, 
                "20124_cavalluccio");
            
			AnchorControl<ButtonFrame>(
                _elements[4], "4", scale, 0, 
                81f, -19f, 
                "20124_manta");
            
			AnchorControl<ButtonFrame>(
                _elements[5], "5", scale, 0, 
                190f, -176f, 
                "20124_delfino");

            // Shadows are anchored at the origin with ids matching their items' slots 0 to 5.
            AnchorControl<ButtonFrame>(
                _shadows[0], "0", scale, 0, 
                0f, 0f, 
                "20124_ombra_polipo");
            
			AnchorControl<ButtonFrame>(
                _shadows[1], "1", scale, 0, 
                0f, 0f, 
                "20124_ombra_cozza");
            
			AnchorControl<ButtonFrame>(
                _shadows[2], "2", scale, 0, 
                0f, 0f, 
                "20124_ombra_squalo");
            
			AnchorControl<ButtonFrame>(
                _shadows[3], "3", scale, 0, 
                0f, 0f, 
                "20124_ombra_cavalluccio");
            
			AnchorControl<ButtonFrame>(
                _shadows[4], "4", scale, 0, 
                0f, 0f, 
                "20124_ombra_manta");
            
			AnchorControl<ButtonFrame>(
                _shadows[5], "5", scale, 0, 
                0f, 0f, 
                "20124_ombra_delfino");
            
            base.LayoutControls();
        }
    }
}
