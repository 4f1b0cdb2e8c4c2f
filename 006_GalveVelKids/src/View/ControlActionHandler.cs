/*
 * Animates UI controls. A caller describes an animation in an ActionDescriptor and passes it to
 * AddAction, which records the widget's center, size, font scale and button text offset, sets up
 * any start state and queues an ActionItem. Update, once per frame, advances each queued item. It
 * gets a progress value t between 0 and 1, either from elapsed time (Duration criterion) or from
 * the remaining distance to Destination (Translation criterion). Each effect flag set in Effect is
 * then applied from t and the recorded values. When an item finishes, its end flags and completion
 * callback run and it leaves the queue, and Free turns true once the queue is empty.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
    using UI = GalveVel.Core.UI;

    /// <summary>
    /// Settings for one animation. AddAction copies them into a queued item, so later changes to
    /// the descriptor do not alter a queued animation, though Widget is shared by reference.
    /// </summary>
    public class ActionDescriptor
    {
        public UI.GameControl Widget { get; set; }
        public ActionEffect Effect { get; set; }
        public ActionCriteria Criteria { get; set; }
        public Vector2 Destination { get; set; }
        public float MovementSpeed { get; set; }
        public bool BringToFront { get; set; }
        public float Duration { get; set; }
        public Vector2 TextOffset { get; set; }
        public float Delay { get; set; }
        public float EndingScale { get; set; }
        public ControlActionCallback WhenBegin { get; set; }
        public ControlActionCallback WhenUpdated { get; set; }
        public ControlActionCallback WhenCompleted { get; set; }

        public ActionDescriptor()
        {
            // MovementSpeed applies per frame: a distance step for LinearVelocity, a fraction of
            // the remaining gap otherwise. Duration stays 0 unless set, and it divides elapsed
            // time under the Duration criterion, so it needs a positive value there.
            this.MovementSpeed = 0.05f;
            this.Delay = 0f;
            this.BringToFront = true;
            this.EndingScale = 1f;
        }
    }

    public class ControlActionHandler
    {
        /// <summary>
        /// Runtime state of one queued animation: the descriptor values, the base values recorded
        /// by AddAction, and begin and completion flags.
        /// </summary>
        private class ActionItem
        {
            /// <summary>
            /// Last clamped progress, stored before any effect remaps t; read by GetActionT.
            /// </summary>
            public float t;
            public UI.GameControl Widget { get; private set; }
            public ActionEffect Effect { get; private set; }
            public ActionCriteria Criteria { get; private set; }
            public Vector2 Destination { get; private set; }
            public float MovementSpeed { get; private set; }
            public bool BringToFront { get; private set; }
            public float Duration { get; private set; }
            public Vector2 TextOffset { get; set; }
            public float Delay { get; set; }
            public float EndingScale { get; private set; }
            public ControlActionCallback WhenBegin { get; private set; }
            public ControlActionCallback WhenUpdated { get; private set; }
            public ControlActionCallback WhenCompleted { get; private set; }

            public Vector2 StartPosition { get; set; }
            public Vector2 Size { get; set; }
            public float FontSize { get; set; }
            /// <summary>
            /// Seconds since the item was queued; only the Duration criterion advances it.
            /// </summary>
            public float ActionTime { get; set; }
            public Tweener BlinkingTweener { get; set; }
            public Tweener PoppingTweener { get; set; }

            public bool IsBegin { get; set; }
            public bool IsCompleted { get; set; }

            public ActionItem(ActionDescriptor action)
            {
                this.Widget = action.Widget;
                this.Effect = action.Effect;
                this.Criteria = action.Criteria;
                this.Destination = action.Destination;
                this.MovementSpeed = action.MovementSpeed;
                this.BringToFront = action.BringToFront;
                this.Duration = action.Duration;
                this.TextOffset = action.TextOffset;
                this.Delay = action.Delay;
                this.EndingScale = action.EndingScale;
                this.WhenBegin = action.WhenBegin;
                this.WhenUpdated = action.WhenUpdated;
                this.WhenCompleted = action.WhenCompleted;
                this.ActionTime = 0f;
            }

            /// <summary>
            /// Invokes WhenBegin; IsBegin keeps Update from calling this again.
            /// </summary>
            public void Begin()
            {
                if (this.WhenBegin != null)
                    WhenBegin(this.Widget);

                this.IsBegin = true;
            }

            /// <summary>
            /// End flags are applied before WhenCompleted runs, so the callback sees the widget
            /// already disabled or hidden.
            /// </summary>
            public void Completed()
            {
                if ((this.Effect & ActionEffect.SetDisableAtEnd) == ActionEffect.SetDisableAtEnd)
                {
                    this.Widget.IsEnabled = false;
                }
                if ((this.Effect & ActionEffect.SetInvisibleAtEnd) == ActionEffect.SetInvisibleAtEnd)
                {
                    this.Widget.IsVisible = false;
                }

                if (this.WhenCompleted != null)
                    this.WhenCompleted(this.Widget);

                this.IsCompleted = true;
            }
        }

        private List<ActionItem> _actions;

        public bool Free
        {
            get
            {
                return _actions.Count == 0;
            }
        }

        public ControlActionHandler()
        {
            _actions = new List<ActionItem>();
        }

        /// <summary>
        /// Update this control action handler
        /// </summary>
        /// <param name="gameTime">The snapshot of time got from XNA game framework</param>
        public void Update(GameTime gameTime)
        {
            // Iterates a copy, so callbacks may add or clear actions without breaking the loop.
            // Finished items are removed after the loop, and items added meanwhile first run next
            // frame.
            List<ActionItem> completedActions = new List<ActionItem>();
            List<ActionItem> actionsSnapshot = new List<ActionItem>(_actions);
            foreach (ActionItem action in actionsSnapshot)
            {
                float t = 0f;

                RectangleF rect = action.Widget.Rectangle;
                var oldCenter = rect.Center;
                // Duration items never change newCenter, so the final Move keeps the center fixed
                // while effects resize the widget.
                Vector2 newCenter = oldCenter;

                bool isLastMove = false;

                switch (action.Criteria)
                {
                    case ActionCriteria.Duration:
                        // With Delay 0.5 and Duration 2, t is 0.5 after 1.5 s and is negative
                        // while the delay runs. Begin fires on the frame t crosses from at most 0
                        // to at least 0.
                        float previousT = (action.ActionTime - action.Delay) / action.Duration;

                        action.ActionTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                        t = (action.ActionTime - action.Delay) / action.Duration;
                        // Completion comes on the first frame t exceeds 1; that frame still
                        // applies effects with t clamped to 1.
                        isLastMove = t > 1.0f;

                        if (!action.IsBegin && previousT <= 0 && t >= 0)
                        {
                            action.Begin();
                        }
                        break;

                    case ActionCriteria.Translation:
                        // The delay counts down each frame and skips the item entirely, so no
                        // effect or callback runs until it reaches 0 or below.
                        if (action.Delay > 0f)
                        {
                            action.Delay -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                            continue;
                        }

                        if (!action.IsBegin)
                        {
                            action.Begin();
                        }

                        // The switch matches the exact Effect value, so LinearVelocity combined
                        // with any other flag falls to the exponential default.
                        switch (action.Effect)
                        {
                            case ActionEffect.LinearVelocity:
                                {
                                    var verse = action.Destination - newCenter;
                                    // Steps MovementSpeed units straight toward Destination,
                                    // snapping onto it once less than one step remains.
                                    if (verse.Length() < action.MovementSpeed)
                                    {
                                        newCenter = action.Destination;
                                    }
                                    else
                                    {
                                        verse.Normalize();
                                        newCenter += verse * action.MovementSpeed;
                                    }
                                }
                                break;
                            case ActionEffect.ExponentialVelocity:
                            default:
                                {
                                    // Covers a fixed fraction of the remaining gap each frame,
                                    // slowing near the end: with 0.05 and 100 units left, the
                                    // center moves 5, then 4.75.
                                    newCenter = newCenter + (action.Destination - newCenter) * action.MovementSpeed;
                                }
                                break;
                        }

                        // Progress uses the center before this frame's move, so t lags one frame;
                        // a start 100 units away that is now 25 away gives t 0.75.
                        var tD = action.Destination - action.Widget.Rectangle.Center;
                        var currentD = tD.Length();

                        var td = action.Destination - action.StartPosition;
                        var wholeD = td.Length();

                        t = 1.0f - currentD / wholeD;

                        // Within 1.5 units the move is done. The widget is placed at the stepped
                        // center and newCenter becomes Destination, so the Move below lands
                        // exactly there.
                        if ((action.Destination - newCenter).Length() < 1.5f)
                        {
                            action.Widget.Move(newCenter - action.Widget.HalfSize.ToVector2());
                            newCenter = action.Destination;
                            isLastMove = true;
                        }
                        break;
                }

                // Translation items that reach here have Delay at or below 0 and ActionTime still
                // 0, so the check passes; Duration items always pass.
                if (action.Criteria == ActionCriteria.Duration || action.ActionTime - action.Delay >= 0f)
                {
                    t = MathHelper.Clamp(t, 0f, 1f);
                    action.t = t;

                    // Diminish shrinks size, font scale and button text offset from the recorded
                    // values down to 0; Enlarging below grows them up from 0.
                    if ((action.Effect & ActionEffect.Diminish) == ActionEffect.Diminish)
                    {
                        action.Widget.Resize(action.Size.X * (1f - t), action.Size.Y * (1f - t));
                        action.Widget.FontScale = action.FontSize * (1f - t);

                        if (action.Widget is Button)
                            ((Button)action.Widget).TextOffset = action.TextOffset * (1f - t);
                    }

                    if ((action.Effect & ActionEffect.Enlarging) == ActionEffect.Enlarging)
                    {
                        action.Widget.Resize(action.Size.X * t, action.Size.Y * t);
                        action.Widget.FontScale = action.FontSize * t;

                        if (action.Widget is Button)
                            ((Button)action.Widget).TextOffset = action.TextOffset * t;
                    }

                    if ((action.Effect & ActionEffect.SpinIn) == ActionEffect.SpinIn)
                    {
                        // Starts ten full turns away and unwinds to 0 at t 1, fastest at first: t
                        // 0.5 still leaves about 1.34 turns.
                        float circle = (float)MathHelper.TwoPi * 10f;
                        action.Widget.Angle = (float)(1.0 - Math.Sqrt((2f - t) * t)) * circle;
                    }

                    if ((action.Effect & ActionEffect.Scale) == ActionEffect.Scale)
                    {
                        // Linear from 1 to EndingScale: with EndingScale 1.5 and t 0.5 the factor
                        // is 1.25.
                        float lerpBigger = 1f + (action.EndingScale - 1f) * t;

                        action.Widget.Resize(action.Size.X * lerpBigger, action.Size.Y * lerpBigger);
                        action.Widget.FontScale = action.FontSize * lerpBigger;

                        if (action.Widget is Button)
                            ((Button)action.Widget).TextOffset = action.TextOffset * lerpBigger;
                    }

                    if ((action.Effect & ActionEffect.Vanish) == ActionEffect.Vanish)
                    {
                        // Vanish sets Trasparency to 1-t and FadeIn to t. Effects further down
                        // that also write Trasparency run later and win.
                        action.Widget.Trasparency = 1f - t;
                    }

                    if ((action.Effect & ActionEffect.FadeIn) == ActionEffect.FadeIn)
                    {
                        action.Widget.Trasparency = t;
                    }

                    if ((action.Effect & ActionEffect.TransparentMovement) == ActionEffect.TransparentMovement)
                    {
                        // Remaps t into a V: 1 at both ends and 0 at the midpoint, with
                        // Trasparency kept at 0.5 or above. The remapped t replaces t for every
                        // later effect this frame, including the popping and flip ones.
                        if (t < 0.5f)
                        {
                            t = 1f - t * 2f;
                        }
                        else
                        {
                            t = t * 2f - 1f;
                        }
                        action.Widget.Trasparency = Math.Max(t, 0.5f);
                    }

                    if ((action.Effect & ActionEffect.Popping) == ActionEffect.Popping)
                    {
                        // Scaled by its own tweener on elapsed game time rather than by t; t only
                        // holds it back until progress has started.
                        if (t > 0.0f)
                        {
                            action.PoppingTweener.Update(gameTime);
                            float lerpBigger = action.PoppingTweener.Position;

                            action.Widget.Resize(action.Size.X * lerpBigger, action.Size.Y * lerpBigger);
                            action.Widget.FontScale = action.FontSize * lerpBigger;

                            if (action.Widget is Button)
                                ((Button)action.Widget).TextOffset = action.TextOffset * lerpBigger;
                        }
                    }

                    if ((action.Effect & ActionEffect.LinearPopping) == ActionEffect.LinearPopping)
                    {
                        if (t > 0.0f)
                        {
                            // Triangle pulse peaking at 1.2 times size at t 0.5; t 0.25 gives 1.1.
                            float lerpBigger = 1f + 0.2f * (t * 2f < 1f ? t * 2f : 2f - t * 2f);

                            action.Widget.Resize(action.Size.X * lerpBigger, action.Size.Y * lerpBigger);
                            action.Widget.FontScale = action.FontSize * lerpBigger;

                            if (action.Widget is Button)
                                ((Button)action.Widget).TextOffset = action.TextOffset * lerpBigger;
                        }
                    }


                    if ((action.Effect & ActionEffect.TripleLinearPopping) == ActionEffect.TripleLinearPopping)
                    {
                        if (t > 0.0f)
                        {
                            float lerpBigger = 0f;

                            // Splits progress into three pulses: t 0.5 becomes 0.51, giving a
                            // factor near 1.196. This also overwrites t for Flip.
                            if (t < 0.33f)
                            {
                                t = (t * 3f);
                            }
                            else if (t >= 0.33f && t < 0.66f)
                            {
                                t = (t - 0.33f) * 3f;
                            }
                            else
                            {
                                t = (t - 0.66f) * 3f;
                            }

                            lerpBigger = 1f + 0.2f * (t * 2f < 1f ? t * 2f : 2f - t * 2f);

                            action.Widget.Resize(action.Size.X * lerpBigger, action.Size.Y * lerpBigger);
                            action.Widget.FontScale = action.FontSize * lerpBigger;

                            if (action.Widget is Button)
                                ((Button)action.Widget).TextOffset = action.TextOffset * lerpBigger;
                        }
                    }

                    if ((action.Effect & ActionEffect.Blinking) == ActionEffect.Blinking)
                    {
                        // Ping-pongs Trasparency without end by reversing and restarting the
                        // tweener whenever it ends; only completion sets it back to 1.
                        action.BlinkingTweener.Update(gameTime);
                        if (action.BlinkingTweener.IsEnded)
                        {
                            action.BlinkingTweener.Reverse();
                            action.BlinkingTweener.Reset();
                        }
                        action.Widget.Trasparency = action.BlinkingTweener.Position;
                    }

                    if ((action.Effect & ActionEffect.Flip) == ActionEffect.Flip)
                    {
                        // Narrows the width toward zero as t rises while keeping the height.
                        action.Widget.Resize(action.Size.X * (1f - t), action.Size.Y);
                    }

                    // Custom items are never moved. Every other item is re-centered on newCenter
                    // using the half size after any resize, so scaled widgets stay centered.
                    if (action.Effect != ActionEffect.Custom)
                    {
                        action.Widget.Move(newCenter - action.Widget.HalfSize.ToVector2());
                    }

                    if (action.WhenUpdated != null)
                        action.WhenUpdated(action.Widget);

                    // On the final frame, restores text offset, Trasparency for Blinking and Angle
                    // for SpinIn, then marks the item for removal.
                    if (isLastMove)
                    {
                        if (action.Widget is Button)
                            ((Button)action.Widget).TextOffset = action.TextOffset;

                        if ((action.Effect & ActionEffect.Blinking) == ActionEffect.Blinking)
                        {
                            action.Widget.Trasparency = 1f;
                        }

                        if ((action.Effect & ActionEffect.SpinIn) == ActionEffect.SpinIn)
                        {
                            action.Widget.Angle = 0f;
                        }

                        completedActions.Add(action);

                        // This guard makes the end flags and WhenCompleted run once.
                        if (!action.IsCompleted)
                        {
                            action.Completed();
                        }
                    }
                }
            }

            foreach (ActionItem completedAction in completedActions)
                _actions.Remove(completedAction);
        }

        /// <summary>
        /// Adds a new widget to handle for the set action
        /// </summary>
        /// <param name="action">The description of the widget, the effect and the criteria to apply</param>
        public void AddAction(ActionDescriptor action)
        {
            ActionItem item = new ActionItem(action);

            // Descriptors without a widget are dropped and never queued.
            if (item.Widget == null)
                return;

            // Fix the zOrder of widget
            if (item.BringToFront)
                item.Widget.BringToFront();

            // save initial state
            item.StartPosition = item.Widget.Rectangle.Center;
            // Records the base values that every scaling effect multiplies.
            item.Size = new Vector2(item.Widget.Rectangle.Width, item.Widget.Rectangle.Height);
            item.FontSize = item.Widget.FontScale;
            if (item.Widget is Button)
                item.TextOffset = ((Button)item.Widget).TextOffset;

            // reset for animation
            if ((item.Effect & ActionEffect.Enlarging) == ActionEffect.Enlarging)
            {
                // Enlarging starts from zero size with the top-left on the old center, so the
                // widget grows out from that point.
                var currentCenter = item.Widget.Rectangle.Center;
                item.Widget.Width = 0f;
                item.Widget.Height = 0f;
                item.Widget.Top = currentCenter.Y;
                item.Widget.Left = currentCenter.X;
                item.Widget.FontScale = 0f;
            }
            if ((item.Effect & ActionEffect.Blinking) == ActionEffect.Blinking)
            {
                // Swings between 0.8 and 0.1, 300 per leg.
                item.BlinkingTweener = new Tweener(0.8f, 0.1f, 300f, Easing.Sinusoidal.EaseInOut);
            }
            if ((action.Effect & ActionEffect.Popping) == ActionEffect.Popping)
            {
                // Grows to 1.15 over 40% of Duration scaled by 1000. The Ended handler reverses
                // once, because after the reversal From exceeds To, which brings the size back to
                // 1.
                item.PoppingTweener = new Tweener(1f, 1.15f, item.Duration * 1000f * 0.4f, Easing.Elastic.EaseInOut);
                item.PoppingTweener.Ended += (sender, e) =>
                {
                    var tw = (Tweener)sender;
                    if (tw.From < tw.To)
                    {
                        tw.Reverse();
                        tw.Reset(item.Duration * 1000f * 0.4f);
                    }
                };
            }

            item.Widget.ResetAnimation();

            _actions.Add(item);
        }

        /// <summary>
        /// The index follows queue order, which shifts as finished items are removed; an
        /// out-of-range index throws from the list indexer.
        /// </summary>
        public float GetActionT(int index)
        {
            return MathHelper.Clamp(_actions[index].t, 0f, 1f);

        }

        /// <summary>
        /// Drops queued items without running end flags or WhenCompleted, leaving widgets as they
        /// were mid-animation.
        /// </summary>
        public void Clear()
        {
            _actions.Clear();
        }
    }
}
