/*
 * Bridges a game UI control to an Android view that a derived class supplies through
 * GetContentView, and copies visibility, enabled state, position and size onto that view. Game
 * values pass through NativeUI.ToNative before they are written to the view. The view goes inside
 * the content view of a NativeControl container, or into NativeUI.RootView otherwise, and is taken
 * out when hidden or removed from the hierarchy. Draw runs each frame and puts the view back at
 * the control's position if it has drifted.
 */
using System;

using Android.App;
using Android.Views;

using Microsoft.Xna.Framework;

using GalveVel.Core.UI;
using GalveVel.Core.UI.Platform;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using System.Drawing;

namespace GalveVel.Core.UI
{
    using View = Android.Views.View;

    /// <summary>
    /// Each member here casts ContentView to View, so a derived class must return an Android View;
    /// any other object makes the casts yield null and the calls throw.
    /// </summary>
    public class NativeControl : GameControl
    {
        #region Public interface

        public NativeControl()
		{

		}
		
        #endregion

        #region Override members

        public override bool IsVisible
        {
            get { return base.IsVisible; }
            set
            {
                base.IsVisible = value;

                // Nothing is attached or detached until _userInterface is set, but the base
                // visibility flag is still stored, and AddedInHierarchy reads that flag.
                if(_userInterface != null)
                {
                    if (value)
                    {
                        // Android throws if a view that already has a parent is added again, so
                        // showing a view that is already attached does nothing.
                        if ((this.ContentView as View).Parent == null)
                        {
                            // A nested native control goes inside its container's content view, so
                            // that view must be a ViewGroup; any other control goes into the root
                            // view that holds the game's view.
                            if (Container != null && Container is NativeControl)
                            {
                                var parent = Container as NativeControl;
                                (parent.ContentView as ViewGroup).AddView(this.ContentView as View);
                            }
                            else
                            {
                                NativeUI.RootView.AddView(this.ContentView as View);
                            }
                        }
                    }
                    else
                    {
                        // Hiding removes the view from whatever parent it has now, which need not
                        // be the one chosen when it was shown.
                        var parent = (this.ContentView as View).Parent as ViewGroup;
                        if(parent != null)
                            parent.RemoveView(this.ContentView as View);
                    }
                }
            }
        }

        public override bool IsEnabled
        {
            get { return base.IsEnabled; }
            set
            {
                base.IsEnabled = value;

                (this.ContentView as View).Enabled = value;
            }
        }

        /// <summary>
        /// Each read calls GetContentView again, so an override must return the same instance every
        /// time, or attach, move and remove will act on different views.
        /// </summary>
        internal virtual object ContentView
        {
            get { return GetContentView(); }
        }
        #endregion

        #region Virtual members

        public override void Move(float x, float y)
        {
            (this.ContentView as View).SetX(NativeUI.ToNative(x));
            (this.ContentView as View).SetY(NativeUI.ToNative(y));

            base.Move(x, y);
        }

        public override void Resize(float width, float height)
        {
            View view = (this.ContentView as View);

            // A view that has not been added has no layout parameters, so a zero-size
            // FrameLayout.LayoutParams is created. Assigning it back below makes the view request
            // a new layout.
            if (view.LayoutParameters == null)
            {
                view.LayoutParameters = new Android.Widget.FrameLayout.LayoutParams(0, 0);
            }

            ViewGroup.LayoutParams lp = view.LayoutParameters;

            // Sizes are cut to whole pixels, so a native width of 120.8 becomes 120.
            lp.Width = (int)NativeUI.ToNative(width);
            lp.Height = (int)NativeUI.ToNative(height);

            view.LayoutParameters = lp;

            base.Resize(width, height);
        }
		
		public override void Update(GameTime gameTime)
		{
            base.Update(gameTime);
		}
		
		public override void Draw(GameTime gameTime)
		{
            base.Draw(gameTime);

            var nativeRect = GetRectangle();
            var position = nativeRect.Location;
            var centerXY = nativeRect.Center;

            var nativeView = (View)ContentView;
            PointF nativeViewPosition = new PointF(nativeView.GetX(), nativeView.GetY());
            // The view moves only when it is visible and its X/Y differ from the converted
            // rectangle location, so frames where nothing moved make no view calls.
            if (nativeView.Visibility == ViewStates.Visible && nativeViewPosition != NativeUI.ToNative(position))
            {
                nativeView.SetX(NativeUI.ToNative(position.X));
                nativeView.SetY(NativeUI.ToNative(position.Y));
                nativeView.RefreshDrawableState();
            }
		}
        #endregion

        #region Virtual Members

        protected virtual object GetContentView()
        {
            throw new System.InvalidOperationException("Derived NativeControl class must implement this property!");
        }

        protected override void AddedInHierarchy()
        {
            base.AddedInHierarchy();

            // The parent is checked here and again inside the posted action, because it may change
            // before the action runs. The attach is posted to the main thread because Android views
            // may only be changed on the UI thread.
            if (IsVisible && (this.ContentView as View).Parent == null)
            {
                TaskHelper.ExecuteOnMainThread(() =>
                    {
                        if ((this.ContentView as View).Parent != null)
                            return;
                        if (Container != null && Container is NativeControl)
                        {
                            var parent = Container as NativeControl;
                            (parent.ContentView as ViewGroup).AddView(this.ContentView as View);
                        }
                        else
                        {
                            NativeUI.RootView.AddView(this.ContentView as View);
                        }
                    });
            }
        }

        protected override void RemovedFromHierarchy()
        {
            base.RemovedFromHierarchy();

            // Removal is posted to the main thread, as the attach is. The parent is read again
            // inside the action because the view may already be detached when it runs.
            if ((this.ContentView as View).Parent != null)
            {
                TaskHelper.ExecuteOnMainThread(() =>
                {
                    var parent = (this.ContentView as View).Parent as ViewGroup;
                    if (parent != null)
                        parent.RemoveView(this.ContentView as View);
                });
            }
        }

        #endregion
    }
}
