using System;

using Android.Views;

namespace GalveVel.Core.UI.Platform
{
    /// <summary>
    /// Fluent set-up of Android layout parameters:
    /// ViewBuilder.ConfigureLayout&lt;T&gt;().Set(...).Set(...).GetParameters().
    /// </summary>
    public static class ViewBuilder
    {
        /// <summary>
        /// Starts from parameters of type T that wrap their content in both directions.
        /// </summary>
        public static LayoutBuilder<T> ConfigureLayout<T>() where T : ViewGroup.LayoutParams
        {
            var parameters = (T)Activator.CreateInstance(typeof(T), ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            return new LayoutBuilder<T>(parameters);
        }
    }

    public class LayoutBuilder<T> where T : ViewGroup.LayoutParams
    {
        private readonly T _parameters;

        internal LayoutBuilder(T parameters)
        {
            _parameters = parameters;
        }

        /// <summary>
        /// Applies one change to the parameters and returns the same builder.
        /// </summary>
        public LayoutBuilder<T> Set(Action<T> change)
        {
            change(_parameters);
            return this;
        }

        public T GetParameters()
        {
            return _parameters;
        }
    }
}
