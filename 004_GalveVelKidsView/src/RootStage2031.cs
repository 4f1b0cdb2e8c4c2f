/*
 * Lays out one row per entry of _sequences. Each letter becomes a picture button, and each digit n
 * opens a question slot: n candidate characters follow, then one more character naming the right
 * candidate. A question slot shows a pulsing '?' marker with its candidates stacked vertically
 * over it. Clicking the matching candidate moves it onto the slot, removes the marker and the
 * other candidates, and counts a match. Update starts a celebration when _currMatches reaches
 * _totalMatches and sets _close two seconds later, which the inherited goal check turns into
 * success. _sequences and _sequencesCount are not filled here and must be set before LoadControls
 * runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Kids;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	public class RootStage2031 : RootStage203
	{
        protected Dictionary<string, XTexture2D> _images;
        protected Label _title;

        protected List<Button> _buttons;
        /// <summary>
        /// Each string encodes one row. For example, "ab2cdc" gives slots a and b plus a question
        /// whose candidates are c and d, with c as the answer.
        /// </summary>
        protected string[] _sequences;
        protected float _backScale;

        protected int _sequencesCount;
        /// <summary>
        /// Counts the question slots in each row; LoadControls recreates it before counting.
        /// </summary>
        protected int[] _sequenceChoices;

        /// <summary>
        /// Multiplies every button's scale in LoadControls, after the slot-count scaling.
        /// </summary>
        protected float _entryRescale;
        protected float _choiceRescale;

        /// <summary>
        /// Latches the end celebration so it is started only once.
        /// </summary>
        protected bool _doEffect;
        /// <summary>
        /// Holds the '?' markers, whose alpha Update pulses every frame.
        /// </summary>
        protected List<GameControl> _choices;

        public RootStage2031(GameDirector director)
			: base(director)
		{
            _choices = new List<GameControl>();

            _backScale = 1f;

            _entryRescale = 0.9f;
            _choiceRescale = 1f;
            _sequences = new string[3];
            _sequenceChoices = new int[3];

            _buttons = new List<Button>();
            _images = new Dictionary<string, XTexture2D>();

            _close = false;
            _doEffect = false;
		}

        // Prepare controls for rendering.
		public override void LoadControls()
		{
            // A fresh array keeps per-row counts from an earlier load from being added to.
            _sequenceChoices = new int[3];

            // Build sequences
            float yOffset = GameUI.ReferenceHeight / (_sequencesCount * 2);
            float areaHeight = GameUI.ReferenceHeight / _sequencesCount;
            // The question column height shrinks as the first row gets longer. Six characters give
            // 0.5 + 3/6 = 1.0 of a row and twelve give 0.75. The same value is also the step
            // between rows.
            areaHeight *= 0.5f + 3f / _sequences[0].Length;
		    for (int i = 0; i < _sequencesCount; i++)
		    {
                // Slots, not characters, set the spacing: a question segment with n candidates
                // uses n + 2 characters but occupies one slot.
                int effSequenceLength = SequenceLength(_sequences[i]);
		        float border = BorderPercentage * GameUI.ReferenceWidth;
		        float itemArea = 50f + border;
		        // The spacing keeps the row symmetric. With width 800, itemArea 60 and 5 slots,
		        // space = (800 - 360) / 5 = 88, so centres fall at 104, 252, 400, 548 and 696.
		        float space = (GameUI.ReferenceWidth - (effSequenceLength + 1f) * itemArea) / effSequenceLength;

                float xOffset = itemArea + space / 2;

                // Fewer slots give bigger buttons: 9 slots give 0.9 and 6 give 1.35. Overlays get
                // an extra factor of 0.8 below 7 slots, 0.9 at 7, and 1.25 from 8.
                float buttonScale = _entryRescale * 9f / effSequenceLength;
                float overlayRescale = effSequenceLength < 7 ? 0.8f : (effSequenceLength < 8 ? 0.9f : 1.25f);
		        for (int j = 0; j < _sequences[i].Length; j++)
		        {
                    char ch = _sequences[i][j];
                    if (char.IsLetter(ch))
                    {
                        Button b = new PushingButton();
                        b.ID = "button_idx" + j + "s" + i;
                        b.Image = GetButtonImage(ch);
                        b.Overlay = GetButtonOverlay(ch);
                        b.OverlayScale = buttonScale * overlayRescale;
                        b.ClickSound = GetButtonSpawnSound(ch);
                        b.AdjustSizeByImage(buttonScale, float.MaxValue, float.MaxValue);
                        b.IsVisible = false;

                        this.CenterControl(b, new Vector2(xOffset, yOffset));

                        this.UI.Controls.Add(b);

                        // Buttons appear by character index, 0.55 s apart after a 1.5 s lead, and
                        // play their spawn sound as they show.
                        this.Actions.AddAction(new ActionDescriptor
                        {
                            Effect = ActionEffect.Custom,
                            Criteria = ActionCriteria.Duration,

                            Duration = 1, Delay = 1.5f + 0.55f * (j + 1),
                            BringToFront = false,
                            Widget = b,
                            WhenBegin = delegate(GameControl c)
                            {
                                c.IsVisible = true;
                                Audio.Play(GetButtonSpawnSound(ch));
                                
                            }
                        });

                    }
                    else
                    {
                        Button b = new PushingButton();
                        b.ID = String.Format("Marker{0}s{1}", j, i);
                        // The marker is a dimmed '?' button; from the next Update on, its
                        // ImageColor is replaced by the pulse.
                        b.Image = GetButtonImage('?');
                        b.ImageColor = Color.Black * 0.25f;
                        b.Text = "?";
                        b.Font = "floraless0";
                        b.FontScale = 1.3f * buttonScale;
                        b.FontColor = Color.White;
                        b.TextOffset = new Vector2(4, 0); 
                        b.AdjustSizeByImage(buttonScale, float.MaxValue, float.MaxValue);
                        b.IsVisible = false;

                        b.ClickSound = GetButtonSpawnSound('?');

                        this.CenterControl(b, new Vector2(xOffset, yOffset));

                        // Adding the marker to _choices enables the pulse and lets the candidates
                        // below read its ID through _choices.Last().
                        _choices.Add(b);
                        this.UI.Controls.Add(b);

                        this.Actions.AddAction(new ActionDescriptor
                        {
                            Effect = ActionEffect.Custom,
                            Criteria = ActionCriteria.Duration,

                            Duration = 1, Delay = 1.5f + 0.55f * (j + 1),
                            BringToFront = false,
                            Widget = b,
                            WhenBegin = delegate(GameControl c)
                            {
                                c.IsVisible = true;
                                // The literal '?' keeps this closure independent of ch, which the
                                // candidate loop below reassigns.
                                Particles.Spawn("Doubt0", GameUI.ToAbsolute(c.Rectangle.Center), 0f);
                                Audio.Play(GetButtonSpawnSound('?'));
                                
                            }
                        });

                        _sequenceChoices[i]++;

                        #region Gift choices

                        // The digit gives the candidate count, and the character after the
                        // candidates names the answer. In "2cdc" the candidates are c and d, and
                        // the answer is c.
                        int questionLength = Convert.ToInt32(ch.ToString());

                        float giftyOffset = 5f;
                        // Candidates share the row height with 5-unit gaps. For areaHeight 200 and
                        // 3 candidates, each gets 60, and their centres sit 35, 100 and 165 below
                        // the top of the row area.
                        float giftitemArea = (areaHeight - (questionLength + 1f) * giftyOffset) / questionLength;
                        float giftSpace = giftyOffset + giftitemArea / 2;

                        char gift = _sequences[i][j + questionLength + 1];

                        Button toggler = null;

                        // Collects the IDs to remove once the question is solved, starting with
                        // the marker. The trailing comma leaves an empty entry that Button_Click
                        // filters out.
                        string pendingItems = b.ID + ",";

                        for (int k = 0; k < questionLength; k++)
                        {
                            ch = _sequences[i][j + k + 1];

                            Button g = new PushingButton();
                            g.ID = "button_idx" + j + "s" + i + "n" + k;
                            
                            g.Click += new EventHandler<EventArgs>(Button_Click);
                            // Every candidate carries the marker's ID in Tag; Button_Click later
                            // overwrites the toggler's Tag with "done".
                            g.Tag = _choices.Last().ID;

                            // The candidate equal to the answer becomes the toggler and stores the
                            // slot centre it will jump to.
                            if (ch == gift)
                            {
                                g.IsToggler = true;
                                g.UserData = new Vector2(xOffset, yOffset);
                                toggler = g;
                            }
                            else
                            {
                                pendingItems += g.ID + ",";
                            }

                            g.Image = GetButtonImage(ch);
                            g.Overlay = GetButtonOverlay(ch);
                            g.OverlayScale = buttonScale * overlayRescale;
                            g.IsEnabled = true;
                            g.IsVisible = false;
                            g.ClickSound = GetButtonSpawnSound(ch);
                            
                            g.AdjustSizeByImage(buttonScale, float.MaxValue, float.MaxValue);

                            this.CenterControl(g, new Vector2(xOffset, yOffset - (areaHeight/2) + giftSpace));

                            giftSpace += giftyOffset + giftitemArea;
                            this.UI.Controls.Add(g);

                            // Candidates appear silently, with the same delay as their marker.
                            this.Actions.AddAction(new ActionDescriptor
                            {
                                Effect = ActionEffect.Custom,
                                Criteria = ActionCriteria.Duration,

                                Duration = 1,
                                Delay = 1.5f + 0.55f * (j + 1),
                                BringToFront = false,
                                Widget = g,
                                WhenBegin = delegate(GameControl c)
                                {
                                    c.IsVisible = true;
                                  
                                }
                            });
                        }

                        // The toggler's ID becomes the comma list of the marker and the
                        // non-matching candidates, which Button_Click splits.
                        toggler.ID = pendingItems;

                        // Skips the candidates and the answer character; together with the loop's
                        // j++, the whole n + 2 segment is consumed.
                        j += questionLength + 1;

                        #endregion Gift choices
                    }

                    // Advances by one slot for each letter or each whole question segment.
                    xOffset += itemArea + space;
		        }

                yOffset += areaHeight;
            }

			base.LoadControls();
		}

        /// <summary>
        /// These virtual hooks map a sequence character, a letter or '?', to image, overlay and
        /// sound names. LoadControls and the spawn delegates call them.
        /// </summary>
        public virtual string GetButtonImage(char ch)
        {
            return string.Empty;
        }

        public virtual string GetButtonOverlay(char ch)
        {
            return string.Empty;
        }

        public virtual string GetButtonSpawnSound(char ch)
        {
            return string.Empty;
        }
		
		// Engine calls this function whenever this view determines to update its working state.
		public override void Update(GameTime gameTime)
		{
            // This countdown in seconds only matters once the celebration has started.
            _nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            
            // The alpha factor 0.33 + (sin(3t) + 1) / 3 swings between 0.33 and about 1.0,
            // completing one cycle every 2π/3 ≈ 2.1 s.
            foreach (GameControl g in _choices)
            g.ImageColor = Color.White * (0.33f + (((float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * 3.0) + 1f) / 3.0f));
			
            // Both counters are 0 until set, so a _totalMatches of 0 would start this on the first
            // frame.
            if (this._currMatches == this._totalMatches && !this._doEffect)
            {
                this._nextEventTime = 2;
                this._doEffect = true;
                
                
                // Two emitters start just outside the right and left edges at height 150, rotated
                // π apart.
                Vector2 center = new Vector2(GameContext.Current.Viewport.Width + 50, 150);
                Vector2 center2 = new Vector2(-50, 150);

                Particles.Spawn("Closure0", "Closure4", center, Vector2.Zero, 0f - MathHelper.Pi);
                Particles.Spawn("Closure1", "Closure4", center2, Vector2.Zero, 0f);

                Audio.Play("204_vittoria");
            }

            // Two seconds after the start above, the emitters are removed, and _close makes
            // CheckGoalStatus return success.
            if (this._doEffect && this._nextEventTime < 0)
            {
                Particles.Remove("Closure0");
                Particles.Remove("Closure1");
                this._close = true;
            }
            base.Update(gameTime);
		}

        private int SequenceLength(string str)
        {
            // Counts slots: a digit n skips itself, its n candidates and the answer. For "ab2cdc",
            // i goes 0, 1, then jumps from 2 to 5, and the loop ends at 6, giving 3.
            int items = 0;

            for (int i = 0; i < str.Length; i++)
            {
                if (char.IsDigit(str[i]))
                {
                    i += Convert.ToInt32(str[i].ToString()) + 1;
                }

                items++;
            }

            return items;
        }

        void Button_Click(object sender, EventArgs e)
        {

            // Every candidate uses this handler, but only the toggler scores.
            Button b = sender as Button;

            if (b.IsToggler)
            {
                // Setting Tag to "done" stops a second click from scoring twice.
                if (b.Tag != "done")
                {
                    b.Tag = "done";
                    // Moves the right candidate onto the question slot's centre stored in
                    // UserData.
                    this.CenterControl(b, (Vector2)b.UserData);

                    // Removes the marker and the non-matching candidates listed in the toggler's
                    // ID.
                    string[] items = b.ID.Split(',');
                    foreach (string s in items.Where((string v) => !string.IsNullOrEmpty(v)))
                    {
                        base.UI.Controls.Remove(base.UI.FindControl(s));
                    }

                    ++_currMatches;
                    Particles.Spawn("Stars2", GameUI.ToAbsolute(b.Rectangle.Center), 0f);
                    Audio.Play("sequenze_giusta");
                }
            }
            else
            {
                // A non-matching candidate stays in place, and only feedback plays.
                Particles.Spawn("Doubt0", GameUI.ToAbsolute(b.Rectangle.Center), 0f);
                Audio.Play("sequenze_sbagliata");
            }
        }

	}
}
