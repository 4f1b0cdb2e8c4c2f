/*
 * Configures a three-container stage of the RootStageG011 family. Initialize sets only the back_5
 * background. LoadContent assigns three buttons, containers and door strings, seven gear sprites
 * with seven positions, scales, and three items, one per container. It then calls
 * RootStageG011.LoadContent last.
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
	public class StageG0115 : RootStageG011
	{		
		public StageG0115(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_5";

			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadContent ()
		{
			// All three buttons share a y of 277; only x differs.
			_buttonsPos = new Vector2[] 
				{
					new Vector2(-150.4f, 277),
					new Vector2(54.7f, 277),
					new Vector2(251.5f, 277)
				};
			_entrancePosition = new Vector2(-204.26f, -181.46f);
			_entranceSprite = "shapes_imbuto2";
			_containerSprite = "shapes_secchio3";
			_containersCount = 3;
			_containersFramePos = new Vector2[] 
				{
					new Vector2(-148.88f, 272.7f),
					new Vector2(53.33f, 270.5f),
					new Vector2(248.6f, 268.6f)
				};
			// Seven sprites, not listed in numeric order: ruota33 is last. Each sprite pairs with
			// the _gearsPos entry at the same index, so reordering one array means reordering the
			// other.
			_gearsSprite = new string[]
				{
					"shapes_ruota31",
					"shapes_ruota32",
					"shapes_ruota34",
					"shapes_ruota35",
					"shapes_ruota36",
					"shapes_ruota37",
					"shapes_ruota33"
				};
			_buttonsSprite = new string[]
				{
					"shapes_selezione31",
					"shapes_selezione32",
					"shapes_selezione33"
				};
			_pipeDoors = new string[]
				{
					"1,0,0,0",
					"0,1,1,0",
					"0,1,0,1"
				};
			_objectScale = 0.37f;
			_buttonsScale = 0.9f;
			_recipientScale = 1f;
			// As in StageG0114, the container indices run in reverse. Element 31 goes to index 2,
			// element 32 to index 1 and element 33 to index 0.
			int container1 = 2;
			int container2 = 1;
			int container3 = 0;
			_items.Add (new Item() {container = container1, texture = "shapes_elemento31"});
			_items.Add (new Item() {container = container2, texture = "shapes_elemento32"});
			_items.Add (new Item() {container = container3, texture = "shapes_elemento33"});
			// Seven positions, one for each sprite in _gearsSprite. Several positions repeat
			// values used in StageG0114.
			_gearsPos = new Vector2[]
				{
					new Vector2(158, -45),
					new Vector2(-74, -230),
					new Vector2(-112f, -56f),
					new Vector2(-352, -85f),
					new Vector2(-242, 149),
					new Vector2(-59, 122),
					new Vector2(-119f, 38f)
				};
			_gearsScale = 0.85f;
			// Called after every field is assigned, so the inherited loading sees them.
			base.LoadContent ();
		}
	}
}
