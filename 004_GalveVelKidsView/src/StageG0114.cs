/*
 * Configures a three-container stage of the RootStageG011 family. Initialize sets only the back_4
 * background. LoadContent assigns three buttons and containers, entrance and container sprites,
 * six gears with positions, and three door strings. It adds seven items spread over the containers
 * and then calls RootStageG011.LoadContent.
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
	public class StageG0114 : RootStageG011
	{		
		public StageG0114(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_4";

			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadContent ()
		{
			_buttonsPos = new Vector2[] 
				{
					new Vector2(-151.9f, 280.8f),
					new Vector2(53.26f, 283f),
					new Vector2(247, 278.6f)
				};
			// The entrance position is set slightly differently from the -205, -181.46 used in
			// StageG0111 to StageG0113.
			_entrancePosition = new Vector2(-203.52f, -184.42f);
			_entranceSprite = "shapes_imbuto2";
			_containerSprite = "shapes_secchio3";
			_containersCount = 3;
			_containersFramePos = new Vector2[] 
				{
					new Vector2(-148.18f, 270.48f),
					new Vector2(52.92f, 265.29f),
					new Vector2(249.74f, 265.28f)
				};
			_gearsSprite = new string[]
				{
					"shapes_ruota21",
					"shapes_ruota22",
					"shapes_ruota23",
					"shapes_ruota24",
					"shapes_ruota25",
					"shapes_ruota26"
				};
			_buttonsSprite = new string[]
				{
					"shapes_selezione21",
					"shapes_selezione22",
					"shapes_selezione23"
				};
			// Three door strings, one per container, the same as in StageG0111.
			_pipeDoors = new string[]
				{
					"1,0,0,0",
					"0,1,1,0",
					"0,1,0,1"
				};
			_objectScale = 0.37f;
			_buttonsScale = 0.9f;
			// The indices run in reverse: container1 is index 2 and container3 is index 0.
			int container1 = 2;
			int container2 = 1;
			int container3 = 0;
			// The items alternate between containers. Index 2 gets elements 21, 25 and 27, index 1
			// gets 22 and 24, and index 0 gets 23 and 26, giving seven in total.
			_items.Add (new Item() {container = container1, texture = "shapes_elemento21"});
			_items.Add (new Item() {container = container2, texture = "shapes_elemento22"});
			_items.Add (new Item() {container = container3, texture = "shapes_elemento23"});
			_items.Add (new Item() {container = container2, texture = "shapes_elemento24"});
			_items.Add (new Item() {container = container1, texture = "shapes_elemento25"});
			_items.Add (new Item() {container = container3, texture = "shapes_elemento26"});
			_items.Add (new Item() {container = container1, texture = "shapes_elemento27"});
			// Six positions paired by index with the six sprites in _gearsSprite.
			_gearsPos = new Vector2[]
				{
					new Vector2(158, -38),
					new Vector2(-119f, 38),
					new Vector2(-112f, -56f),
					new Vector2(-59, 122),
					new Vector2(-74, -230),
					new Vector2(-352, -85f)
				};
			_gearsScale = 0.85f;
			// Runs after all fields are set.
			base.LoadContent ();
		}
	}
}
