/*
 * Word-search stages. RootStageW011 adds a bobbing row of 11 decorative letter frames and a square
 * grid of marker frames behind the letters. It reads the word list and letter matrix from the
 * current localization context, and fades a word's button once that word is found. Each StageW011x
 * class only sets the music, its own localization context and one of three styles before
 * base.Initialize. LoadControls creates the frames that LayoutControls later gives images and
 * positions, so it has to run first. Update animates the letter row each frame and flashes the
 * flicker blocks while a countdown is positive.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using System.Linq;
using System;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Adds nothing beyond passing the director to RootStage222.
    /// </summary>
    public class RootStageW01 : RootStage222
    {
        #region Constructors

        public RootStageW01(GameDirector director) : base(director) 
        {
        }

        #endregion
    }
    
    public class RootStageW011 : RootStageW01
    {
        /// <summary>
        /// One marker per grid cell, indexed [i, j] the same way as _letterMatrix and
        /// _positionMatrix.
        /// </summary>
        protected ImageFrame[,] _markers;
        protected List<ImageFrame> _frameLetters;
        /// <summary>
        /// Wave phase in radians. It advances 2 per second, and 12 per second while the flicker
        /// runs.
        /// </summary>
        protected float _frameLettersTT;
        /// <summary>
        /// Spacing between neighbouring letter frames, set to 50 in LayoutControls.
        /// </summary>
        protected float _frameLettersPan;
        /// <summary>
        /// Phase step between neighbouring letters: 0.5 by default and 1.5 under style 1.
        /// </summary>
        protected float _frameLettersPeriod;

        protected List<Button> _wordFlickerBlocks;
        /// <summary>
        /// The flicker runs only while this is positive. Update lowers it every frame, so
        /// afterwards it just keeps going negative.
        /// </summary>
        protected float _wordFlickerCountdown;
        protected float _wordFlickerDuration;

        public RootStageW011(GameDirector director) : base(director) 
        {
            // _count is read here, so the base constructor, which C# runs first, must already have
            // set it.
            _markers = new ImageFrame[_count, _count];
            _frameLetters = new List<ImageFrame>();

            _scaleWord = 0.8f;
            _wordImg = "201_contenitoreColorato";
            _wordFlickerDuration = 2f;
            _glowImg = "circle";

            _frameLettersPeriod = 0.5f;
        }

        public override void Update(GameTime gameTime)
        {
            double tt = gameTime.TotalGameTime.TotalSeconds;
            float dt, pi;

            dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The countdown is decremented even when it is not running; only the > 0 test below
            // matters.
            _wordFlickerCountdown -= dt;

            pi = (float)Math.PI;
            _frameLettersTT += dt * 2f;

            if (_wordFlickerCountdown > 0)
            {
                // Adds to the base 2 per second, so the letters wave six times faster during a
                // flicker.
                _frameLettersTT += dt * 10f;
                // lerp = (cos(countdown / duration · 15π) + 1) / 2. Over a 2-second flicker the
                // argument falls from 15π to 0, giving 7.5 cycles. At 2 s, cos(15π) = −1, so the
                // colour is _glowColor; at 0 s it is _glowSelectedColor.
                float lerp = ((float)Math.Cos(_wordFlickerCountdown / _wordFlickerDuration * (pi * 3f) * 5f) + 1f) / 2f;

                // _wordFlickerBlocks must be non-null whenever the countdown is positive, or this
                // loop throws.
                foreach (var item in _wordFlickerBlocks)
                    item.ImageColor = Color.Lerp(_glowColor, _glowSelectedColor, lerp);
            }

            for (int i = 0; i < _frameLetters.Count; ++i)
            {
                var item = _frameLetters[i];
                // Each frame bobs ±20 around −370, offset by i·period so the wave travels along
                // the row. Count/−2 truncates to −5 for 11 frames, so with a spacing of 50 the
                // spread runs from −250 to +250.
                AnchorControl(item, -370 + 20f * (float)Math.Sin(_frameLettersTT + i * _frameLettersPeriod), _frameLettersPan * (_frameLetters.Count / -2 + i));
            }

            base.Update(gameTime);
        }

        #region Protected Methods

        public override void LoadControls()
        {
            // LayoutControls indexes _frameLetters 0..10 with its own LETTER_COUNT, so both
            // constants must stay equal.
            const int LETTER_COUNT = 11;

            for (int i = 0; i < LETTER_COUNT; ++i)
            {
                var frame = new ImageFrame()
                {
                    ID = i + "Frame"
                };
                _frameLetters.Add(frame);
                UI.Controls.Add(frame);
            }

            for (int i = 0; i < _count; ++i)
                for (int j = 0; j < _count; ++j)
                {
                    var mark = new ImageFrame()
                    {
                        ID = i + "_" + j + "Marker"
                    };
                    _markers[i, j] = mark;
                    UI.Controls.Add(mark);
                }

            // Both resources come from the context set in the stage's Initialize. The matrix is
            // row-major with one comma-separated entry per cell, and only each entry's first
            // character is used. It needs at least _count² non-empty entries, or indexing throws;
            // for example, with _count 5, cell [1, 2] reads entry 7.
            string[] words = Localization.GetResource<string>("222_Words").Split(',');
            string[] matrix = Localization.GetResource<string>("222_Matrix").Split(',');

            foreach (var item in words)
                _wordToFind.Add(item);
            // A fresh matrix replaces any earlier one before it is filled.
            _letterMatrix = new char[_count, _count];

            for(int i = 0; i < _count; ++i)
                for (int j = 0; j < _count; ++j)
                    _letterMatrix[i, j] = matrix[i * _count + j][0];

            base.LoadControls();
        }

        /// <summary>
        /// Sets the background and colour fields, so it must be called before base.Initialize, as
        /// every stage does. Styles 0 to 2 differ only in the background image, and style 1 also
        /// widens the letter phase step. Any other index leaves every field unchanged.
        /// </summary>
        protected void SetStyle(int index)
        {
            switch (index)
            {
                case 0:

                    this.BackgroundImage = "Chapters/Wordsearch01/Backgrounds/back_1";

                    _wordsListTextColor = Color.White;
                    _wordsListBackColor = new Color(50, 55, 255);

                    _glowColor = Color.Yellow * 0.8f;
                    _glowSelectedColor = Color.Orange;
                    // The colour for a cell shared by two words is exactly halfway between normal
                    // glow and selected glow.
                    _glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
                    _selectedLetterColor = new Color(255, 104, 255);
                    _normalLetterColor = Color.Blue;

                    break;

                case 1:

                    this.BackgroundImage = "Chapters/Wordsearch01/Backgrounds/back_2";

                    // The wider phase step makes neighbouring letters bob further out of step.
                    _frameLettersPeriod = 1.5f;

                    _wordsListTextColor = Color.White;
                    _wordsListBackColor = new Color(50, 55, 255);

                    _glowColor = Color.Yellow * 0.8f;
                    _glowSelectedColor = Color.Orange;
                    _glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
                    _selectedLetterColor = new Color(255, 104, 255);
                    _normalLetterColor = Color.Blue;

                    break;

                case 2:

                    this.BackgroundImage = "Chapters/Wordsearch01/Backgrounds/back_3";

                    _wordsListTextColor = Color.White;
                    _wordsListBackColor = new Color(50, 55, 255);

                    _glowColor = Color.Yellow * 0.8f;
                    _glowSelectedColor = Color.Orange;
                    _glowColorIntersect = Color.Lerp(_glowColor, _glowSelectedColor, 0.5f);
                    _selectedLetterColor = new Color(255, 104, 255);
                    _normalLetterColor = Color.Blue;

                    break;

                default:
                    break;
            }
        }

        protected override void LayoutControls()
        {
            const int LETTER_COUNT = 11;

            // 28 letter images. The 11 frames take consecutive names starting at a random offset,
            // wrapping past the end; for example, an offset of 19 gives indices 19–27, then 0 and
            // 1.
            string[] nameList = 
            {
                "201_l1A", "201_l1B", "201_l1D", "201_l1E", 
                "201_l1F", "201_l1I", "201_l1O", "201_l1P", 
                "201_l1U", "201_l1V", "201_l1Z", "201_l2A",
                "201_l2B", "201_l2C", "201_l2D", "201_l2G",
                "201_l2M", "201_l2N", "201_l2O", "201_l2S",
                "201_l3A", "201_l3D", "201_l3I", "201_l3N",
                "201_l3O", "201_l3P", "201_l3V", "201_l3Z"
            };
            int modulo = Randomizer.RandomInt(0, 20);
            
            _frameLettersPan = 50;

            for (int i = 0; i < LETTER_COUNT; ++i)
            {
                var item = _frameLetters[i];
                item.Image = nameList[(modulo + i) % nameList.Length];
                // −LETTER_COUNT / 2 is −5 in integer division, giving the same −250..+250 spread
                // as Update, so the row does not jump on the first update.
                AnchorControl(item, "", 0.9f, 0, -370,
                    _frameLettersPan * (-LETTER_COUNT / 2 + i));
            }

            // Half of MARK_SIZE, 68.5, is the distance between neighbouring cell centres.
            const float MARK_SIZE = 68.5f * 2;
            Vector2 helper = new Vector2(MARK_SIZE / 2);

            for (int i = 0; i < _count; ++i)
             for (int j = 0; j < _count; ++j)
             {
                 // For _count 5: i = 0..4 maps to −137..137. j = 0 gives (5 − 0 − 1 − 2) + 0.5 =
                 // 2.5, or 171.25, and j = 4 gives −102.75. Higher j therefore lowers the second
                 // coordinate, and the grid is shifted half a cell.
                 _positionMatrix[i, j] = new Vector2(i - _count / 2, (_count - j - 1 - _count / 2) + 0.5f) * helper;
             }
            
            for (int i = 0; i < _count; ++i)
                for (int j = 0; j < _count; ++j)
             {
                 _markers[i, j].Image = "ws_contenitoreBianco";
                 _markers[i, j].ImageColor = Color.White;
                 // Each marker sits on the same cell centre that _positionMatrix holds for its
                 // letter.
                 AnchorControl(_markers[i, j], 0.9f, _positionMatrix[i, j].X, _positionMatrix[i,j].Y);
             }

            // Both values are set before base.LayoutControls is called.
            _positionWord = new Vector2(281, 200);
            _stepWord = new Vector2(-135, 51);

            base.LayoutControls();
        }
        protected override void OnWordComplete()
        {
            // Only a word still in the list is handled, and it is removed afterwards, so
            // completing it again does not replay the animation.
            if(_wordToFind.Contains(_currWord))
            {
                int index = 0;
                // There is no break, so the last button whose text matches wins. If none matches,
                // index stays 0.
                for (int i = 0; i < _wordButton.Count; ++i)
                {
                    if (_wordButton[i].Text.Equals(_currWord))
                        index = i;
                }
                Actions.AddAction(new ActionDescriptor
                {
                    Widget = _wordButton[index],
                    Criteria = ActionCriteria.Duration,
                    Effect = ActionEffect.TransparentMovement,
                    Duration = 2f,
                    Delay = 0,
                    BringToFront = false
                });
                _animationWordSound = 1f;

                _wordToFind.Remove(_currWord);
            }

            // The base runs whether or not the word was one still to find.
            base.OnWordComplete();
        }
        #endregion
    }

    /// <summary>
    /// Every stage class below differs only in its context suffix and style index. Most follow the
    /// rotation 0, 1, 2.
    /// </summary>
    public class StageW0111 : RootStageW011
    {
        public StageW0111(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            // This context is where LoadControls reads 222_Words and 222_Matrix for this stage.
            this.Localization.SetContext("WRDSRCH.11");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0112 : RootStageW011
    {
        public StageW0112(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.12");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0113 : RootStageW011
    {
        public StageW0113(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.13");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0114 : RootStageW011
    {
        public StageW0114(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.14");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0115 : RootStageW011
    {
        public StageW0115(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.15");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0116 : RootStageW011
    {
        public StageW0116(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.16");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0117 : RootStageW011
    {
        public StageW0117(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.17");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0118 : RootStageW011
    {
        public StageW0118(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.18");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW0119 : RootStageW011
    {
        public StageW0119(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.19");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011A : RootStageW011
    {
        public StageW011A(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1A");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011B : RootStageW011
    {
        public StageW011B(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1B");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011C : RootStageW011
    {
        public StageW011C(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1C");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011D : RootStageW011
    {
        public StageW011D(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1D");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011E : RootStageW011
    {
        public StageW011E(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1E");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011F : RootStageW011
    {
        public StageW011F(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1F");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011G : RootStageW011
    {
        public StageW011G(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1G");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011H : RootStageW011
    {
        public StageW011H(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1H");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011I : RootStageW011
    {
        public StageW011I(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1I");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011J : RootStageW011
    {
        public StageW011J(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1J");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    /// <summary>
    /// Style 2 directly follows StageW011J's style 0; StageW011L then returns to style 0.
    /// </summary>
    public class StageW011K : RootStageW011
    {
        public StageW011K(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1K");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011L : RootStageW011
    {
        public StageW011L(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1L");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011M : RootStageW011
    {
        public StageW011M(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1M");
            SetStyle(1);

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageW011N : RootStageW011
    {
        public StageW011N(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1N");
            SetStyle(2);

            base.Initialize(controllingPlayer, settings);
        }
    }

    /// <summary>
    /// Uses style 0 with context 1O, like StageW011L.
    /// </summary>
    public class StageW011O : RootStageW011
    {
        public StageW011O(GameDirector director) : base(director) { }
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme_circus";
            this.Localization.SetContext("WRDSRCH.1O");
            SetStyle(0);

            base.Initialize(controllingPlayer, settings);
        }
    }
}
