// Stands in for Google Mobile Ads (AdMob: Android.Gms.Ads): banner and interstitial ads. No ad
// network is reached and no ad is ever shown: a load request gets no ad, so IsLoaded stays false.
using System;

using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
    public class AdSize
    {
        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }
    }

    public class AdRequest
    {
        private AdRequest(bool childDirected)
        {
            IsChildDirected = childDirected;
        }

        public bool IsChildDirected { get; private set; }

        public class Builder
        {
            private bool _childDirected;

            public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
            {
                _childDirected = tagForChildDirectedTreatment;
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest(_childDirected);
            }
        }
    }

    public abstract class AdListener
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdClosed() { }
        public virtual void OnAdOpened() { }
    }

    /// <summary>A banner: a view that stays empty.</summary>
    public class AdView : ViewGroup
    {
        public AdView(Context context)
            : base(context)
        {
        }

        public string AdUnitId { get; set; }

        public AdSize AdSize { get; set; }

        public void LoadAd(AdRequest request)
        {
        }

        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Destroy()
        {
        }
    }

    /// <summary>A full-screen ad that never loads, so Show has nothing to show.</summary>
    public class InterstitialAd : IDisposable
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded
        {
            get { return false; }
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
        }

        public void Dispose()
        {
        }
    }
}
