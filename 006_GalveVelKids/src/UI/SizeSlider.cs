/*
 * Hosts an Android SeekBar inside a RelativeLayout, centered and stretched to full width, and
 * exposes the layout as the NativeControl's content view. Value maps the bar's 0–100 progress onto
 * 0–1.
 */
using System;

using Microsoft.Xna.Framework.Graphics;

using Android.Views.InputMethods;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Util;
using Android.Widget;

using GalveVel.Core.Render;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.UI.Platform;
using GalveVel.Core.UI.Platform;

namespace GalveVel.Kids.UI
{
    public class SizeSlider : NativeControl
    {
        private RelativeLayout _containerView;
        private SeekBar _sliderView;

        public float Value
        {
            // Progress is an integer, so Value moves in steps of 0.01.
            get { return _sliderView.Progress / 100f; }
            set
            {
                // The cast truncates: 0.456 becomes 45.
                _sliderView.Progress = (int)(value * 100);
            }
        }

        public SizeSlider()
        {
            _containerView = new RelativeLayout(NativeUI.Activity);

            _sliderView = new SeekBar(NativeUI.Activity);
            _sliderView.LayoutParameters = ViewBuilder
                .ConfigureLayout<RelativeLayout.LayoutParams>()
                .Set(x => x.Width = ViewGroup.LayoutParams.MatchParent)
                .Set(x => x.Height = ViewGroup.LayoutParams.WrapContent)
                .Set(x => x.AddRule(LayoutRules.CenterInParent))
                .GetParameters();
            // A maximum of 100 matches the /100 scale in Value, and the bar starts at 0.5.
            _sliderView.Max = 100;
            _sliderView.Progress = 50;

            _containerView.AddView(_sliderView);
        }

        /// <summary>
        /// The layout, not the bar itself, is what the NativeControl hosts.
        /// </summary>
        protected override object GetContentView()
        {
            return _containerView;
        }
    }
}
