using System;

namespace GalveVel.Kids.UI
{
    /// <summary>
    /// Builds the layout parameters of a native view step by step:
    /// ConfigureLayout, then Set for each value, then GetParameters.
    /// </summary>
    public static class ViewBuilder
    {
        public static LayoutConfiguration<T> ConfigureLayout<T>() where T : new()
        {
            return new LayoutConfiguration<T>(new T());
        }
    }

    /// <summary>
    /// The parameters being configured; each Set applies its change at once and returns the same
    /// configuration.
    /// </summary>
    public class LayoutConfiguration<T>
    {
        private readonly T _parameters;

        public LayoutConfiguration(T parameters)
        {
            this._parameters = parameters;
        }

        public LayoutConfiguration<T> Set(Action<T> setter)
        {
            setter(this._parameters);
            return this;
        }

        public T GetParameters()
        {
            return this._parameters;
        }
    }
}
