/*
 * Sets up a timed catching bonus game on top of RootStageI01m. It has two layouts selected by ks
 * and two level setups selected by levelIndex. The constructor fills in defaults for timing,
 * scales, colours, effects and scoreboard star positions, and SetLevel then replaces many of them
 * for level 0 or 1 before calling base.SetLevel. When ks is 1, LoadControls builds a frame of
 * border stars, Update animates them and PlaceCollectedItems takes them off the UI.
 * _levelSpecificDecorations is created only on that path, so every use of it sits behind the same
 * ks == 1 check. When ks is 0, Prepare adds bubble particles and both Prepare and Active start the
 * background sound.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class RootStageI0Z1 : RootStageI01m
    {
        /// <summary>
        /// Values set here act as defaults. SetLevel overwrites _bonusImages, the catcher area, the
        /// scoreboard star positions, _scoreImage0 and some scales for both levels, and _colors for
        /// level 1 only. A level index other than 0 or 1 keeps these values.
        /// </summary>
        public RootStageI0Z1(GameDirector director)
            : base(director)
        {
            // Set base properties

            GoalDelay = 2000f;

            HasNavigationButtons = false;

            _gameState = GameState.Begin;

            _catcherScale = .7f;
            _clockScale = 1f;
            _catcherEyeScale = 1f;
            _minItemScale = .7f;
            _maxItemScale = 1.3f;
            _maxEyeSpeed = 1f;

            _stateTime = TimeSpan.Zero;
            _nextSpawnTime = TimeSpan.Zero;

            _collisionRectangleScale = .67f;

            _catcherAreaRectangle = new RectangleF(0, 0, 128, 32);
            _catcherAreaOffset = new Vector2(0, 72);

            _scoreBoardItemsScale = 1;

            _scoreboardDuration = TimeSpan.FromSeconds(10.0);
            _spawnAnimationLength = TimeSpan.FromSeconds(.3);
            _pickUpAnimationLength = TimeSpan.FromSeconds(.3);
            _spawnCooldown = TimeSpan.FromSeconds(1.4f);
            _bonusItemLifeTime = TimeSpan.FromSeconds(4.5);
            _maxConcurrentItems = 3;
            _totalGameDuration = TimeSpan.FromSeconds(22.0);

            // Level 0 keeps this five-colour palette, and level 1 replaces it with White alone.
            _colors = new Color[] 
            { 
                Color.White, 
                Color.LightSalmon, 
                Color.LimeGreen, 
                Color.Red, 
                Color.Yellow 
            };

            // Both levels in SetLevel replace this single-entry list with their own element
            // images.
            _bonusImages = new string[]
            {
                "2311_bollino"
            };

            _spawnEffect = "Stars2";
            _disappearEffect = "Clouds0";
            _catchEffect = "ColorShot1";

            _collectedBonusItems = new List<CollectedBonusItem>();

            // Every point subtracts the same pair of coordinates, so all entries are offsets
            // around one shared origin. Both levels replace this array with shorter ones of four
            // and five points.
            _scoreBoardStarsPositions = new Vector2[]
            {
                new Vector2(479f - 858f, 454f - 668f),
                new Vector2(806f - 858f, 404f - 668f),
                new Vector2(886f - 858f, 385f - 668f),
                new Vector2(876f - 858f, 437f - 668f),
                new Vector2(814f - 858f, 499f - 668f),
                new Vector2(765f - 858f, 471f - 668f),
                new Vector2(815f - 858f, 552f - 668f),
                new Vector2(1259f - 858f, 400f - 668f),
                new Vector2(472f - 858f, 901f - 668f),
                new Vector2(514f - 858f, 889f - 668f),
                new Vector2(546f - 858f, 954f - 668f),
                new Vector2(586f - 858f, 959f - 668f),
                new Vector2(665f - 858f, 968f - 668f),
                new Vector2(706f - 858f, 962f - 668f),
                new Vector2(766f - 858f, 950f - 668f),
                new Vector2(915f - 858f, 768f - 668f),
                new Vector2(970f - 858f, 790f - 668f),
                new Vector2(939f - 858f, 835f - 668f),
                new Vector2(943f - 858f, 907f - 668f),
                new Vector2(959f - 858f, 957f - 668f),
                new Vector2(1206f - 858f, 968f - 668f),
                new Vector2(1267f - 858f, 961f - 668f),
                new Vector2(1251f - 858f, 926f - 668f)
            };

            // Creates three empty slots, and no frames are assigned to them here.
            _starsGoingInScore = new ImageFrame[3];

            _scoreImage0 = "bonus_iconStar";
            _scoreImage1 = "bonus_iconStar";

            _scoreBoardStarsImage = "bonus_star";

            _starsGoingInScoreImage = "bonus_iconStar";
        }

        public override void LoadControls()
        {
            // With ks equal to 1, a frame of star decorations is added along the left, right and
            // top edges before base.LoadControls runs.
            if (ks == 1)
            {
                _levelSpecificDecorations = new List<ImageFrame>();

                float yOffset = GameUI.ReferenceHeight * 5f / 8f;
                float xOffset = GameUI.ReferenceWidth;
                float starSize = 40;
                // border is the inset of both side columns: the star size plus a fraction of the
                // width. margin splits the span between the two columns into six equal steps.
                float border = starSize + BorderPercentage * GameUI.ReferenceWidth;
                float margin = (xOffset - border * 2) / 6;

                int starIndex = 0;

                // Each step of the side columns places one star on the left and one on the right,
                // starting at starSize and stopping before five eighths of the reference height.
                // Example with an illustrative width of 1000 and BorderPercentage 0: border is 40
                // and margin is (1000 - 80) / 6 ≈ 153.3, so y takes 40, 193.3, 346.6 and so on.
                for (float y = starSize; y < yOffset; y += margin)
                {
                    var leftStar = new ImageFrame()
                    {
                        ID = "BorderStar" + starIndex++,
                        Image = "2191_stellaPalloncini",
                    };
                    leftStar.AdjustSizeByImage();
                    // The half-size offset treats the computed point as the star's centre. Each
                    // star is also kept in _levelSpecificDecorations for later animation and
                    // removal.
                    leftStar.Move(border - leftStar.HalfSize.Width, y - leftStar.HalfSize.Height);
                    UI.Controls.Add(leftStar);
                    _levelSpecificDecorations.Add(leftStar);

                    var rightStar = new ImageFrame()
                    {
                        ID = "BorderStar" + starIndex++,
                        Image = "2191_stellaPalloncini",
                    };
                    rightStar.AdjustSizeByImage();
                    rightStar.Move(xOffset - border - rightStar.HalfSize.Width, y - rightStar.HalfSize.Height);
                    UI.Controls.Add(rightStar);
                    _levelSpecificDecorations.Add(rightStar);
                }

                // x runs border + margin, border + 2·margin and so on. The margin / 2 slack stops
                // the loop before border + 6·margin, which is the right column, so the row adds
                // five stars between the two corner stars already placed at y = starSize without
                // depending on an exact float comparison.
                for (float x = border + margin; x <= xOffset - border - margin / 2; x += margin)
                {
                    var topStar = new ImageFrame()
                    {
                        ID = "BorderStar" + starIndex++,
                        Image = "2191_stellaPalloncini",
                    };
                    topStar.AdjustSizeByImage();
                    topStar.Move(x - topStar.HalfSize.Width, starSize - topStar.HalfSize.Height);
                    UI.Controls.Add(topStar);
                    _levelSpecificDecorations.Add(topStar);
                }
            }

            base.LoadControls();
        }

        public override void Prepare()
        {
            // For ks 0, three bubble emitters are spawned in the back layer at heights measured up
            // from the bottom of the reference height, and the background track starts. For ks 1,
            // nothing is added here.
            switch (ks)
            {
                case 0:
                    Particles.Spawn(
                        "Bubbles0",
                        "Bubble3",
                        new Vector2(200, GameUI.ReferenceHeight - 150),
                        Vector2.Zero,
                        0,
                        0.9f,
                        ParticlePosition.Back);
                    Particles.Spawn(
                        "Bubbles1",
                        "Bubble3",
                        new Vector2(800, GameUI.ReferenceHeight - 100),
                        Vector2.Zero,
                        0,
                        0.9f,
                        ParticlePosition.Back);
                    Particles.Spawn(
                        "Bubbles2",
                        "Bubble2",
                        new Vector2(400, GameUI.ReferenceHeight - 300),
                        Vector2.Zero,
                        0,
                        0.9f,
                        ParticlePosition.Back);

                    Audio.Play("background", "201_backgroundMare");
                    break;
                case 1:
                    break;
            }

            base.Prepare();
        }

        public override void Active()
        {
            // Starts the same background track as Prepare each time the stage becomes active with
            // ks 0.
            if (ks == 0)
                Audio.Play("background", "201_backgroundMare");

            base.Active();
        }

        public override void Update(GameTime gameTime)
        {
            if (ks == 1)
            {
                // Pulse and rotation are applied on every update. The list exists only when ks is
                // 1, which is exactly the condition of this guard.
                foreach (var s in _levelSpecificDecorations)
                {
                    s.AnimatePulse(0.5f, 1.5f, 500.0f);
                    s.AnimateRotate(7700);
                }
            }

            base.Update(gameTime);
        }

        protected override void SetLevel(int levelIndex)
        {
            // Each case assigns the level's art, catcher geometry, sounds, end destinations and
            // scoreboard data before base.SetLevel runs. Any other index leaves the constructor
            // defaults untouched.
            switch (levelIndex)
            {
                case 0:

                    BackgroundImage = "Chapters/CompilationA/Backgrounds/back_bonus3";
                    _scoreBoardBackground = "back_bonus3scoreboard";

                    _catcherImage = "bonus3_catcher";
                    _catcherEyeImage = "bonus_eye";
                    _catcherEyeDistanceFromCenter = 20;
                    _catcherBodyImage = "bonus3_body";
                    _bonusImages = new string[]
                    {
                        "bonus3_element0",
                        "bonus3_element1",
                        "bonus3_element2"
                    };

                    // Offsets are written as coordinate differences. For example, the first eye is
                    // (660 - 476, 576 - 461) = (184, 115).
                    _catcherEye0Offset = new Vector2(660 - 476, 576 - 461);
                    _catcherEye1Offset = new Vector2(553 - 476, 576 - 461);

                    // Evaluates to (265, 50), with a 220 by 120 catch rectangle, which is much
                    // larger than the constructor default of 128 by 32 at (0, 72).
                    _catcherAreaOffset = new Vector2(1175-982 + 72, 50);
                    _catcherAreaRectangle = new RectangleF(0, 0, 220, 120);

                    _catcherOffset = new Vector2(1380 - 1152, 489 - 560);

                    _catcherEyeScale = 1;

                    _popupSound = "211_naveAffonda";
                    _victorySound = "bonus_vittoria_polpo";

                    // Level 0 has four destination rectangles while level 1 has one. The first
                    // here evaluates to (40, -160, 300, 120).
                    _endBonusItemDestination = new RectangleF[]
                    {
                        new RectangleF(1192 - 1152, 400 - 560, 300, 120),
                        new RectangleF(1192 - 1152, 520 - 560, 360, 60),
                        new RectangleF(1222 - 1152, 580 - 560, 350, 60),
                        new RectangleF(1272 - 1152, 640 - 560, 100, 15)
                    };

                    _scoreImage0 = "bonus_iconOctopus";

                    _scoreBoardStarsPositions = new Vector2[]
                    {
                        new Vector2(847-770f, 484-620),
                        new Vector2(915-770f, 492-620),
                        new Vector2(1025-770f, 519-620),
                        new Vector2(1053-770f, 468-620)
                    };

                    break;

                case 1:

                    BackgroundImage = "Chapters/CompilationA/Backgrounds/back_bonus4";
                    _scoreBoardBackground = "back_bonus4scoreboard";

                    _catcherImage = "bonus4_catcher";
                    _catcherEyeImage = "bonus_eye";
                    _catcherBodyImage = "bonus4_body";
                    _catcherEyeDistanceFromCenter = 8;
                    _catcherEyeScale = .5f;
                    _bonusImages = new string[]
                    {
                        "bonus4_element0",
                        "bonus4_element1",
                        "bonus4_element2",
                        "bonus4_element3"
                    };

                    _catcherEye0Offset = new Vector2(672 - 530, 566 - 461);
                    _catcherEye1Offset = new Vector2(712 - 530, 544 - 461);

                    // Evaluates to (265, 160). The catch area for this level is a thin 200 by 20
                    // strip.
                    _catcherAreaOffset = new Vector2(1210 - 980 + 35, 195 - 120 + 85);
                    _catcherAreaRectangle = new RectangleF(0, 0, 200, 20);

                    _catcherOffset = new Vector2(1395 - 1152, 703 - 560);

                    _colors = new Color[]
                    { 
                        Color.White
                    };

                    _popupSound = "213_suonoPersonaggio";
                    _victorySound = "bonus_vittoria_topo";

                    _scoreBoardItemsScale = .75f;

                    _endBonusItemDestination = new RectangleF[]
                    {
                        new RectangleF(1147 - 1152, 335 - 560, 355, 365)
                    };

                    _scoreImage0 = "bonus_iconMouse";

                    _scoreBoardStarsPositions = new Vector2[]
                    {
                        new Vector2(316-770f, 553-620),
                        new Vector2(722-770f, 466-620),
                        new Vector2(692-770f, 564-620),
                        new Vector2(752-770f, 904-620),
                        new Vector2(389-770f, 672-620)
                    };

                    break;
            }

            base.SetLevel(levelIndex);
        }

        protected override void PlaceCollectedItems()
        {
            // Each item's position is the average of two uniform random points in area. It
            // therefore stays inside x -300..-40 and y 30..270 but clusters toward the middle,
            // with a triangular spread on each axis.
            if (ks == 0)
            {
                var area = new RectangleF(-300, 30, 260, 240);

                foreach (var it in _collectedItems)
                {
                    Vector2 p = Vector2.Zero;

                    p += Randomizer.PointInRectangle(area) / 2;
                    p += Randomizer.PointInRectangle(area) / 2;

                    this.AnchorControl(it, p.X, p.Y);
                }
            }
            else if (ks == 1)
            {
                // The border stars are removed from the UI, but the list itself is kept, so Update
                // still animates them.
                _levelSpecificDecorations.ForEach(s => UI.Controls.Remove(s));

                int n = 0;
                int r = 0;
                int maxCount = 6; 
                float h = 50;
                Vector2 offset = new Vector2(-340, 205);

                // Items fill rows of 6, 5, 4 and so on from left to right. Each new row shifts
                // right by h / 2 and up by h·√3/2 ≈ 43.3, so rows nest like stacked circles.
                // Example: the seventh item has n 0 and r 1, giving x = -340 + 25 = -315 and y =
                // 205 - 43.3 ≈ 161.7.
                foreach (var it in _collectedItems)
                {
                    // nth^-1(x) = n * h / 2 + i * h
                    // nth^r(y) = (-n) * h * sqrt(3) / 2
                    float x = offset.X + (r * h) / 2 + n * h;
                    float y = offset.Y - (r * h * ((float)Math.Sqrt(3))) / 2;

                    this.AnchorControl(it, x, y);

                    n++;
                    // Closing a row decrements maxCount, so each row holds one item fewer than the
                    // row before it.
                    if (n >= maxCount)
                    {
                        n = 0;
                        r++;
                        maxCount--;
                    }
                }
            }
        }
    }

    public class StageI01Z1 : RootStageI0Z1
    {
        public StageI01Z1(GameDirector director)
            : base(director)
        {
            
        }
    }
}
