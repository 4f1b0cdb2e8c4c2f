/*
 * Configures a two-container stage of the RootStageG011 family with the "shapes_" sprite set.
 * Initialize sets only the back_3 background. LoadContent assigns two buttons, two containers, six
 * gears with six positions, scales and two items, one per container, then calls
 * RootStageG011.LoadContent.
 */
using GalveVel.Core.View;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class StageG0113 : RootStageG011
	{		
		public StageG0113(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_3";

			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadContent ()
		{
			_buttonsPos = new Vector2[] 
				{
					new Vector2(13.53f, 271.45f),
					new Vector2(247.6f, 281)
				};
			_entranceSprite = "shapes_imbuto1";
			_containerSprite = "shapes_secchio6";
			_containersCount = 2;
			_containersFramePos = new Vector2[] 
				{
					new Vector2(18.64f, 270.04f),
					new Vector2(248.26f, 269.81f)
				};
			// Six sprites paired by index with the six positions in _gearsPos.
			_gearsSprite = new string[]
				{
					"shapes_ruota11",
					"shapes_ruota12",
					"shapes_ruota13",
					"shapes_ruota14",
					"shapes_ruota15",
					"shapes_ruota16"
				};
			_buttonsSprite = new string[]
				{
					"shapes_selezione11",
					"shapes_selezione12"
				};
			_pipeDoors = new string[]
				{
					"0,1,1,0",
					"0,1,0,1"
				};
			_entrancePosition = new Vector2(-205, -181.46f);
			_objectScale = 0.37f;
			// Button scale is set here and in the other "shapes_" stages, but not in StageG0111 or
			// StageG0112.
			_buttonsScale = 0.9f;
			// Item "shapes_elemento11" goes to container 1 and "shapes_elemento12" goes to
			// container 0, so each container gets exactly one item.
			int container1 = 1;
			int container2 = 0;
			_items.Add (new Item() {container = container1, texture = "shapes_elemento11"});
			_items.Add (new Item() {container = container2, texture = "shapes_elemento12"});
			_gearsPos = new Vector2[]
				{
					new Vector2(548f, -27f),
					new Vector2(160f, -37f),
					new Vector2(-127, -35),
					new Vector2(-137, 66),
					new Vector2(-168, 190),
					new Vector2(-352, -85f)
				};
			_gearsScale = 0.85f;
			// Called last, after all fields are set.
			base.LoadContent ();
		}
	}
}
