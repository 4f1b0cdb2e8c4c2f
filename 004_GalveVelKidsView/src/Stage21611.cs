/*
 * Configures one level of the package sorting stage with its background, wall and door geometry,
 * view transform, container, button and gear layout, and a pool of twelve packages for three
 * containers. All of these fields are set before calling the base LoadContent, because the base
 * builds its drop queue from _items there and reads the layout fields in later steps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Core.Input;

using GalveVel.Kids.View;
using FarseerPhysics.Factories;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
    public class Stage21611 : RootStage2161
    {
        public Stage21611(GameDirector director)
            : base(director)
        {
        }


        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21611";


            base.Initialize(controllingPlayer, settings);

        }

        public override void LoadContent()
        {
            // Five comma-separated polylines of wall edges in reference units, four integers per
            // edge.
            _scheme =
                "380 0 380 -70 0 23 265 23 265 23 279 29 279 29 252 103 252 103 420 246 420 246 430 266 430 266 434 300 434 300 434 340 434 340 424 380 424 380 408 428 408 428 376 480 376 480 360 537 360 537 360 582 360 582 365 622 365 622 381 674 381 674 406 730 406 730 428 789 428 789 428 849, " +
                "386 7 524 180 524 180 553 197 553 197 591 207 591 207 627 210 627 210 666 209 666 209 718 191 718 191 802 138 802 138 896 66 896 66 976 29 976 29 1039 19 1039 19 1134 19 1134 19 1180 26 1180 26 1289 67 1289 67 1403 153 1403 153 1443 221 1443 221 1474 296 1474 296 1488 398 1488 398 1485 496 1485 496 1438 623 1438 623 1414 675 1414 675 1365 740 1365 740 1341 788 1341 788 1341 841, " +
                "680 260 728 245 728 245 828 184 828 184 901 130 901 130 977 90 977 90 1038 75 1038 75 1118 75 1118 75 1174 85 1174 85 1255 115 1255 115 1310 151 1310 151 1362 199 1362 199 1404 271 1404 271 1426 343 1426 343 1431 425 1431 425 1423 512 1423 512 1384 616 1384 616 1324 701 1324 701 1297 747 1297 747 1281 787 1281 787 1281 837, " +
                "680 259 697 300 697 300 711 380 711 380 726 473 726 473 749 538 749 538 831 663 831 663 845 699 845 699 851 740 851 740 844 789 844 789 844 807, " +
                "487 807 487 788 487 788 458 705 458 705 428 645 428 645 414 575 414 575 419 532 419 532 445 465 445 465 478 394 478 394 496 338 496 338 502 246 502 246 558 262 558 262 604 267 604 267 623 275 623 275 638 294 638 294 649 336 649 336 666 466 666 466 685 533 685 533 706 576 706 576 784 696 784 696 792 713 792 713 793 741 793 741 785 803";

            // Four doors of four integers each, filling the four door slots of the base stage.
            _doorsPosition =
                "497 242 465 81 " +
                "497 241 339 162 " +
                "675 258 570 182 " +
                "599 264 688 259";

            // Scale and offset that the base uses to map between simulation units and the screen.
            _schemeScale = 1.98f;
            _schemeOffset = new Vector2(-399.2f, -243);

            // Docking targets in simulation units, indexed by container number; all sit at Y 13,
            // and a package within 3 units of one is scored there.
            _containersPosition = new Vector2[]
            {
                new Vector2(14.13f, 13),
                new Vector2(8.72f, 13),
                new Vector2(5.78f, 13)
            };

            // Packages are drawn at this scale after leaving the funnel and at twice it before.
            _objectScale = 0.28f;


            _recipientScale = 0.755f;
            _entranceScale = 0.76f;


            // Entry i places button i, whose click selects _pipeDoors[i].
            _buttonsPos = new Vector2[]
            {
                new Vector2(273,286),
                new Vector2(74,286),
                new Vector2(-123,289)
            };
            _entranceSprite = "21611_imbuto";
             _containerSprite = "21611_secchio";

            // Three containers and three buttons, the most the base button array can hold.
            _containersCount = 3;

        _containersFramePos = new Vector2[]
        {
              new Vector2(-147.44f, 271.96f),
                            new Vector2(52.92f, 269),
                            new Vector2(249.74f, 267.5f)
        };

            // Ten gears, matching the ten speeds the base assigns in LayoutControls.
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

        // Door flags per pipe: button 0 enables doors 1 and 3, button 1 doors 1 and 2, button 2
        // door 0; each new package also starts with the first pattern.
        _pipeDoors = new string[]
			{

                "0,1,0,1",
                "0,1,1,0",
                "1,0,0,0"
			};

          
           _entrancePosition = new Vector2 (-205, -181.46f);
                // Container indices for the three colours, matching the order of
                // _containersPosition.
                int redBoxContainer = 1;
                int purpleBoxContainer = 0;
                int greenBoxContainer= 2;



	        // contenitore rosso: prime 4
            _items.Add(new Item() { container = redBoxContainer, texture = "21611_lineaCurva1" });
            _items.Add(new Item() { container = redBoxContainer, texture = "21611_lineaCurva2" });
            _items.Add(new Item() { container = redBoxContainer, texture = "21611_lineaCurva3" });
            _items.Add(new Item() { container = redBoxContainer, texture = "21611_lineaCurva4" });

            // contenitore viola: prime 3
            _items.Add(new Item() { container = purpleBoxContainer, texture = "21611_lineaMista1" });
            _items.Add(new Item() { container = purpleBoxContainer, texture = "21611_lineaMista2" });
            _items.Add(new Item() { container = purpleBoxContainer, texture = "21611_lineaMista3" });

            // contenitore verde: 5
            _items.Add (new Item() { container = greenBoxContainer, texture = "21611_lineaSpezzata5" });
            _items.Add(new Item() { container = greenBoxContainer, texture = "21611_lineaSpezzata4" });
            _items.Add(new Item() { container = greenBoxContainer, texture = "21611_lineaSpezzata3" });
            _items.Add(new Item() { container = greenBoxContainer, texture = "21611_lineaSpezzata2" });
            _items.Add(new Item() { container = greenBoxContainer, texture = "21611_lineaSpezzata1" });

            // Gear positions, index for index with _gearsSprite.
            _gearsPos = new Vector2[]
            {
                new Vector2(-347,-73),
                new Vector2(-68, -236),
                new Vector2(164, 138),
                new Vector2(97, 126.5f),
                new Vector2(-290, -220),
                new Vector2(-330, -220),
                new Vector2(-370, -220),
                new Vector2(-410, -220),
                new Vector2(-450, -220),
                new Vector2(-490, -220)
            };

            _gearsScale = 0.7f;
            // With 12 items and the base goal of 7, the base queues ceil(14 / 12) = 2 shuffled
            // rounds, 24 packages.
            base.LoadContent();
        }

    }
}
