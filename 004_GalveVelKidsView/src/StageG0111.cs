/*
 * Configures one stage of the RootStageG011 family. Initialize sets only the back_1 background
 * image, with no music, before the base setup. LoadContent fills the stage data: three buttons and
 * containers, the entrance and container sprites, ten gear sprites with ten matching positions,
 * three door strings, and twelve items that each name a container index. It then calls
 * RootStageG011.LoadContent, which adds the shared scheme data.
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
	public class StageG0111 : RootStageG011
	{		
		public StageG0111(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize (PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Gears01/Backgrounds/back_1";

			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadContent ()
		{
			// Three button positions, the same count as _containersCount and _buttonsSprite below.
			_buttonsPos = new Vector2[] 
				{
					new Vector2(-123, 289),
					new Vector2( 72, 286),
					new Vector2( 271, 286)
				};
			_objectScale = 0.28f;
			_recipientScale = 0.88f;
			_entranceScale = 0.908f;
			_entranceSprite = "21611_imbuto";
			_containerSprite = "21611_secchio";
			// Three containers. Their frame positions, button sprites and _pipeDoors entries all
			// come in threes too.
			_containersCount = 3;
			_containersFramePos = new Vector2[] 
				{
					new Vector2(-147.44f, 271.96f),
					new Vector2(52.92f, 269),
					new Vector2(249.74f, 267.5f)
				};
			// Ten sprites paired by index with the ten entries of _gearsPos. The last six entries
			// reuse one sprite, and their positions step left by 40 along y = -220.
			_gearsSprite = new string[]
				{
					"21611_ruotaMovimento1",
					"21611_ruotaMovimento2",
					"21611_ruotaMovimento4",
					"21611_ruotaMovimento5",
					"21611_ruotaMovimento3",
					"21611_ruotaMovimento3",
					"21611_ruotaMovimento3",
					"21611_ruotaMovimento3",
					"21611_ruotaMovimento3",
					"21611_ruotaMovimento3"
				};
			_buttonsSprite = new string[]
				{
					"21611_casella1",
					"21611_casella2",
					"21611_casella3"
				};
			// Each string holds four comma-separated 0/1 flags, and there is one string per
			// container.
			_pipeDoors = new string[]
				{
					"1,0,0,0",
					"0,1,1,0",
					"0,1,0,1"
				};
			_entrancePosition = new Vector2(-205, -181.46f);
			// These locals map the groups to container indices: the first group goes to index 1,
			// the second to 0 and the third to 2. For example, all four "lineaCurva" items go to
			// container 1.
			int container1 = 1;
			int container2 = 0;
			int container3 = 2;
			_items.Add (new Item() {container = container1, texture = "21611_lineaCurva1"});
			_items.Add (new Item() {container = container1, texture = "21611_lineaCurva2"});
			_items.Add (new Item() {container = container1, texture = "21611_lineaCurva3"});
			_items.Add (new Item() {container = container1, texture = "21611_lineaCurva4"});
			_items.Add (new Item() {container = container2, texture = "21611_lineaMista1"});
			_items.Add (new Item() {container = container2, texture = "21611_lineaMista2"});
			_items.Add (new Item() {container = container2, texture = "21611_lineaMista3"});
			// The "lineaSpezzata" items are added from 5 down to 1, so the list order is reversed
			// compared with the texture numbers.
			_items.Add (new Item() {container = container3, texture = "21611_lineaSpezzata5"});
			_items.Add (new Item() {container = container3, texture = "21611_lineaSpezzata4"});
			_items.Add (new Item() {container = container3, texture = "21611_lineaSpezzata3"});
			_items.Add (new Item() {container = container3, texture = "21611_lineaSpezzata2"});
			_items.Add (new Item() {container = container3, texture = "21611_lineaSpezzata1"});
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
			// Called after every field is set, so RootStageG011.LoadContent and its base see them.
			base.LoadContent ();
		}
	}
}
