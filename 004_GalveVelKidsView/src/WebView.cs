/*
 * Shows a web page in a native Android browser placed over the game surface, with a back button
 * drawn by the game UI. LoadContent posts the setup to the main thread: it rewrites file URLs to
 * the app's assets, adds a transparent container with a density-scaled top margin to the game
 * view's parent, and starts loading the page. It then waits up to 5 seconds for the page to
 * finish. The browser stays invisible until the first Draw makes it visible. The hardware Back key
 * walks browser history and exits when there is none. UnloadContent removes and disposes the
 * native views on the main thread.
 */
using System;
using System.Linq;
using System.Threading;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Util;
using Android.Graphics;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.UI.Platform;

namespace GalveVel.Kids.View
{
    public class WebView : GameView
    {
        /// <summary>
        /// It may be rewritten during LoadContent from a file URL to an Android asset URL.
        /// </summary>
        string _url;

        /// <summary>
        /// Created only on the main thread, and set to null again once UnloadContent has removed
        /// it.
        /// </summary>
        BrowserView _webView;

        public WebView(GameDirector director, string url)
            : base(director)
        {
            _url = url;
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Components
                .Register<UserInterface>()
                .Register<AudioSystem>();
            base.Components.InPipeline(ViewPipelineType.HandleInput)
                .Call<UserInterface>();
            base.Components.InPipeline(ViewPipelineType.Update)
                .Call<UserInterface>()
                .Call<AudioSystem>();
            base.Components.InPipeline(ViewPipelineType.Draw)
                .Call<UserInterface>()
                .Call<AudioSystem>();


            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadContent()
        {
            // The event is signalled by the browser's LoadFinished handler so that this thread can
            // block until the page is ready.
            System.Threading.ManualResetEvent loadDone = new System.Threading.ManualResetEvent(false);
            TaskHelper.ExecuteOnMainThread(() =>
                {
                    if (_url.Contains("file://"))
                        _url = _url.Replace("file://", "file:///android_asset/");

                    // The game's own Android view comes from the game services, and its parent is
                    // the group the overlay is added to.
                    Android.Views.View mainView = (Android.Views.View)GameContext.Current.Game.Services.GetService(typeof(Android.Views.View));
                    ViewGroup root = mainView.Parent as ViewGroup;

                    DisplayMetrics metrics = new DisplayMetrics();
                    Microsoft.Xna.Framework.Game.Activity.WindowManager.DefaultDisplay.GetMetrics(metrics);
                    // This ratio divides the display dpi by 160 dpi. For example, at 320 dpi the
                    // 110-unit top margin becomes (int)(220 + 0.5) = 220 pixels.
                    float densityRatio = (int)metrics.DensityDpi / 160f;

                    // The container and the browser share this one layout params object, so a
                    // change to lp2 affects both.
                    var lp2 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    lp2.TopMargin = (int)(110f * densityRatio + 0.5f);
                    LinearLayout ll = new LinearLayout(Microsoft.Xna.Framework.Game.Activity);
                    ll.LayoutParameters = lp2;
                    ll.SetBackgroundColor(Android.Graphics.Color.Transparent);
                    root.AddView(ll);

                    _webView = new BrowserView(Microsoft.Xna.Framework.Game.Activity);
                    _webView.LayoutParameters = lp2;
                    // It starts invisible and is shown from Draw once the game has drawn.
                    _webView.Visibility = ViewStates.Invisible;
                    _webView.LoadUrl(_url);
                    _webView.KeyPress += (sender, e) =>
                        {
                            // Only the release of Back is handled. It goes back one page while
                            // history exists, and otherwise exits the view.
                            if (e.KeyCode == Keycode.Back && e.Event.Action == KeyEventActions.Up)
                            {
                                if (_webView.CanGoBack())
                                {
                                    _webView.GoBack();
                                }
                                else
                                {
                                    this.Exit();
                                }
                                e.Handled = true;
                            }
                        };
                    _webView.LoadFinished += (sender, e) =>
                        {
                            loadDone.Set();
                        };

                    ll.AddView(_webView);
                });
            // The wait times out after 5000 ms and its result is ignored, so LoadContent continues
            // even if the page never finishes loading.
            loadDone.WaitOne(5000);

            base.LoadContent();
        }

        public override void UnloadContent()
        {
            // Removal is posted to the main thread and not awaited, so base.UnloadContent can run
            // before the views are gone.
            TaskHelper.ExecuteOnMainThread(() =>
            {
            if (_webView != null)
            {
                // The browser's grandparent is the root group; the container is detached from it
                // first, then the browser from the container, and both are disposed.
                ViewGroup root = _webView.Parent.Parent as ViewGroup;
                if (root != null)
                {
                    ViewGroup container = _webView.Parent as ViewGroup;
                    root.RemoveView(container);
                    container.RemoveView(_webView);
                    container.Dispose();
                    _webView.Dispose();
                    _webView = null;
                }
            }
            });

            base.UnloadContent();
        }

        public override void LoadControls()
        {
            PushingButton backButton = new PushingButton();
            backButton.ID = "BackButton";
            backButton.Image = "button_back";
            // The back button image is drawn at 65% of white.
            backButton.ImageColor = Microsoft.Xna.Framework.Color.White * 0.65f;
            backButton.ClickSound = "click2";
            backButton.AdjustSizeByImage(0.65f);
            // The back button sits 8 units in from the top-left corner of the view.
            backButton.Move(GameUI.Location(ViewLocation.LeftTop, 8, 8));
            backButton.Click += (sender, e) =>
            {
                this.Exit();
            };
            this.UI.Controls.Add(backButton);

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex playerIndex;
            if (input.IsMenuCancel(null, out playerIndex))
            {
                this.Exit();
            }

            base.HandleInput(input);
        }

        public override void Draw(GameTime gameTime)
        {
            // The local copy lets the posted lambda keep the current browser even if _webView is
            // later set to null. Until the main thread applies the change, each Draw may post it
            // again.
            if (_webView.Visibility != ViewStates.Visible)
            {
                BrowserView view = _webView;
                TaskHelper.ExecuteOnMainThread(() => view.Visibility = ViewStates.Visible);
            }

            base.Draw(gameTime);
        }
    }
}
