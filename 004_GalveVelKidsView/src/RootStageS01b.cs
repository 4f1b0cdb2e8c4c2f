/*
 * Runs a timed matching game on a 5-by-4 grid of 20 cards. Each cell shows one entry of _images
 * tinted black, and the player drags a single guess image onto the cell holding the same entry
 * before the clock runs out. Update advances a GameState machine whenever the _nextEventTime
 * countdown drops below zero, and SetState does the one-time work on entering a state. Cell i
 * shows _images[i] and _imageToMatch indexes the same array, so the shuffle in ResetMatch decides
 * which cell is correct. The drag handlers record hits in _matchedCells and _elementsMatched,
 * which Guess and EndGuess read, and rounds repeat until _currMatches reaches _totalMatches.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Kids.Logic;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStageS01b : PlayView
    {
        #region Subclasses

        /// <summary>
        /// Begin is the default value, so a new view starts there. NextImage is only passed
        /// through, because entering it switches straight on to Guess.
        /// </summary>
        protected enum GameState
        {
            Begin,
            Start,
            ShowImage,
            ShowImages,
            NextImage,
            Guess,
            EndGuess,
            End
        }

        #endregion

        #region Instance Variables

        protected GameState _gameState;
        /// <summary>
        /// Seconds left before the current state may advance; Update subtracts frame time, and each
        /// state sets a fresh value on entry.
        /// </summary>
        protected float _nextEventTime;
        /// <summary>
        /// Seconds spent in the current state, reset by SetState and used for the fades and pulses.
        /// </summary>
        protected float _stateAge;
        /// <summary>
        /// Length of the Guess phase in seconds, and also the time the clock hand takes for one
        /// full turn.
        /// </summary>
        protected float _clockDuration;
        /// <summary>
        /// Index of the image now offered; it points into _images, _cells and _matchedCells alike.
        /// </summary>
        protected Int32 _imageToMatch;
        /// <summary>
        /// One flag per grid cell, true once that cell has been matched in the current round.
        /// </summary>
        protected Boolean[] _matchedCells;
        protected Boolean _dragging;
        protected Label _correctMatches;

        protected String[] _images;
        protected Single _scale;
        protected Single _elementsRescale;

        protected List<ButtonFrame> _cells;
        protected ImageFrame _blackRectangle;
        protected ImageFrame[] _stars;
        protected ButtonFrame _guessImage;
        protected ButtonFrame _guessImageFrame;
        protected Vector2 _guessImageAnchor;

        protected String _backCardName;
        protected String _faceCardName;

        protected ImageFrame _clockFrame;
        protected ImageFrame _clockBody;
        protected ImageFrame _clockHand;
        protected Vector2 _clockAnchor;

        /// <summary>
        /// Hits made this round. Guess ends early when this reaches _elementToMatch, which the
        /// constructor sets to 10, half the grid.
        /// </summary>
        protected int _elementsMatched;
        protected int _elementToMatch;

        /// <summary>
        /// _currMatches counts rounds begun and rises on each entry to Start; after EndGuess the
        /// game ends once it equals _totalMatches.
        /// </summary>
        protected Int32 _totalMatches;
        protected Int32 _currMatches;

        #endregion

        #region Constructors

        public RootStageS01b(GameDirector director)
            : base(director)
        {
            this._elementsRescale = 1;
            this._scale = 0.7f;

            this._backCardName = "stickers_cartaCoperta";
            this._faceCardName = "stickers_cartaScoperta";

            // Six stars and twenty cells, the sizes that the layout and the loops below rely on.
            this._stars = new ImageFrame[6];
            this._cells = new List<ButtonFrame>();

            this._matchedCells = new Boolean[20];
            for (var i = 0; i < 20; i++)
                this._matchedCells[i] = false;

            this._nextEventTime = 0;
            this._clockDuration = 45;

            this._currMatches = 0;
            this._totalMatches = 3;

            this._elementToMatch = 10;
            this._elementsMatched = 0;
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            this._blackRectangle = new ImageFrame()
            {
                ID = "BlackRectangle",
            };
            this.UI.Controls.Add(this._blackRectangle);

            this._clockFrame = new ImageFrame()
            {
                ID = "ClockFrame",
            };
            this.UI.Controls.Add(this._clockFrame);

            this._clockBody = new ImageFrame()
            {
                ID = "ClockBody",
            };
            this.UI.Controls.Add(this._clockBody);

            this._clockHand = new ImageFrame()
            {
                ID = "ClockHand"
            };
            this.UI.Controls.Add(this._clockHand);

            for (var i = 0; i < 20; i++)
            {
                var card = new ButtonFrame()
                {
                    ID = i + "Cell",
                    IsEnabled = false
                };
                this._cells.Add(card);
                this.UI.Controls.Add(card);
            }

            for (var i = 0; i < 6; i++)
            {
                var startImage = new ImageFrame()
                {
                    ID = "star" + (i + 1)
                };
                this._stars[i] = startImage;
                this.UI.Controls.Add(startImage);
            }

            this._guessImageFrame = new ButtonFrame()
            {
                ID = "GuessImageFrame"
            };
            this.UI.Controls.Add(this._guessImageFrame);

            // The drag-begin handler accepts only the control with this ID, so the two must stay
            // in step.
            this._guessImage = new ButtonFrame()
            {
                ID = "GuessImage"
            };
            this.UI.Controls.Add(this._guessImage);

            // Hidden until EndGuess fills it with the round's hit count.
            this._correctMatches = new Label()
            {
                ID = "CorrectMatches",
                IsVisible = false,
                FontScale = 1.8f,
                FontColor = Color.Black,
            };
            this.UI.Controls.Add(this._correctMatches);

            this.MouseDragBegin += RootStageS01b_MouseDragBegin;
            this.MouseDragEnd += RootStageS01b_MouseDragEnd;
            this.ControlRestored += RootStageS01b_ControlRestored;

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            Single elapsedTime = (Single)gameTime.ElapsedGameTime.TotalSeconds;
            Single totalTime = (Single)gameTime.TotalGameTime.TotalSeconds;

            // Both timers advance before the switch. hasToUpdate turns true once the countdown
            // passes zero, so a 3-second countdown fires on the first frame after 3 s.
            this._nextEventTime -= elapsedTime;
            this._stateAge += elapsedTime;
            Boolean hasToUpdate = this._nextEventTime < 0;

            switch (this._gameState)
            {
                // _nextEventTime starts at 0, so the first frame with elapsed time moves on to
                // Start.
                case GameState.Begin:
                    if (hasToUpdate)
                        this.SetState(GameState.Start);
                    break;
                case GameState.Start:
                    // During Start each cell's overlay fades in over the first second. Its scale
                    // swings between 1.0 and 1.2, because sin(age*10)/10 ranges ±0.1 around 1.1.
                    BoardAction(b =>
                    {
                        b.OverlayColor = Color.White * Math.Min(this._stateAge, 1f);
                        b.OverlayScale = (Single)Math.Sin(this._stateAge * 10) / 10f + 1.1f;
                    });

                    if (hasToUpdate)
                        this.SetState(GameState.ShowImage);
                    break;
                case GameState.ShowImage:
                    if (hasToUpdate)
                        this.SetState(GameState.ShowImages);
                    break;
                // ShowImages lasts a single frame; the Guess phase then runs for _clockDuration
                // seconds, for example 40 in RootStageI01g.
                case GameState.ShowImages:
                    this._nextEventTime = this._clockDuration;
                    this.SetState(GameState.Guess);
                    break;
                case GameState.Guess:
                    Audio.Play("tickOrologio", "201_clickOrologio");

                    // Turns the hand by 2π/_clockDuration radians per second. With 40 s that is
                    // about 0.157 rad/s, so the hand completes one full turn just as time runs
                    // out.
                    this._clockHand.Angle += elapsedTime * (MathHelper.TwoPi / this._clockDuration);
                    // Keeps the sparks 70 units from the hand's center, in the direction of the
                    // hand's angle minus a quarter turn.
                    Particles.Move("ClockSparks", GameUI.ToAbsolute(this._clockHand.Rectangle.Center + MathCommon.GetDirectionFromAngle(this._clockHand.Angle - MathHelper.PiOver2) * 70));
                    foreach (var s in this._stars)
                        s.Angle += elapsedTime;

                    // Ends the round on timeout, or as soon as the required number of hits is
                    // reached.
                    if (hasToUpdate || this._elementsMatched == this._elementToMatch)
                    {
                        this.SetState(GameState.EndGuess);
                    }
                    break;
                case GameState.EndGuess:
                    // Matched cells keep their white overlay until 0.7 s into EndGuess and then
                    // fade out over the next second. Unmatched cells fade from black to nothing
                    // over the first second.
                    for (int i = 0; i < 20; i++)
                    {
                        if (this._matchedCells[i])
                            this._cells[i].OverlayColor = Color.White * (1f - Math.Min((this._stateAge - 0.7f), 1f));
                        else
                            this._cells[i].OverlayColor = Color.Black * (1f - Math.Min(this._stateAge, 1f));
                    }
                    this._guessImage.Image = "";

                    if (hasToUpdate)
                    {
                        // With _totalMatches 3, Start raises _currMatches to 1, 2 and 3, and only
                        // the third EndGuess goes to End. A lost round advances the same way as a
                        // won one.
                        if (this._currMatches == this._totalMatches)
                            this.SetState(GameState.End);
                        else
                            this.SetState(GameState.Start);
                    }

                    // Pulses the label scale between 0.9 and 1.7, because 1 + sin ranges from 0 to
                    // 2.
                    this._correctMatches.FontScale = 0.9f + (1 + (Single)Math.Sin(totalTime * 5)) * 0.4f;
                    this.AnchorControl(this._correctMatches, 346, 79);
                    break;
                default:
                    break;
            }

            base.Update(gameTime);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The same-state check keeps entry work from repeating. Moves through NextImage still
        /// work, because Guess is left and then re-entered.
        /// </summary>
        protected virtual void SetState(GameState gameState)
        {
            if (this._gameState == gameState)
                return;

            this._stateAge = 0;
            this._gameState = gameState;

            switch (this._gameState)
            {
                // Start resets the round: the hit count and hand angle go to zero, and every cell
                // gets the back card with a transparent question overlay that Update then fades
                // in.
                case GameState.Start:
                    this._correctMatches.IsVisible = false;
                    this._nextEventTime = 3f;
                    this._elementsMatched = 0;
                    this._currMatches++;
                    this._clockHand.Angle = 0;

                    for (int i = 0; i < 20; i++)
                    {
                        var cell = this._cells[i];
                        cell.Image = this._backCardName;
                        cell.Overlay = "stickers_puntoDomanda";
                        cell.OverlayColor = Color.Transparent;
                        cell.OverlayScale = 1.1f;
                    }

                    this._guessImage.BringToFront();
                    break;
                // Picks the first image of the round; 0.2 s later ShowImages reveals the board.
                case GameState.ShowImage:
                    this._nextEventTime = 0.2f;

                    this.SetNewImage();

                    Particles.Spawn("ClockSparks", "Sparks2", Vector2.Zero);
                    Particles.Spawn("ShowImage", "Petard", GameUI.ToAbsolute(this._guessImage.Rectangle.Center));
                    break;
                // Each cell gets the face card, with its own entry from _images as a black-tinted
                // overlay.
                case GameState.ShowImages:
                    for (int i = 0; i < 20; i++)
                    {
                        var cell = this._cells[i];
                        cell.Image = this._faceCardName;
                        cell.Overlay = this._images[i];
                        cell.OverlayColor = Color.Black;
                        Particles.Spawn("Clouds0", GameUI.ToAbsolute(this._cells[i].Rectangle.Center));
                    }
                    Audio.Play("201_esconoImmagini");

                    this._nextEventTime = this._clockDuration;
                    break;
                // _nextEventTime is left alone here, so the clock keeps running across images.
                // SetNewImage needs the just-matched flag to be set already, or it could offer the
                // same image again.
                case GameState.NextImage:
                    this.SetNewImage();
                    this.SetState(GameState.Guess);
                    break;
                // The victory sound plays only when every required hit was made; a timeout plays
                // the other sound.
                case GameState.EndGuess:
                    Audio.Stop("tickOrologio");
                    this._nextEventTime = 3f;
                    if (this._elementsMatched == this._elementToMatch)
                    {
                        Audio.Play("201_vittoria");
                    }
                    else
                    {
                        Audio.Play("201_sconfitta");
                    }

                    Particles.Remove("ClockSparks");

                    this.BoardAction(b =>
                    {
                        b.Image = this._backCardName;
                    });
                    this.UndoDragDrop();
                    this._guessImage.OverlayColor = Color.Transparent;

                    // The label counts the flags before ResetMatch clears them below, so this
                    // order must hold.
                    this._correctMatches.Text = String.Format("{0}", this._matchedCells.Count(e => e));
                    this._correctMatches.IsVisible = true;
                    this.AnchorControl(this._correctMatches, 346, 79);
                    Particles.Spawn("StarsGoldSmall", GameUI.ToAbsolute(this._correctMatches.Rectangle.Center));
                    Particles.Spawn("StarsGoldSmall", GameUI.ToAbsolute(this._correctMatches.Rectangle.Center));

                    // Clears the flags and reshuffles _images so the next Start has a new
                    // arrangement.
                    this.ResetMatch();
                    break;
                case GameState.End:
                    Audio.Play("211_giusto");
                    // Ten particles at random points, each at most 150 units short of the viewport
                    // height.
                    for (int i = 0; i < 10; i++)
                    {
                        var startPositionProb1 = Randomizer.RandomFloat(0f, GalveVel.Core.GameContext.Current.Viewport.Width);
                        var startPositionProb2 = Randomizer.RandomFloat(0f, GalveVel.Core.GameContext.Current.Viewport.Height - 150);
                        Particles.Spawn("MetalBox", new Vector2(startPositionProb1, startPositionProb2));
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Places the cells on a 5-by-4 grid. Column i % 5 steps by 135 from -351 and row i / 5
        /// steps by 136 from -209, so cell 7 sits at (-81, -73).
        /// </summary>
        protected override void LayoutControls()
        {
            this._guessImageAnchor = new Vector2(345, 80);
            this._clockAnchor = new Vector2(345, -80);

            this.AnchorControl(this._guessImageFrame, "", this._scale * 1.3f, 0f, this._guessImageAnchor.X, this._guessImageAnchor.Y, "circle2", true, null);
            this.AnchorControl(this._blackRectangle, "", this._scale * 1.4f, 0f, this._guessImageAnchor.X, 0f, "blackRectangle", true, null).ImageColor = Color.Black;

            this.AnchorControl(this._clockFrame, "", this._scale * 1.35f, 0f, this._clockAnchor.X, this._clockAnchor.Y, "circle", true, null).ImageColor = Color.DarkOrange;
            this.AnchorControl(this._clockBody, "", this._scale * 1.1f, 0f, this._clockAnchor.X, this._clockAnchor.Y, "stickers_orologioCorpo", true, null);
            this.AnchorControl(this._clockHand, "", this._scale * 1f, 0f, this._clockAnchor.X, this._clockAnchor.Y, "stickers_lancetta", true, null);

            // LAYOUT CARDS
            for (int i = 0; i < 20; i++)
            {
                this.AnchorControl(
                    this._cells[i],
                   i.ToString(),
                   this._scale * this._elementsRescale,
                   0f,
                   -351 + 135 * (i % 5),
                   -209 + 136 * (i / 5),
                   this._backCardName,
                   true,
                   null);
            }

            // LAYOUT STAR
            var colors = new Color[] { Color.Aqua, Color.Purple, Color.Pink, Color.Green, Color.Yellow, Color.Blue };
            var starsAnchor = new Vector2[]
            {
                new Vector2(295, - 145),
                new Vector2(398, - 145),
                new Vector2(285,0),
                new Vector2(408,0),
                new Vector2(295,150),
                new Vector2(398,150)
            };
            // Star i gets colors[i] and starsAnchor[i]; both arrays hold six entries to match
            // _stars.
            for (int i = 0; i < 6; i++)
            {
                this.AnchorControl(this._stars[i], "", this._scale, 0f, starsAnchor[i].X, starsAnchor[i].Y, "stickers_stellina", true, null).ImageColor = colors[i];
            }

            // Shuffles _images before the first round, so _images must already be set when layout
            // runs.
            this.ResetMatch();

            base.LayoutControls();
        }

        /// <summary>
        /// Only End reports success. EndGuess always leads to Start or End, so the stage finishes
        /// as succeeded after _totalMatches rounds, whether they were won or lost.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
        {
            if (this._gameState == GameState.End)
                return GoalStatus.YouSucceeded;
            return GoalStatus.ContinuePlaying;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Applies the action to every cell, in _cells order.
        /// </summary>
        private void BoardAction(Action<ButtonFrame> action)
        {
            for (int i = 0; i < this._cells.Count; i++)
            {
                action(this._cells[i]);
            }
        }

        private void ResetMatch()
        {
            for (int i = 0; i < 20; i++)
                this._matchedCells[i] = false;

            this._images = this._images.Shuffle().ToArray();
        }

        /// <summary>
        /// Draws random indexes until it finds an unmatched cell. With _elementToMatch at 10, at
        /// most 10 of the 20 flags are set whenever a new image is needed, so an unmatched cell is
        /// always available.
        /// </summary>
        private void SetNewImage()
        {
            this._imageToMatch = Randomizer.RandomInt(0, 19);
            while (this._matchedCells[this._imageToMatch])
            {
                this._imageToMatch = Randomizer.RandomInt(0, 19);
            }

            // Cleared first; AnchorControl then places the guess image with the chosen entry.
            this._guessImage.Image = "";
            this.AnchorControl(this._guessImage, "", this._scale, 0f, this._guessImageAnchor.X, this._guessImageAnchor.Y, this._images[this._imageToMatch], true, null);
        }

        private void RootStageS01b_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            // Drags are accepted only during Guess and only for the guess image; in other cases
            // the handler returns without touching e.Cancel.
            if (this._gameState != GameState.Guess || e.Control.ID != "GuessImage")
            {
                return;
            }
            this._guessImage.OverlayColor = Color.White;

            Audio.Play("201_prendoOggetto");
            e.Cancel = false;
            this._dragging = true;
        }

        private void RootStageS01b_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // The target is the cell whose Tag equals the offered index as text. A drop counts as
            // a hit when the two centers are less than 70 units apart.
            var targetControl = this._cells.FirstOrDefault(b => b.Tag == this._imageToMatch.ToString());
            this._dragging = false;

            if (targetControl != null)
            {
                var rect = targetControl.Rectangle;
                var dist = (rect.Center - e.Control.Rectangle.Center).Length();

                if (dist < 70)
                {
                    this._guessImage.OverlayColor = Color.Transparent;
                    // The flag is set before SetState(NextImage) so that SetNewImage cannot offer
                    // this image again. The hit count rises afterwards, and Guess checks it on the
                    // next Update.
                    this._matchedCells[this._imageToMatch] = true;
                    targetControl.OverlayColor = Color.White;
                    this.SetState(GameState.NextImage);
                    this.CancelDragDrop();
                    this._elementsMatched++;
                    Audio.Play("201_oggettoGiusto");
                    Particles.Spawn("StarsRed", GameUI.ToAbsolute(targetControl.Rectangle.Center));
                }
                else
                {
                    Audio.Play("201_oggettoSbagliato");
                    Particles.Spawn("Doubt0", GameUI.ToAbsolute(e.Control.Rectangle.Center));
                }
            }

            // Every drop, hit or miss, ends with e.Cancel set to true and the Reposition action.
            e.Cancel = true;
            e.Action = MouseDropAction.Reposition;
        }

        void RootStageS01b_ControlRestored(object sender, MouseDragEventArgs e)
        {
            // Clears the highlight that the drag-begin handler applied.
            this._guessImage.OverlayColor = Color.Transparent;
        }

        #endregion
    }
}
