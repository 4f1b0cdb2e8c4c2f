using Microsoft.Xna.Framework;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework.Input;
using System.Linq;

namespace GalveVel.Kids.View
{

    #region Stages

    public class Stage21121 : RootStage2112a
    {
        public Stage21121(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21121";
            this.BackgroundMusic = "main_theme_piano";

            _explosionEffect = "WormExplosion";

            _placementEffect = "StainShot";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _circleColor = Color.White * 0.7f;

            _shadowColor = Color.Black;

            _elementColor = Color.Black;

            _numberImage = "21121_bollino";

            // The four names pair by index with _items[0] to _items[3], which LayoutControls
            // anchors.
            _itemName = new string[] {
                "21121_foglia1", 
                "21121_foglia2", 
                "21121_foglia3", 
                "21121_foglia4" };          

            base.LoadControls();
        }

        protected override void LayoutControls()
        {
            // Layout resets the count, so a new layout restarts counting up from 0 in steps of 1.
            _currNumber = 0;
            _step = 1;
            float scaleFactor = 0.65f;
            // Elements and shadows are drawn at 0.65 × 1.3 = 0.845, the same scale Stage21123 uses
            // for its elements. The four loose items stay at 0.65.
            float scaleRateElements = 1.3f;

            _initialVoiceOver = GameContext.Current.Dictionary.GetResource<string>("ContiamoInsieme");

            AnchorControl(_items[0], scaleFactor, 346, 295);
            AnchorControl(_items[1], scaleFactor, -384, -160);
            AnchorControl(_items[2], scaleFactor, 31, -249);
            AnchorControl(_items[3], scaleFactor, -250, 209);

            AnchorControl(_shadows[0], scaleFactor * scaleRateElements, -141, -228);
            AnchorControl(_shadows[1], scaleFactor * scaleRateElements, -190, -84);
            AnchorControl(_shadows[2], scaleFactor * scaleRateElements, -171, -4);
            AnchorControl(_shadows[3], scaleFactor * scaleRateElements, -46, -5);
            AnchorControl(_shadows[4], scaleFactor * scaleRateElements, 27, -4);
            AnchorControl(_shadows[5], scaleFactor * scaleRateElements, 85, 35);
            AnchorControl(_shadows[6], scaleFactor * scaleRateElements, 141, 36);
            AnchorControl(_shadows[7], scaleFactor * scaleRateElements, 210, 40);
            AnchorControl(_shadows[8], scaleFactor * scaleRateElements, 265, 56);
            AnchorControl(_shadows[9], scaleFactor * scaleRateElements, 318, 82);
            AnchorControl(_shadows[10], scaleFactor * scaleRateElements, 371, 94);

            // These nine screen positions are assigned as a list. The counting stage in Stage21123
            // also uses nine.
            _positions = new Vector2[]{
                new Vector2(-258, -245),
                new Vector2(-6, -274),
                new Vector2(-1, -191),
                new Vector2(91, -111),
                new Vector2(145, 275),
                new Vector2(-385, 41),
                new Vector2(-277, 199),
                new Vector2(390, 214),
                new Vector2(-85, 221)
            }.ToList();

            // One index is drawn from the 0–5 range and one from the 6–10 range on every layout,
            // so the pair changes each time the stage is laid out.
            _lock1 = Randomizer.RandomInt(0, 5);
            _lock2 = Randomizer.RandomInt(6, 10);

            // Each element is anchored on its shadow's anchor, so it starts exactly over its spot.
            // Only shadows 0 to 10 are anchored, so _totalMatches must not exceed 11.
            for (int i = 0; i < _totalMatches; i++)
            {
                AnchorControl(_elements[i], scaleFactor * scaleRateElements,
                               GetAnchorFromControl(_shadows[i]).X,
                               GetAnchorFromControl(_shadows[i]).Y);
            }
            base.LayoutControls();

        }

    }

    public class Stage21122 : RootStage2112b
    {
        public Stage21122(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21122";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _row = 7;
            _column = 5;
            _startX = 2;
            _startY = 0;
            // The count starts at -1 and rises by _step = 1.
            _currNumber = -1;
            _totalMatches = 10;
            _step = 1;
            _anchorStart = new Vector2(-260, -216);
            _dockPosition = new Vector2(-94, -254);
            _avatarName = "21122_pinguino";

            _deathSound = "21122_gridoPinguino";

            _endPosition = new Vector2(180, 188);

            // The array has 7 rows of 5 values, matching _row = 7 and _column = 5. -1 marks cells
            // outside the route.
            _routeConfig = new int[,] {
                { -1, -1, -1, 0, 3 }, 
                { -1, -1, -1, 1, 4 }, 
                { 4, 4, 3, 2, 6 }, 
                { 6, 5, 5, 7, 5 }, 
                { 7, 1, 8, 3, 2 }, 
                { 8, 9, 10, -1, -1 },
                { 4, 0, 3, -1, -1}
            };

            // There is one string per row, holding _column image names separated by ';'. Row and
            // column order match _routeConfig.
            _routeImage = new string[] {
                "21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0",
                "21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio1;21122_ghiaccio0",
                "21122_ghiaccio0;21122_ghiaccio4;21122_ghiaccio3;21122_ghiaccio2;21122_ghiaccio0",
                "21122_ghiaccio6;21122_ghiaccio5;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0",
                "21122_ghiaccio7;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0",
                "21122_ghiaccio8;21122_ghiaccio9;21122_ghiaccio10;21122_ghiaccio0;21122_ghiaccio0",
                "21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0;21122_ghiaccio0"
            };

            _borderColor = new Color(0, 225, 255);
            _borderT = 1f;

            base.LoadControls();

        }

        public override void Prepare()
        {
            // Snow starts in Prepare, before base.Prepare runs.
            _rainEffect.Start("snow", EntranceDirection.FromTop, 4f, 0.9f);

            // The background track is played both here and in Active, so it starts when the stage
            // is prepared and again each time it becomes active.
            Audio.Play("background", "21122_pinguinoBackground");
            base.Prepare();
        }

        public override void Active()
        {
            Audio.Play("background", "21122_pinguinoBackground");
            base.Active();
        }
    }

    public class Stage21123 : RootStage2112a
    {
        public Stage21123(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21123";
            this.BackgroundMusic = "main_theme_piano";

            // The effect names are assigned after base.Initialize. Anything base.Initialize reads
            // from these fields sees their earlier values.
            base.Initialize(controllingPlayer, settings);

            _explosionEffect = "necklaceShot";

            _placementEffect = "necklaceShot";

        }

        public override void LoadControls()
        {
            _circleColor = Color.White * 0.7f;

            _shadowColor = Color.Black;

            _elementColor = Color.Black;

            _numberImage = "21123_bollino";

            // No item images are given, and LayoutControls anchors no _items here.
            _itemName = new string[0];

            base.LoadControls();
        }

        protected override void LayoutControls()
        {
            // This stage counts down from 10 in steps of -1, the reverse of Stage21121.
            _currNumber = 10;
            _step = -1;
            float scaleFactor = 0.845f;

            _initialVoiceOver = GameContext.Current.Dictionary.GetResource<string>("ContiamoInsieme");


            AnchorControl(_shadows[0], scaleFactor, -227, -180);
            AnchorControl(_shadows[1], scaleFactor, -138, -142);
            AnchorControl(_shadows[2], scaleFactor, -28, -108);
            AnchorControl(_shadows[3], scaleFactor, 116, -76);
            AnchorControl(_shadows[4], scaleFactor, 249, 10);
            AnchorControl(_shadows[5], scaleFactor, 289, 174);
            AnchorControl(_shadows[6], scaleFactor, 136, 260);
            AnchorControl(_shadows[7], scaleFactor, -61, 212);
            AnchorControl(_shadows[8], scaleFactor, -204, 111);
            AnchorControl(_shadows[9], scaleFactor, -308, -16);
            AnchorControl(_shadows[10], scaleFactor, -367, -118);

            _positions = new Vector2[]{
                new Vector2(147, 8),
                new Vector2(378, 248),
                new Vector2(-308, 90),
                new Vector2(4, -192),
                new Vector2(-130, 263),
                new Vector2(-401,-206),
                new Vector2(178, -130),
                new Vector2(390, -42),
                new Vector2(-351, 245)
            }.ToList();

            _lock1 = Randomizer.RandomInt(0, 5);
            _lock2 = Randomizer.RandomInt(6, 10);

            // Same rule as Stage21121: elements sit on their shadows, and only shadows 0 to 10
            // exist.
            for (int i = 0; i < _totalMatches; i++)
            {
                AnchorControl(_elements[i], scaleFactor,
                               GetAnchorFromControl(_shadows[i]).X,
                               GetAnchorFromControl(_shadows[i]).Y);
            }
            base.LayoutControls();

        }
    }

    public class Stage21124 : RootStage2112b
    {
        public Stage21124(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21124";


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _row = 5;
            _column = 6;
            _startX = 1;
            _startY = 0;
            // The count starts at 11 and falls by _step = -1.
            _currNumber = 11;
            _totalMatches = 0;
            _step = -1;
            _anchorStart = new Vector2(-316, -169);
            _dockPosition = new Vector2(-187, -229);
            _avatarName = "21124_esploratore";
            _deathSound = "21124_gridoJones";
            _endPosition = new Vector2(375, 225);
            // The array has 5 rows of 6 values, matching _row = 5 and _column = 6.
            _routeConfig = new int[,] {
                { 11, 11, 10, 8, 11, 11 }, 
                { 7, 8, 9, 6, 7, 4 }, 
                { 6, 5, 4, 3, 5, 2 }, 
                { 9, 1, 8, 2, 3, 1 }, 
                { 11, 11, 4, 1, 0, 11 }
            };

            // There is one string per row with six ';'-separated image names, in the same order as
            // _routeConfig.
            _routeImage = new string[] {
                "21124_passerella0;21124_passerella0;21124_passerella10;21124_passerella8;21124_passerella0;21124_passerella0",
                "21124_passerella7;21124_passerella8;21124_passerella9;21124_passerella6;21124_passerella7;21124_passerella4",
                "21124_passerella6;21124_passerella5;21124_passerella4;21124_passerella3;21124_passerella5;21124_passerella2",
                "21124_passerella9;21124_passerella1;21124_passerella8;21124_passerella2;21124_passerella3;21124_passerella1",
                "21124_passerella0;21124_passerella0;21124_passerella4;21124_passerella1;21124_passerella0;21124_passerella0"
            };

            _borderColor = new Color(203, 255, 0);
            _borderT = 2f;

            base.LoadControls();

        }

        public override void Prepare()
        {
            // The highlight is placed at the absolute point for (1050, 750), with zero velocity,
            // relative to the particle position.
            Particles.Spawn("Statue", "Highlight0",
                GameUI.ToAbsolute(new Vector2(1050, 750)), Vector2.Zero, 0f, 0.1f, ParticlePosition.Relative);

            // The track is replayed in Active as well, so it starts when the stage is prepared and
            // again each time it becomes active.
            Audio.Play("background", "21124_jonesBackground");

            base.Prepare();
        }

        public override void Active()
        {
            Audio.Play("background", "21124_jonesBackground");
            base.Active();
        }
    }

    #endregion



}
