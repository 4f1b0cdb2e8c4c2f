/*
 * Configures a two-container RootStageG011 stage. Initialize sets the background before calling
 * the base, and LoadContent fills every inherited layout field before handing over to
 * base.LoadContent.
 */
using System;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public class StageG0117 : RootStageG011
	{
		public StageG0117(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_7";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadContent()
		{
			_buttonsPos = new Vector2[]
            {
                new Vector2(20.2f, 287.3f),
                new Vector2(252f, 285.8f)
            };

			_entranceSprite = "shapes_imbuto3";
			_containerSprite = "shapes_secchio5";
			// Two containers. The two button positions, two frame positions, two button sprites
			// and two pipe door strings all match this count.
			_containersCount = 2;
			_containersFramePos = new Vector2[]
            {
                new Vector2(20.12f, 268.19f),
                new Vector2(249f, 267.59f),
            };
			_entrancePosition = new Vector2(-201.27f, -177f);
			_gearsSprite = new string[]
            {
                "shapes_ruota51",
                "shapes_ruota52",
                "shapes_ruota53",
                "shapes_ruota54",
                "shapes_ruota55",
                "shapes_ruota56",
                "shapes_ruota57"
            };
			_buttonsSprite = new string[]
            {
                "shapes_selezione51",
                "shapes_selezione52",
            };

			_pipeDoors = new string[]
			{
				"0,1,1,0",
				"0,1,0,1",
			};
			_objectScale = 0.37f;
			_buttonsScale = 0.9f;

			// GREEN sends its item to container 1 and RAINBOW to container 0, so each of the two
			// containers gets one item.
			int GREEN = 1;
			int RAINBOW = 0;
			_items.Add(new Item() { container = GREEN, texture = "shapes_elemento51" });
			_items.Add(new Item() { container = RAINBOW, texture = "shapes_elemento52" });


			// Seven positions for the seven gear sprites. The first, at x 545, lies well past
			// every other x in this stage.
			_gearsPos = new Vector2[]
			{
				new Vector2(545f, -38f),
				new Vector2(154f, -41f),
				new Vector2(-125f, -47f),
				new Vector2(-161f, 181f),
                new Vector2(-352f, -85f),
                new Vector2(-142f, 53f),
                new Vector2(-74f, -230f),
			};
			_gearsScale = 0.85f;

			base.LoadContent();
		}
	}
}
