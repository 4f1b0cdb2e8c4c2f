/*
 * Drives a banner ad and an interstitial ad, both requested with child-directed tagging. The
 * context-only CreateAd prepares the interstitial and a reset event that its listener signals on
 * load. ShowAd then waits on a worker thread and, on the main thread, either shows the
 * interstitial or runs the caller's continuation at once. When the interstitial closes, the
 * listener clears IsAdsVisible and runs the stored continuation on the main thread. Once the
 * banner overload has run, ShowAd only attaches the banner, and the banner methods below expect
 * that overload to have run first.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using System.Threading;
using Android.Gms.Ads;

namespace GalveVel.Kids.Services
{
    public static class AdsManager
    {
        public static bool IsAdsVisible
        {
            get; 
            set;
        }

        /// <summary>
        /// Must be set before the matching CreateAd overload, which copies the id onto the ad.
        /// </summary>
        public static string BannerAdMobId;
        public static string InterstitialAdMobId;
        /// <summary>
        /// Holds the continuation from the latest ShowAd, shared by the timeout path, the not-shown
        /// path and the close handler.
        /// </summary>
        private static Action _whenAdsClosed;
        private static ManualResetEvent _adsLoaded;
        /// <summary>
        /// Set by CancelShow and read only at the final main-thread check in ShowAd.
        /// </summary>
        private static bool _cancelShowAds;
        /// <summary>
        /// Counts the milliseconds waited so far for the interstitial; it is reset by
        /// CreateAd(context) and on timeout.
        /// </summary>
        private static int _counter;

        private static AdView _banner;
        private static ViewGroup _container;
        private static InterstitialAd _interst;
        private static Context _context;

        public static void CreateAd(Context context, ViewGroup container, AdSize size, ViewGroup.LayoutParams param = null)
        {
            // The container is kept so ShowAd can attach the banner later, and layout parameters
            // are applied only when given.
            _container = container;
            _banner = new AdView(context);
            _banner.AdUnitId = BannerAdMobId;
            _banner.AdSize = size;
            _banner.Visibility = ViewStates.Visible;
            _banner.SetBackgroundColor(Color.Transparent);
            if(param != null)
                _banner.LayoutParameters = param;
            
            AdRequest.Builder builder = new AdRequest.Builder();
            builder.TagForChildDirectedTreatment(true);
            _banner.LoadAd(builder.Build());
        }

        public static void CreateAd(Context context)
        {
            _context = context;
            _counter = 0;
            // Stays unsignaled until the listener's AdLoaded fires; as a manual-reset event it
            // then stays signaled, so later waits return at once.
            _adsLoaded = new ManualResetEvent(false);

            _interst = new InterstitialAd(_context);
            _interst.AdUnitId = InterstitialAdMobId;

            AdRequest.Builder builder = new AdRequest.Builder();
            builder.TagForChildDirectedTreatment(true);
                    
            InterstitialAdlistener listener = new InterstitialAdlistener();
            _interst.AdListener = listener;
            listener.AdClosed += () =>
            {
                AdsManager.IsAdsVisible = false;
                if (_interst != null)
                {
                    // The ad is disposed once it closes, and the continuation still runs
                    // afterwards on the main thread.
                    _interst.Dispose();

                    TaskHelper.ExecuteOnMainThread(() =>
                    {
                        if (_whenAdsClosed != null)
                        {
                            _whenAdsClosed();
                        }

                    });
                }
            };

            listener.AdLoaded += () =>
            {
                _adsLoaded.Set();
            };

            _interst.LoadAd(builder.Build());
        }

        public static void ShowAd(Action whenClosed)
        {
            _whenAdsClosed = whenClosed;
            _cancelShowAds = false;
            // When a banner exists, it is added to the container once and the continuation is not
            // called here.
            if (_banner != null)
            {
                if (_banner.Parent == null)
                    _container.AddView(_banner);
                return;
            }

            TaskHelper.ExecuteOnWorkerThread(() =>
            {
                    // Each timed-out 100 ms wait adds 100, so after 20 timeouts the counter
                    // reaches 2000, is reset, and the continuation runs without an ad.
                    while (!_adsLoaded.WaitOne(100))
                    {
                        _counter += 100;
                        if (_counter == (1000 * 2))
                        {
                            _counter = 0;
                            TaskHelper.ExecuteOnMainThread(() =>
                            {
                                if (_whenAdsClosed != null)
                                {
                                    _whenAdsClosed();
                                }

                            });
                            
                            return;
                        }
                    }

                    TaskHelper.ExecuteOnMainThread(() =>
                    {
                        // Showing needs a loaded ad, no CancelShow since ShowAd began, and a
                        // network connection. Otherwise the continuation runs now, so the caller
                        // does not wait for a close event that never comes.
                        if (_interst.IsLoaded && !_cancelShowAds && TaskHelper.IsNetworkAvailable())
                        {
                            AdsManager.IsAdsVisible = true;

                            _interst.Show();
                        }
                        else
                        {
                            if (_whenAdsClosed != null)
                            {
                                _whenAdsClosed();
                            }
                        }

                    });
            });
        }

        public static void AdHidden(bool hidden)
        {
            _banner.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        public static void MoveAd(ViewGroup.LayoutParams param)
        {
            _banner.LayoutParameters = param;
        }

        public static void Pause()
        {
            _banner.Pause();
        }

        public static void Resume()
        {
            _banner.Resume();
        }

        public static void Destroy()
        {
            _banner.Destroy();
        }

        public static void CancelShow()
        {
            // Only affects a show whose final main-thread check has not yet run, since ShowAd
            // clears the flag on each call.
            _cancelShowAds = true;
        }

        /// <summary>
        /// Turns AdListener callbacks into C# events, raising each event before calling the base
        /// method.
        /// </summary>
        public class InterstitialAdlistener : AdListener
        {
            public delegate void AdLoadedEvent();
            public event AdLoadedEvent AdLoaded;

            public delegate void AdClosedEvent();
            public event AdClosedEvent AdClosed;

            public delegate void AdOpenedEvent();
            public event AdOpenedEvent AdOpened;

            public override void OnAdLoaded()
            {
                if (AdLoaded != null)
                    AdLoaded();
                base.OnAdLoaded();
            }

            public override void OnAdClosed()
            {
                if (AdClosed != null)
                    AdClosed();
                base.OnAdClosed();
            }

            public override void OnAdOpened()
            {
                if (AdOpened != null)
                    AdOpened();
                base.OnAdOpened();
            }
        }
    }
}
