using Microsoft.Xna.Framework;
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
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Guided tidy-up scene: the child drags each queued object to its target in order, then taps
    /// the lamp to switch off the light.
    /// </summary>
    public class Stage20211 : RootStage2021
    {
        protected Dictionary<string, Vector2> _items;
        protected List<ButtonFrame> _objects;
        /// <summary>
        /// One entry per step, indexed by _currMatches; the constructor sizes it to _totalMatches
        /// (10), matching the ten entries filled in LayoutControls.
        /// </summary>
        protected ActionData[] _actionQueue;
        protected float _nextEventTime;
        protected Button _actionButton;
        protected FadeFrame _turnOff;

        /// <summary>
        /// Seconds until the current prompt is repeated; reset to 7 on every step change or correct
        /// drop.
        /// </summary>
        protected float _ctrlVoice;

        protected struct ActionData
        {
            public ButtonFrame Element;
            public Vector2 Position;
            public ActionType Action;
            public string ActionDescription;
            /// <summary>
            /// Zero means "keep the default 0.65 scale" when the object is dropped.
            /// </summary>
            public float newScale;
        }

        protected enum ActionType 
        {
            Move,
            MoveAndDisappear,
            Click
        }

        public Stage20211(GameDirector director)
            : base(director)
        {
            _totalMatches = 10;
            _items = new Dictionary<string, Vector2>();
            _objects = new List<ButtonFrame>();
            // Allocated after _totalMatches is set, so changing the step count here resizes the
            // queue too.
            _actionQueue = new ActionData[_totalMatches];

            _nextEventTime = 2;
            // -1 marks "not started"; Update turns it into 0 once _nextEventTime has run out.
            _currMatches = -1;

            _ctrlVoice = 7f;
        }


        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = @"Chapters/Chapter02/Backgrounds/back_20211";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _items.Add("20211_armadio", new Vector2(-278f, -35f));
            _items.Add("20211_cestone", new Vector2(158f, 246f));
            _items.Add("20211_sediaBlu", new Vector2(-195f, 168f));
            _items.Add("20211_sediaRosa", new Vector2(98f, -30f));
            _items.Add("20211_sediaVerde", new Vector2(-70f, 199f));
            _items.Add("20211_fotografia", new Vector2(-8f, -110f));
            _items.Add("20211_libro", new Vector2(339f, 82f));
            _items.Add("20211_orsacchiotto", new Vector2(60f, 91f));
            _items.Add("20211_palla", new Vector2(33f, 264f));
            _items.Add("20211_scarpe", new Vector2(188f, 124f));
            _items.Add("20211_vaso", new Vector2(-92f, -112f));
            _items.Add("20211_zaino", new Vector2(-319f, 250f));
            _items.Add("20211_lampada", new Vector2(204f, -47f));

            // IDs are positional, so _objects[idx] lines up with the idx-th dictionary entry that
            // LayoutControls walks in the same order.
            int idx = 0;
            ButtonFrame b;
            foreach (var item in _items)
            {
                b = new ButtonFrame();
                b.ID = String.Concat(idx++, "item");
                this._objects.Add(b);
                UI.Controls.Add(b);
            }

            _actionButton = new Button();
            _actionButton.ID = "actionButton";
            _actionButton.IsVisible = false;
            _actionButton.IsEnabled = false;
            UI.Controls.Add(_actionButton);

            _turnOff = new FadeFrame();
            _turnOff.ID = "FadeFrame";
            _turnOff.UpperThreshold = 0.5f;
            _turnOff.Duration = 300;
            UI.Controls.Add(_turnOff);

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            _nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            _ctrlVoice -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            #region Drag & Events

            // Runs once: the drag handlers are attached only after the opening 2-second delay, so
            // nothing can be dragged before the first prompt.
            if (_nextEventTime < 0 && _currMatches == -1)
            {
                this.MouseDragBegin += Stage2211_MouseDragBegin;
                this.MouseDragEnd += Stage2211_MouseDragEnd;

                this._currMatches++;
                this._ctrlVoice = 7f;
                this.GoToNextEvent();
            }

            // After the lamp click sets _currMatches to _totalMatches and the 3-second fade delay
            // elapses, this moves it past the last step so the reminder stops and later checks see
            // the scene as finished.
            if (_nextEventTime < 0 && _currMatches == _totalMatches)
                this._currMatches++;

            // The bound check keeps the index inside _actionQueue; at -1 the reminder can't fire
            // yet because _ctrlVoice starts at 7 while the first event comes at 2 seconds.
            if (this._ctrlVoice < 0f && _currMatches < _totalMatches)
            {
                this.Messages.AddMessage(
                    this._actionQueue[_currMatches].ActionDescription,
                    4000, "info1", new Vector2(0, 50), PositionType.BottomCenter);

                this._ctrlVoice = 7f;
            }

            #endregion Drag & Events


            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {
            #region Controls position

            int idx = 0;
            float refScale = 0.65f;
            foreach (var item in _items)
            {
                this.AnchorControl(_objects[idx], item.Key, refScale, 0f, item.Value.X, item.Value.Y, item.Key);

                // The lamp object stays hidden; it appears only as _actionButton in the final
                // click step.
                if (_objects[idx].Image == "20211_lampada")
                {
                    _objects[idx].IsVisible = false;
                }

                idx++;
            }

            // Steps are looked up by Tag, which AnchorControl receives as item.Key; a missing key
            // leaves Element null and later steps would fail on it.
            _actionQueue[0].Element = _objects.Find(e => e.Tag.Equals("20211_zaino"));
            _actionQueue[0].Position = new Vector2(95f, -50f);
            _actionQueue[0].Action = ActionType.Move;
            _actionQueue[0].ActionDescription = "Metti lo zaino sulla sedia\n vicino alla finestra.";
            _actionQueue[0].newScale = 0.4f;

            _actionQueue[1].Element = _objects.Find(e => e.Tag.Equals("20211_palla"));
            _actionQueue[1].Position = new Vector2(156f, 244);
            _actionQueue[1].Action = ActionType.MoveAndDisappear;
            _actionQueue[1].ActionDescription = "Riordina la palla dentro\n al portagiochi.";

            _actionQueue[2].Element = _objects.Find(e => e.Tag.Equals("20211_fotografia"));
            _actionQueue[2].Position = new Vector2(-54f, -227f);
            _actionQueue[2].Action = ActionType.Move;
            _actionQueue[2].ActionDescription = "Sposta la fotografia\n sulla mensola a sinistra\n della finestra.";

            _actionQueue[3].Element = _objects.Find(e => e.Tag.Equals("20211_scarpe"));
            _actionQueue[3].Position = new Vector2(-292f, 61f);
            _actionQueue[3].Action = ActionType.MoveAndDisappear;
            _actionQueue[3].ActionDescription = "Riponi le scarpe\n nell'armadio.";

            _actionQueue[4].Element = _objects.Find(e => e.Tag.Equals("20211_vaso"));
            _actionQueue[4].Position = new Vector2(328f, -228f);
            _actionQueue[4].Action = ActionType.Move;
            _actionQueue[4].ActionDescription = "Porta il vaso sulla mensola\n a destra della finestra.";

            _actionQueue[5].Element = _objects.Find(e => e.Tag.Equals("20211_libro"));
            _actionQueue[5].Position = new Vector2(-44f, -109f);
            _actionQueue[5].Action = ActionType.Move;
            _actionQueue[5].ActionDescription = "Metti il libro\n sulla scrivania.";
            _actionQueue[5].newScale = 0.4f;

            _actionQueue[6].Element = _objects.Find(e => e.Tag.Equals("20211_sediaBlu"));
            _actionQueue[6].Position = new Vector2(-358f, 171f);
            _actionQueue[6].Action = ActionType.Move;
            _actionQueue[6].ActionDescription = "affianca la sedia blu\n all'armadio.";

            _actionQueue[7].Element = _objects.Find(e => e.Tag.Equals("20211_sediaVerde"));
            _actionQueue[7].Position = new Vector2(-53f, 10f);
            _actionQueue[7].Action = ActionType.Move;
            _actionQueue[7].ActionDescription = "Porta la sedia verde\n alla scrivania.";
            _actionQueue[7].newScale = 0.5f;

            _actionQueue[8].Element = _objects.Find(e => e.Tag.Equals("20211_orsacchiotto"));
            _actionQueue[8].Position = new Vector2(373f, -30f);
            _actionQueue[8].Action = ActionType.Move;
            _actionQueue[8].ActionDescription = "Prepara l'orsetto\n sul letto e...";

            _actionQueue[9].Element = _objects.Find(e => e.Tag.Equals("20211_lampada"));
            // Click steps use Position to place the button, not as a drop target.
            _actionQueue[9].Position = new Vector2(198f, -46f);
            _actionQueue[9].Action = ActionType.Click;
            _actionQueue[9].ActionDescription = "...spegni la luce!";

            #endregion Controls position

            base.LayoutControls();
        }
        

        /// <summary>
        /// Shows the prompt for the current step; for a Click step it also stops dragging and shows
        /// the lamp button instead. Past the last step it does nothing.
        /// </summary>
        private void GoToNextEvent()
        {
            if (_currMatches < _totalMatches)
            {
                if (_actionQueue[_currMatches].Action == ActionType.Click) 
                {
                    this.MouseDragBegin -= Stage2211_MouseDragBegin;
                    this.MouseDragEnd -= Stage2211_MouseDragEnd;

                    _actionButton.Image = _actionQueue[_currMatches].Element.Image;
                    _actionButton.Trasparency = 0;
                    _actionButton.IsVisible = true;
                    _actionButton.IsEnabled = true;

                    this.AnchorControl(_actionButton, 0.65f,
                    _actionQueue[_currMatches].Position.X, _actionQueue[_currMatches].Position.Y);

                    _actionButton.Click += ActionButton_Click;
                }

                this.Messages.AddMessage(
                    this._actionQueue[_currMatches].ActionDescription,
                    4000, "info1", new Vector2(0, 50), PositionType.BottomCenter);
            }
        }

        void ActionButton_Click(object sender, EventArgs e)
        {
            this._turnOff.BringToFront();
            this._turnOff.SendOut();
            _nextEventTime = 3f;
            // Reaches _totalMatches here, which Update then uses to close the sequence after
            // _nextEventTime expires.
            this._currMatches++;

            // Detached so repeated taps can't advance the counter more than once.
            this._actionButton.Click -= ActionButton_Click;
            
            Audio.Play("202_vittoria");
        }

        void Stage2211_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // Default is to reject the drop and snap the object back; only a close enough release
            // below overrides this.
            e.Cancel = true;
            e.Action = MouseDropAction.SnapBack;

            // Example: if the control's center is 60 units from the target point, 60 < 100 and the
            // drop counts.
            float _distance = (e.Control.Rectangle.Center - GetRelativeFromAnchor(
                _actionQueue[_currMatches].Position.X, _actionQueue[_currMatches].Position.Y)).Length();

            if (_distance < 100f)
            {
                Audio.Play("202_lascioOggettoGiusto");

                _ctrlVoice = 7f;

                e.Cancel = false;
                e.Action = MouseDropAction.Drop;
                float RescaleTo = _actionQueue[_currMatches].newScale == 0 ? 0.65f 
                    : _actionQueue[_currMatches].newScale;

                this.AnchorControl(_actionQueue[_currMatches].Element, RescaleTo,
                _actionQueue[_currMatches].Position.X, _actionQueue[_currMatches].Position.Y);

                if (_actionQueue[_currMatches].Action == ActionType.MoveAndDisappear)
                {
                    this.Actions.AddAction(new ActionDescriptor
                    {
                        Widget = e.Control,
                        Criteria = ActionCriteria.WaitForCompletion,
                        Effect = ActionEffect.MoveTo | ActionEffect.FadeOut,

                        Duration = 1f
                    });
                }
                // Advance before GoToNextEvent so it prompts for the next step, not the one just
                // completed.
                this._currMatches++;
                this.GoToNextEvent();
            }
            else 
            {
                Audio.Play("202_lascioOggettoSbagliato");
            }
        }

        void Stage2211_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (!(e.Control is ButtonFrame))
                return;

            // Only the current step's object may be dragged; disabled controls are never cancelled
            // here.
            e.Cancel = (e.Control.IsEnabled)
                && (_actionQueue[_currMatches].Element != e.Control);

            if (!e.Cancel)
            {
                Audio.Play("202_prendoOggetto");
            }
        }
    }
}
