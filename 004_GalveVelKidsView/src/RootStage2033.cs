using System;
using System.Collections.Generic;
using GalveVel.Core.Localization;
using GalveVel.Core.UI;

using GalveVel.Core.Helpers;
using GalveVel.Core.Render;

using GalveVel.Core.View;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace GalveVel.Kids.View
{
    /// <summary>
    /// Shared logic for the four-picture sequence levels: controls are created, laid out by the
    /// subclass, fade in one by one, then accept drag-and-drop onto the slots.
    /// </summary>
    public class RootStage2033 :
        RootStage203
    {
        protected Label _title;

        protected List<ButtonFrame> _shuffled;
        protected List<ButtonFrame> _ordered;
        protected Single[] _PosX;
        protected Single[] _PosY;

        public RootStage2033(GameDirector director)
            : base(director)
        {
            // Four matches close the level; it must equal the number of slots the subclass
            // anchors.
            _totalMatches = 4;
            _shuffled = new List<ButtonFrame>();
            _ordered = new List<ButtonFrame>();
            _PosX = new float[] { -307, -101, 105, 310 };
            _PosY = new float[] { -152, 158 };
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }



        public override void LoadControls()
        {
            // Stages index _shuffled[0..3] and _ordered[0..3], so both lists need exactly four
            // entries before LayoutControls runs.
            for (Int32 i = 0; i < 4; i++)
            {
                _shuffled.Add(new ButtonFrame()
                {
                    ID = i + "shuffledImage",

                });
                this.UI.Controls.Add(_shuffled[i]);
            }



            for (Int32 i = 0; i < 4; i++)
            {
                _ordered.Add(new ButtonFrame()
                {
                    ID = i + "orderedImage",
                    IsVisible = false,

                });
                this.UI.Controls.Add(_ordered[i]);
            }
            
            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            // Countdown used by ShowImg; it keeps decreasing in other states but is only read
            // there.
            _nextEventTime -= (Single)gameTime.ElapsedGameTime.TotalSeconds;

            switch (_gameState)
            {
                case GameState.ShowImg:
                    // Play starts once every fade-in has finished plus a short pause.
                    if (_nextEventTime < 0)
                        SetState(GameState.Play);
                    break;
                case GameState.Play:
                    break;
            }

            base.Update(gameTime);
        }

        private void SetState(GameState gameState)
        {
            this._gameState = gameState;

            switch (gameState)
            {
                case GameState.ShowImg:
                    {
                        #region Show Img
                        Single time = 0;

                        // Fade-ins are staggered 0.2 s apart, each lasting 0.3 s. For four
                        // pictures the last starts at 0.6 s, so Play begins at 0.8 + 0.5 = 1.3 s.
                        foreach (ButtonFrame ele in _shuffled)
                        {
                            ele.IsVisible = true;
                            ele.Trasparency = 0f;

                            this.Actions.AddAction(new ActionDescriptor()
                            {
                                Widget = ele,
                                Criteria = ActionCriteria.EaseIn,
                                Effect = ActionEffect.ChangeTrasparency,
                                Duration = .3f,
                                Delay = time,
                                WhenBegin = (me) =>
                                {
                                    PopUpItem(me);
                                },
                                BringToFront = false,
                            });

                            time += .2f;
                        }
                        // time is already one step past the last delay here, so the wait covers
                        // the final fade.
                        _nextEventTime = time + .5f;
                        #endregion
                    }
                    break;

                case GameState.Play:
                    {
                        #region Play
                        // Handlers are attached on each entry into Play; entering Play twice would
                        // add them twice.
                        this.MouseDragBegin += new EventHandler<MouseDragEventArgs>(RootStage233_MouseDragBegin);
                        this.MouseDragEnd += new EventHandler<MouseDragEventArgs>(RootStage233_MouseDragEnd);

                        #endregion
                    }
                    break;
            }
        }

        private void PopUpItem(GameControl me)
        {
            Audio.Play("203_popUpOggetti1");
            Particles.Spawn("PopUp", "Sparks0", GameUI.ToAbsolute(me.Rectangle.Center), Vector2.Zero, 0f, .1f, ParticlePosition.Center);
        }

        /// <summary>
        /// Runs after the subclass has anchored the controls, so it swaps their positions rather
        /// than list entries; the list order and tags stay paired.
        /// </summary>
        protected override void LayoutControls()
        {
            #region Shuffle Area
            for (int i = 0; i < 10; i++)
            {
                // Indices are hard-coded for four pictures.
                int index = Randomizer.RandomInt(0, 3);
                int count = Randomizer.RandomInt(0, 3);
                Vector2 vecbuff;
                vecbuff = _shuffled[index].Rectangle.Location;

                _shuffled[index].Move(_shuffled[count].Rectangle.Location);
                _shuffled[count].Move(vecbuff);
            }
            #endregion

            base.LayoutControls();

            // Fade-in starts only after layout so the pictures appear in their final places.
            SetState(GameState.ShowImg);
        }

        /// <summary>
        /// Hides the dragged picture and shows its image inside the slot, which is positioned on
        /// the lower row at the column given by its tag.
        /// </summary>
        protected void ElementMatched(ButtonFrame source, ButtonFrame dest)
        {
            source.IsVisible = false;
            source.IsEnabled = false;
            dest.Image  = source.Image;
            dest.Width  = source.Width;
            dest.Height = source.Height;


            // The third character of the tag, such as the 2 in "1_2", picks the column; a tag
            // shorter than three characters or with a non-digit there throws.
            AnchorControl(dest, _PosX[Convert.ToInt32(dest.Tag[2].ToString())], _PosY[1]);
            dest.IsVisible = true;


            _currMatches++;
            // Equality is checked only once per match, so the victory sound plays once as long as
            // each picture matches only once.
            if (_currMatches == _totalMatches)
            {
                _close = true;
                this.Audio.Play("203_vittoria");
            }
        }



        #region Mouse Management
        private void RootStage233_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (!(e.Control is ButtonFrame))
                return;

            // Dragging is cancelled only for enabled controls that are not shuffled pictures;
            // matched pictures are disabled and hidden.
            e.Cancel = e.Control.IsEnabled && !_shuffled.Contains(e.Control as ButtonFrame);
            if (!e.Cancel)
            {
                this.Audio.Play("203_trascinamentoOggetti");
            }
        }

        private void RootStage233_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // The drop is rejected by default and the control stays where it was released, unless
            // it lands on the matching slot.
            e.Cancel = true;
            e.Action = MouseDropAction.Stay;

            foreach (ButtonFrame _ord in _ordered)
            {
                float dist = (e.Control.Rectangle.Center - _ord.Rectangle.Center).Length();
                // A drop counts when the centres are less than 100 units apart and the first tag
                // characters agree; the first slot that qualifies wins.
                if (dist < 100 && e.Control.Tag[0] == _ord.Tag[0])
                {
                    e.Cancel = false;
                    ElementMatched((ButtonFrame)e.Control, _ord);

                    this.Audio.Play("203_vignettaCorretta");
                    Particles.Spawn("RightMatch", "Wordsearch", GameUI.ToAbsolute(_ord.Rectangle.Center), Vector2.Zero, 0f, 0.1f, ParticlePosition.Center);

                    return;
                }
            }

            Boolean alert = false;
            // A near miss only plays a warning; drops far from every slot stay silent.
            foreach (ButtonFrame _ord in _ordered)
            {
                float dist = (e.Control.Rectangle.Center - _ord.Rectangle.Center).Length();
                if (dist < 100)
                {
                    alert = true;
                    continue;
                }
            }
            if (alert)
                this.Audio.Play("203_vignettaSbagliata");
        }
        #endregion
    }
}
