/*
 * Configures a two-container stage of the RootStageG011 family. Initialize sets only the back_2
 * background. LoadContent assigns scales, two buttons and containers, sprites, ten gears with
 * matching positions, and two door strings. It then adds twelve items split between two container
 * indices and calls RootStageG011.LoadContent last.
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
	public class StageG0112 : RootStageG011
	{		
		public StageG0112(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_2";

			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadContent ()
		{
			_objectScale = 0.28f;
			_recipientScale = 0.88f;
			_entranceScale = 0.908f;
			// Two button positions, matching _containersCount, _containersFramePos and
			// _buttonsSprite below.
			_buttonsPos = new Vector2[] 
				{
					new Vector2(48.6f, 279.6f),
					new Vector2(280.2f, 278.8f)
				};
			_entranceSprite = "21612_imbuto";
			_containerSprite = "21612_secchio";
			_containersCount = 2;
			_containersFramePos = new Vector2[] 
				{
					new Vector2(21.6f, 265.96f),
					new Vector2(249.74f, 263.88f)
				};
			// Ten sprites paired by index with the ten positions in _gearsPos. The positions are
			// the same as in StageG0111.
			_gearsSprite = new string[]
				{
					"21612_ruotaMovimento1",
					"21612_ruotaMovimento2",
					"21612_ruotaMovimento4",
					"21612_ruotaMovimento5",
					"21612_ruotaMovimento3",
					"21612_ruotaMovimento3",
					"21612_ruotaMovimento3",
					"21612_ruotaMovimento3",
					"21611_ruotaMovimento3",
					"21611_ruotaMovimento3"
				};
			// Listed with casella2 first, so button index 0 uses the second sprite.
			_buttonsSprite = new string[]
				{
					"21612_casella2",
					"21612_casella1"
				};
			// Two door strings, one per container. They are the same as the last two strings in
			// StageG0111.
			_pipeDoors = new string[]
				{
					"0,1,1,0",
					"0,1,0,1"
				};
			_entrancePosition = new Vector2(-205, -181.46f);
			// The first group maps to index 1 and the second to index 0. The seven "lineaAperta"
			// items go to container 1 and the five "lineaChiusa" items go to container 0.
			int container1 = 1;
			int container2 = 0;
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta1"});
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta2"});
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta3"});
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta4"});
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta5"});
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta6"});
			_items.Add (new Item() {container = container1, texture = "21612_lineaAperta7"});
			_items.Add (new Item() {container = container2, texture = "21612_lineaChiusa1"});
			_items.Add (new Item() {container = container2, texture = "21612_lineaChiusa2"});
			_items.Add (new Item() {container = container2, texture = "21612_lineaChiusa3"});
			_items.Add (new Item() {container = container2, texture = "21612_lineaChiusa4"});
			_items.Add (new Item() {container = container2, texture = "21612_lineaChiusa5"});
			_gearsPos = new Vector2[]
				{
					new Vector2(-347f, -73f),
					new Vector2(-68f, -236f),
					new Vector2(164, 138),
					new Vector2(97, 126.5f),
					new Vector2(-290, -220f),
					new Vector2(-330, -220f),
					new Vector2(-370, -220f),
					new Vector2(-410, -220f),
					new Vector2(-450, -220f),
					new Vector2(-490, -220f),
				};
			_gearsScale = 0.7f;
			// Runs after every field is assigned, so the inherited loading sees them.
			base.LoadContent ();
		}
	}
}
