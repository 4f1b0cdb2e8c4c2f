/*
 * Configures one stage of RootStage2161 with two containers. Initialize sets the background image
 * before the base initialization runs. LoadContent fills the base class's layout fields, sprites
 * and item list, then calls base.LoadContent last, so every value is assigned before it runs. The
 * twelve items are split between the two containers by their container index.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class Stage21612 : RootStage2161
    {
        public Stage21612(GameDirector director)
            :base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Assigned before base.Initialize is called, so the value is already set when it runs.
            this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21612";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadContent()
        {
            // The scheme is kept as one string of comma-separated groups of space-separated
            // numbers; it is left for the base class as text, together with _schemeScale and
            // _schemeOffset set below.
            _scheme = "380 0 380 -70 0 23 265 23 265 23 279 29 279 29 252 103 252 103 420 246 420 246 430 266 430 266 434 300 434 300 434 340 434 340 424 380 424 380 408 428 408 428 376 480 376 480 360 537 360 537 360 582 360 582 365 622 365 622 381 674 381 674 406 730 406 730 428 789 428 789 428 849, 386 7 524 180 524 180 553 197 553 197 591 207 591 207 627 210 627 210 666 209 666 209 718 191 718 191 802 138 802 138 896 66 896 66 976 29 976 29 1039 19 1039 19 1134 19 1134 19 1180 26 1180 26 1289 67 1289 67 1403 153 1403 153 1443 221 1443 221 1474 296 1474 296 1488 398 1488 398 1485 496 1485 496 1438 623 1438 623 1414 675 1414 675 1365 740 1365 740 1341 788 1341 788 1341 841, 680 260 728 245 728 245 828 184 828 184 901 130 901 130 977 90 977 90 1038 75 1038 75 1118 75 1118 75 1174 85 1174 85 1255 115 1255 115 1310 151 1310 151 1362 199 1362 199 1404 271 1404 271 1426 343 1426 343 1431 425 1431 425 1423 512 1423 512 1384 616 1384 616 1324 701 1324 701 1297 747 1297 747 1281 787 1281 787 1281 837, 680 259 697 300 697 300 711 380 711 380 726 473 726 473 749 538 749 538 831 663 831 663 845 699 845 699 851 740 851 740 844 789 844 789 844 807, 487 807 487 788 487 788 458 705 458 705 428 645 428 645 414 575 414 575 419 532 419 532 445 465 445 465 478 394 478 394 496 338 496 338 502 246 502 246 558 262 558 262 604 267 604 267 623 275 623 275 638 294 638 294 649 336 649 336 666 466 666 466 685 533 685 533 706 576 706 576 784 696 784 696 792 713 792 713 793 741 793 741 785 803";
            _doorsPosition = "497 242 465 81 497 241 339 162 675 258 570 182 599 264 688 259";
            _schemeScale = 1.98f;
            _schemeOffset = new Vector2(-399.2f, -243);
            // Two entries, one per container, matching _containersCount below; _buttonsPos,
            // _containersFramePos, _buttonsSprite and _pipeDoors likewise have two entries each,
            // in the same container order.
            _containersPosition = new Vector2[] {
                new Vector2(8.72f, 13),
                new Vector2(14.13f, 13)
            };
            _objectScale = 0.28f;
            _recipientScale = 0.755f;
            _entranceScale = 0.76f;
            _buttonsPos = new Vector2[]
            {
                new Vector2(47.6f, 279.6f),
                new Vector2(280.2f, 278.8f)
            };
            _entranceSprite = "21612_imbuto";
            _containerSprite = "21612_secchio";
            _containersCount = 2;
            _containersFramePos = new Vector2[]{new Vector2(20.12f, 263), new Vector2(249.74f, 258.7f)};
            // Ten sprite names, paired by index with the ten entries of _gearsPos below; several
            // names repeat, so the sprite and the position line up only through their index.
            _gearsSprite = new string[]{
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
            _buttonsSprite = new string[]{
                "21612_casella2",
                "21612_casella1"
            };
            // One string per container, each a comma-separated list of four values.
            _pipeDoors = new string[]{
                "0,1,1,0",
                "0,1,0,1"
            };
            _entrancePosition = new Vector2(-205, -181.46f);
            // Indexes 0 and 1 match the two-entry container arrays above; seven items go to
            // container 0 and five to container 1.
            int leftContainer = 0;
            int rigthContainer = 1;
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta1" });
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta2" });
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta3" });
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta4" });
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta5" });
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta6" });
            _items.Add(new Item { container = leftContainer, texture = "21612_lineaAperta7" });
            _items.Add(new Item { container = rigthContainer, texture = "21612_lineaChiusa1" });
            _items.Add(new Item { container = rigthContainer, texture = "21612_lineaChiusa2" });
            _items.Add(new Item { container = rigthContainer, texture = "21612_lineaChiusa3" });
            _items.Add(new Item { container = rigthContainer, texture = "21612_lineaChiusa4" });
            _items.Add(new Item { container = rigthContainer, texture = "21612_lineaChiusa5" });
            // The last six positions form one row at y = -220, 40 units apart, running from x =
            // -290 down to x = -490.
            _gearsPos = new Vector2[]
            {
                new Vector2(-347, -73), 
                new Vector2(-68, -236), 
                new Vector2(164, 138), 
                new Vector2(97, 126.5f), 
                new Vector2(-290, -220),
                new Vector2(-330, -220),
                new Vector2(-370, -220),
                new Vector2(-410, -220),
                new Vector2(-450, -220),
                new Vector2(-490, -220),
            };
            _gearsScale = 0.7f;

            // Called only after every field above is assigned.
            base.LoadContent();
        }
    }
}
