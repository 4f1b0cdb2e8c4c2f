/*
 * Configures one RootStageG011 stage. Initialize sets the background image before calling the
 * base. LoadContent fills the inherited layout fields and then calls base.LoadContent last, so the
 * base reads this stage's values. Those fields are button, entrance, container and gear positions,
 * sprite names, pipe door strings, scales and the item list.
 */
using System;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public class StageG0116 : RootStageG011
	{
		public StageG0116(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_6";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadContent()
		{
			_buttonsPos = new Vector2[]
            {
                new Vector2(-150.4f, 289f),
                new Vector2(51.7f, 283.7f),
                new Vector2(247.8f, 284.52f)
            };

			_entrancePosition = new Vector2(-208.7f, -182.2f);
			_entranceSprite = "shapes_imbuto2";
			_containerSprite = "shapes_secchio3";
			// Three containers, matching the three button positions, three frame positions, three
			// button sprites and three pipe door strings.
			_containersCount = 3;
			_containersFramePos = new Vector2[]
            {
                new Vector2(-152.63f, 271.21f),
                new Vector2(48.48f, 269f),
                new Vector2(243.81f, 267.5f)
            };
			_gearsSprite = new string[]
            {
                "shapes_ruota41",
                "shapes_ruota42",
                "shapes_ruota43",
                "shapes_ruota44",
                "shapes_ruota45",
                "shapes_ruota46"
            };
			_buttonsSprite = new string[]
            {
                "shapes_selezione41",
                "shapes_selezione42",
                "shapes_selezione44",
            };

			// Three strings of four comma-separated digits each, as many strings as there are
			// containers.
			_pipeDoors = new string[]
			{
				"1,0,0,0",
				"0,1,1,0",
				"0,1,0,1",
			};
			_objectScale = 0.37f;
			_buttonsScale = 0.9f;

			// The locals only name container indexes. The yellow item goes to container 0, red to
			// 1 and blue to 2, so each of the three containers receives exactly one item.
			int BLUE = 2;
			int RED = 1;
			int YELLOW = 0;
			_items.Add(new Item() { container = YELLOW, texture = "shapes_elemento41" });
			_items.Add(new Item() { container = RED, texture = "shapes_elemento42" });
			_items.Add(new Item() { container = BLUE, texture = "shapes_elemento43" });



			// Six gear positions, the same count as the six gear sprites above.
			_gearsPos = new Vector2[]
			{
				new Vector2(158f, -38f),
				new Vector2(-74f, -230f),
				new Vector2(-59f, 122f),
				new Vector2(-119f, 38f),
				new Vector2(-112f, -56f),
                new Vector2(-352f, -85f),
			};
			_gearsScale = 0.85f;

			base.LoadContent();
		}
	}
}
